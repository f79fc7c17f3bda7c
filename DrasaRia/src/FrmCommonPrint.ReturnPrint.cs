/*
 * Builds one receipt for a return, void or wholesale sale from a sales header, its detail lines
 * and its payments, then sends it to the front printer as many times as configured. doReturnPrint
 * first checks the ticket templates, the printer and the copy count, and returns early if any is
 * unusable. It then appends TicketContent elements to one Ticket in print order: heading and shop
 * lines, column titles, item rows, totals, customer data, payments, remark, barcode and footer.
 * Every element starts as a template entry converted by PrintTpl.ConvertDB2Ticket, which the
 * method then adjusts in Content, WidthPercent, FixedMode, TextAlign or IsPrint. Settings come
 * from the SysConfig singleton, and some lines are also appended to the form member OSDstr.
 */
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.Device.Printer;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Common;
using DrasaRia.TLog;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.Sockets;
using DrasaRia.CustManage.Entity;
using System.Linq;
using Newtonsoft.Json;
using DrasaRia.Pay;

namespace DrasaRia
{
    public partial class FrmCommonPrint : BaseForm
    {
        /// <summary>
        /// 退货小票打印
        /// </summary>
        private void doReturnPrint(SalesHReturnMaster salesMaster, List<SalesDetailReturnMaser> salesDetailMaster,
            List<SalesPayMaster> salesPayMaster)
        {
            //加载退货小票打印模板数据
            Dictionary<string, PrintTemplateMaster> ticketMapContent = PTemplateManager.GetInstance().dictSaleTicketTemplate;

            // A null or empty template dictionary stops the print with a message box before any
            // printer work. Later lookups use the dictionary indexer, so each key read below must
            // exist, or KeyNotFoundException is thrown partway through building the ticket.
            if (ticketMapContent == null || ticketMapContent.Count == 0)
            {
                // The message names the sales ticket template, because return receipts use the
                // same template set, dictSaleTicketTemplate, as sales receipts.
                DrasaRiaMessageBox.ShowMsg("销售单打印模板数据有误，请检查！");

                return;
            }

            // The whole receipt is built only when both the header and the detail list are
            // present. If either is null, the method returns silently with no message, unlike the
            // template and printer checks. salesPayMaster is not part of this guard; each later
            // use checks it for null itself.
            if (salesMaster != null && salesDetailMaster != null)
            {
                #region 开始打印

                // The PrintDocument is disposed when the using block ends, including on each of
                // the early returns inside it, so the Ticket and the print loop must stay inside
                // this block.
                using (System.Drawing.Printing.PrintDocument PrintDoc = new System.Drawing.Printing.PrintDocument())
                {
                    string strPrinter = SysConfig.GetInstance().SysINIData.SalePrinter;
                    // An empty SalePrinter setting falls back to the system default printer name.
                    // A configured name is used as given, and IsValid below decides whether it
                    // exists.
                    PrintDoc.PrinterSettings.PrinterName = string.IsNullOrEmpty(strPrinter) ? PrintDoc.DefaultPageSettings.PrinterSettings.PrinterName : strPrinter;
                    // An invalid printer name stops the print with a prompt to set the front
                    // printer. Nothing has been added to the ticket yet, so nothing is lost.
                    if (PrintDoc.PrinterSettings.IsValid == false)
                    {
                        DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");

                        return;
                    }

                    // All four margins are set to zero on the printer's default page settings, so
                    // the template layout starts at the physical edge of the printable area.
                    PrintDoc.PrinterSettings.DefaultPageSettings.Margins.Left = 0;
                    PrintDoc.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
                    PrintDoc.PrinterSettings.DefaultPageSettings.Margins.Right = 0;
                    PrintDoc.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;

                    //打印张数
                    int printtime = (short)SysConfig.GetInstance().G_PrintSettingConfig.PrintTickerReturnNum;

                    // Zero or a negative copy count ends the method silently for the cashier; only
                    // a business log entry records why nothing printed.
                    if (printtime <= 0)
                    {
                        Log.SaveLogByBusiness("打印退货张数设置为0,故不打印!");
                        return;
                    }

                    //打印售价
                    bool ispsrcprice = SysConfig.GetInstance().G_PrintSettingConfig.IsPrintSrcPrice;

                    // 创建小票
                    Ticket curTicket = new Ticket();
                    if (curTicket == null)
                        return;

                    //标示是销售单、退货单、取消单
                    string saleType = salesMaster.SalesType;
                    TicketContent objContent;

                    //标头
                    if (SysConfig.GetInstance().SysINIData.DisplayTicketName != "1")
                    {
                        // Each element is converted afresh from its template entry, so changes
                        // made to objContent affect only this element and not the template.
                        objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TICKETNAME"]);

                        if (saleType == "V")
                            objContent.Content = "取消单";
                        else if (saleType == "R")
                            objContent.Content = "退货单";
                        else if (saleType == "W")
                            objContent.Content = "批发单";

                        // A reprint adds a suffix, so an R sale prints "退货单-重印单". If the heading
                        // content is empty, only "重印单" is printed.
                        if (this.Reprint)
                        {
                            objContent.Content = string.IsNullOrEmpty(objContent.Content) ? "重印单" : (objContent.Content + "-重印单");
                        }

                        // IsPrint is forced to 1 so the heading prints even when the template
                        // entry has it switched off.
                        objContent.IsPrint = 1;
                        // Header and shop lines use FixedMode 3, the totals, customer and payment
                        // block uses 4, and item rows use 0; keep the same value when adding a
                        // line to one of these groups.
                        objContent.FixedMode = 3;
                        curTicket.Content.Add(objContent);
                    }

                    // The top logo is added exactly as the template defines it, with no content
                    // override.
                    objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TOPLOGO"]);
                    curTicket.Content.Add(objContent);
                    objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLE"]);
                    objContent.Content = ticketMapContent["TITLE"].Content;
                    objContent.FixedMode = 3;
                    curTicket.Content.Add(objContent);

                    //门店
                    objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SHOPNAME"]);
                    // The store name comes from CommonLablePrint rather than from the template
                    // text.
                    objContent.Content = CommonLablePrint.GetCustomStoreName();
                    objContent.FixedMode = 3;
                    curTicket.Content.Add(objContent);

                    //门店编码
                    objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SHOPNO"]);
                    // The template text is a format string; its {0} placeholder is filled with the
                    // literal "01", not with a value from the sales header.
                    objContent.Content = string.Format(ticketMapContent["SHOPNO"].Content, "01");
                    objContent.FixedMode = 3;
                    curTicket.Content.Add(objContent);

                    //收银员
                    objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CASHIERNO"]);
                    // The cashier code fills {0} of the CASHIERNO template text.
                    objContent.Content = string.Format(ticketMapContent["CASHIERNO"].Content, salesMaster.CashierCode);
                    objContent.FixedMode = 3;
                    curTicket.Content.Add(objContent);

                    //销售员
                    if (!string.IsNullOrEmpty(salesMaster.SalesmanCode1))
                    {
                        objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SALESNO"]);
                        objContent.Content = string.Format(ticketMapContent["SALESNO"].Content, salesMaster.SalesmanCode1);
                        objContent.FixedMode = 3;
                        curTicket.Content.Add(objContent);
                    }

                    //销售单号
                    objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TICKETNO"]);

                    // When SalesPrintFour is "1", only the last four characters of the sales
                    // number are printed, so "S00012345" prints as "2345". This requires a number
                    // of at least four characters.
                    if (SysConfig.GetInstance().SysINIData.SalesPrintFour == "1")
                    {
                        objContent.Content = string.Format(ticketMapContent["TICKETNO"].Content,
                                                            salesMaster.SalesNo.Substring(salesMaster.SalesNo.Length - 4, 4));
                    }
                    else
                    {
                        // Any other setting prints the full sales number in {0}.
                        objContent.Content = string.Format(ticketMapContent["TICKETNO"].Content, salesMaster.SalesNo);
                    }
                    objContent.FixedMode = 3;
                    curTicket.Content.Add(objContent);

                    //单号
                    #region
                    if (!string.IsNullOrEmpty(salesMaster.ReturnSalesNo))
                    {
                        // The original sales number of a return is printed with the TICKETNO
                        // styling but its own fixed "原单号:" label. The same text plus CRLF is added
                        // to OSDstr.
                        string returnSalesNo = salesMaster.ReturnSalesNo;
                        if (!string.IsNullOrEmpty(returnSalesNo))
                        {
                            objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TICKETNO"]);
                            objContent.Content = "原单号:" + returnSalesNo;
                            OSDstr = OSDstr + objContent.Content + "\r\n";
                            objContent.FixedMode = 3;
                            curTicket.Content.Add(objContent);
                        }
                    }
                    #endregion
                    #region
                    // A void sale's original number is handled the same way. A header carrying
                    // both numbers prints two "原单号:" lines, return first.
                    if (!string.IsNullOrEmpty(salesMaster.VoidSalesNo))
                    {
                        string voidSalesNo = salesMaster.VoidSalesNo;
                        if (!string.IsNullOrEmpty(voidSalesNo))
                        {
                            objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TICKETNO"]);
                            objContent.Content = "原单号:" + voidSalesNo;
                            OSDstr = OSDstr + objContent.Content + "\r\n";
                            objContent.FixedMode = 3;
                            curTicket.Content.Add(objContent);
                        }
                    }
                    #endregion
                    //流水号
                    objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SERIALNO"]);
                    // The serial number fills {0} of the SERIALNO template text.
                    objContent.Content = string.Format(ticketMapContent["SERIALNO"].Content, salesMaster.SerialNum);
                    objContent.FixedMode = 3;
                    curTicket.Content.Add(objContent);

                    //交易单号
                    string payTransId = salesPayMaster != null &&
                                        salesPayMaster.Where(p => p.PayTransId != "" && p.PayTransId != null).ToList().Count != 0 ? salesPayMaster.Where(p => p.PayTransId != "" && p.PayTransId != null).ToList()[0].PayTransId : "";
                    if (!string.IsNullOrEmpty(payTransId))
                    {
                        objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["PAYSERIALNO"]);
                        objContent.Content = string.Format(ticketMapContent["PAYSERIALNO"].Content, payTransId);
                        // The payment transaction line is also appended to OSDstr with CRLF.
                        OSDstr = OSDstr + objContent.Content + "\r\n";
                        objContent.FixedMode = 3;
                        curTicket.Content.Add(objContent);
                    }

                    // isPrintSet changes only in the name-wrap branch below, when a line amount is
                    // over 100000; it then widens the price and amount columns of every item row.
                    bool isPrintSet = false; //不需打印汇总行

                    //商品纪录行标题
                    if (SysConfig.GetInstance().G_PrintSettingConfig.IsComNameLine)
                    {
                        #region 名称换行
                        if (salesDetailMaster != null)
                        {
                            // One detail with SalesAmt over 100000 switches the title widths to
                            // the wide layout: 20, 30, 20, 30 without original price, or five
                            // columns of 20; either way the row sums to 100 percent.
                            if (salesDetailMaster.FirstOrDefault(p => p.SalesAmt > decimal.Parse("100000")) != null)
                            {
                                //打印合计行
                                isPrintSet = true;

                                objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLENAME"]);
                                objContent.WidthPercent = 20;
                                curTicket.Content.Add(objContent);

                                if (ispsrcprice)
                                {
                                    objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLESRCPRICE"]);
                                    objContent.WidthPercent = 20;
                                    curTicket.Content.Add(objContent);
                                }

                                objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEPRICE"]);
                                objContent.WidthPercent = ispsrcprice ? 20 : 30;
                                curTicket.Content.Add(objContent);

                                objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEQTY"]);
                                objContent.WidthPercent = 20;
                                curTicket.Content.Add(objContent);

                                objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEAMT"]);
                                objContent.WidthPercent = ispsrcprice ? 20 : 30;
                                curTicket.Content.Add(objContent);
                            }
                            else
                            {
                                // The normal wrap layout splits the title row into four columns of
                                // 25, or five columns of 20 with the original price.
                                objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLENAME"]);
                                objContent.WidthPercent = ispsrcprice ? 20 : 25;
                                curTicket.Content.Add(objContent);

                                if (ispsrcprice)
                                {
                                    objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLESRCPRICE"]);
                                    objContent.WidthPercent = 20;
                                    curTicket.Content.Add(objContent);
                                }

                                objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEPRICE"]);
                                objContent.WidthPercent = ispsrcprice ? 20 : 25;
                                curTicket.Content.Add(objContent);

                                objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEQTY"]);
                                objContent.WidthPercent = ispsrcprice ? 20 : 25;
                                curTicket.Content.Add(objContent);

                                objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEAMT"]);
                                objContent.WidthPercent = ispsrcprice ? 20 : 25;
                                curTicket.Content.Add(objContent);
                            }
                        }
                        else
                        {
                            // This branch runs when the detail list is null and uses the same
                            // widths as the normal wrap layout.
                            objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLENAME"]);
                            objContent.WidthPercent = ispsrcprice ? 20 : 25;
                            curTicket.Content.Add(objContent);

                            if (ispsrcprice)
                            {
                                objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLESRCPRICE"]);
                                objContent.WidthPercent = 20;
                                curTicket.Content.Add(objContent);
                            }

                            objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEPRICE"]);
                            objContent.WidthPercent = ispsrcprice ? 20 : 25;
                            curTicket.Content.Add(objContent);

                            objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEQTY"]);
                            objContent.WidthPercent = ispsrcprice ? 20 : 25;
                            curTicket.Content.Add(objContent);

                            objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEAMT"]);
                            objContent.WidthPercent = ispsrcprice ? 20 : 25;
                            curTicket.Content.Add(objContent);
                        }
                        #endregion
                    }
                    else
                    {
                        #region 名称不换行
                        // Without name wrapping, the title row gives the name 40 percent and
                        // price, quantity and amount 20 each; with the original price all five
                        // columns get 20.
                        objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLENAME"]);
                        objContent.WidthPercent = ispsrcprice ? 20 : 40;
                        curTicket.Content.Add(objContent);

                        if (ispsrcprice)
                        {
                            objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLESRCPRICE"]);
                            // Numeric column titles get TextAlign 2 in this layout only; in the
                            // wrap layout they keep the template alignment.
                            objContent.TextAlign = 2;
                            objContent.WidthPercent = 20;
                            curTicket.Content.Add(objContent);
                        }

                        objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEPRICE"]);
                        objContent.TextAlign = 2;
                        objContent.WidthPercent = ispsrcprice ? 20 : 20;
                        curTicket.Content.Add(objContent);

                        objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEQTY"]);
                        objContent.TextAlign = 2;
                        objContent.WidthPercent = ispsrcprice ? 20 : 20;
                        curTicket.Content.Add(objContent);

                        objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEAMT"]);
                        objContent.TextAlign = 2;
                        objContent.WidthPercent = ispsrcprice ? 20 : 20;
                        curTicket.Content.Add(objContent);
                        #endregion
                    }

                    //分隔行
                    objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SSPLIT1"]);
                    curTicket.Content.Add(objContent);
                    // The amount format is "N" plus the configured digit count; a count of 2 gives
                    // "N2", so 1234.5 prints as 1,234.50 with the current culture's separators.
                    string moneyFormat = string.Format("N{0}", SysConfig.GetInstance().G_PrintSettingConfig.PrintAmountFormat);
                    //商品纪录行
                    if (salesDetailMaster != null)
                    {
                        // iRows numbers the printed items from 1; it is incremented inside the
                        // name format, once per item, in LineNo order.
                        int iRows = 0;
                        float iNameLen = 0;

                        // The printable width is taken once, and each item name's measured width
                        // is compared with a share of it to choose the row layout.
                        RectangleF x = PrintDoc.DefaultPageSettings.PrintableArea;
                        float width = x.Width;

                        Graphics g = this.CreateGraphics();

                        // Items print in LineNo order, whatever their order in the list.
                        foreach (var item in salesDetailMaster.OrderBy(p => p.LineNo))
                        {
                            objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMNAME"]);

                            // When ItemNameAfterPersonName is "1", the salesperson name is
                            // appended in brackets. With a "." postfix, code A01, name Milk and
                            // salesperson S1, the formats give "1.A01 Milk(S1)" with item codes on
                            // and "1.Milk(S1)" with them off.
                            if (SysConfig.GetInstance().SysINIData.ItemNameAfterPersonName == "1")
                            {
                                objContent.Content = SysConfig.GetInstance().G_PrintSettingConfig.PrintItemCode ? string.Format("{0}{3}{1} {2}{4}", ++iRows, item.ItemCode, item.ItemName, SysConfig.GetInstance().G_PrintSettingConfig.PrintSeqPostfix, "(" + item.SalespersonName + ")") :
                            string.Format("{0}{2}{1}{3}", ++iRows, item.ItemName, SysConfig.GetInstance().G_PrintSettingConfig.PrintSeqPostfix, "(" + item.SalespersonName + ")");
                            }
                            else
                            {
                                // The same formats without the salesperson part give "1.A01 Milk"
                                // or "1.Milk".
                                objContent.Content = SysConfig.GetInstance().G_PrintSettingConfig.PrintItemCode ? string.Format("{0}{3}{1} {2}", ++iRows, item.ItemCode, item.ItemName, SysConfig.GetInstance().G_PrintSettingConfig.PrintSeqPostfix) :
                            string.Format("{0}{2}{1}", ++iRows, item.ItemName, SysConfig.GetInstance().G_PrintSettingConfig.PrintSeqPostfix);
                            }

                            // The measured text is captured here, before specification, self
                            // number and free tag are appended, so those suffixes never change the
                            // layout choice.
                            string sMaxLength = objContent.Content;

                            // Specification and self number are appended only when their own
                            // template entry has IsPrint 1 and the item has a value, so the
                            // template switches them without printing a separate line.
                            if (PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SPECIFICATION"]).IsPrint == 1 && !string.IsNullOrEmpty(item.Specificateion))
                            {
                                objContent.Content = objContent.Content + "(" + item.Specificateion + ")";
                            }

                            if (PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SELFNUM"]).IsPrint == 1 && !string.IsNullOrEmpty(item.SelfNum))
                            {
                                objContent.Content = objContent.Content + "(" + item.SelfNum + ")";
                            }

                            // A free item gets "-(赠)" appended, unless the text after its last '-'
                            // is already "(赠)", so the tag is never added twice. "1.Milk-(赠)"
                            // splits to a last part "(赠)" and is left as is.
                            if (item.IsFree == "1")
                            {
                                string[] arrContent = objContent.Content.Split('-');
                                if (arrContent[arrContent.Length - 1] != "(赠)")  //处理打印赠送商品  打印2遍
                                {
                                    objContent.Content = objContent.Content + "-(赠)";
                                }
                            }

                            objContent.FixedMode = 0;

                            //名称
                            Font font = new Font(SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType, objContent.FontSize);

                            SizeF size = g.MeasureString(sMaxLength, font);
                            iNameLen = size.Width;

                            //名称超出比例列时换行
                            if (iNameLen > (width * objContent.WidthPercent / 100) || SysConfig.GetInstance().G_PrintSettingConfig.IsComNameLine)
                            {
                                // The name takes the whole line, so the following price, quantity
                                // and amount elements start a new row.
                                objContent.WidthPercent = 100;

                                curTicket.Content.Add(objContent);

                                //售价
                                if (ispsrcprice)
                                {
                                    // The original price is the first element of the numbers row,
                                    // so it is marked with IsLineHead 1.
                                    objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMSRCPRICE"]);
                                    objContent.Content = DataParse.GetDecimal(item.RetailPrice).ToString(moneyFormat);
                                    objContent.WidthPercent = 32;
                                    objContent.IsLineHead = 1;
                                    objContent.FixedMode = 0;
                                    curTicket.Content.Add(objContent);
                                }

                                objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMPRICE"]);
                                objContent.Content = item.ShopPrice.ToString(moneyFormat);

                                // A discount tag is appended only when the DISCOUNTRATE template
                                // entry has IsPrint 1 and the selling price differs from the
                                // retail price.
                                if (PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["DISCOUNTRATE"]).IsPrint == 1)
                                {
                                    if (item.ShopPrice != item.RetailPrice)
                                    {
                                        // The rate is selling price over retail price times 100,
                                        // so 8.00 over 10.00 gives 80 and the price prints as
                                        // "8.00(80折)". A retail price of 0 gives 0, which is not
                                        // printed.
                                        decimal discrate = item.RetailPrice == 0 ? 0 : (item.ShopPrice / DataParse.GetDecimal(item.RetailPrice)) * 100;

                                        // Only rates strictly between 0 and 100 are printed, so a
                                        // price above retail price adds no tag.
                                        if (discrate > 0 && discrate < 100)
                                        {
                                            //添加折扣
                                            objContent.Content = objContent.Content + "(" + (DataParse.GetDecimal(discrate, 0)) + "折)";
                                        }
                                    }
                                }

                                // The numbers row sums to 100 percent in each case: 32, 20, 22 and
                                // 26 with the original price; 35, 30 and 35 in the wide layout;
                                // otherwise 40, 29 and 31.
                                if (ispsrcprice)
                                {
                                    objContent.WidthPercent = 20;
                                }
                                else if (isPrintSet)
                                {
                                    objContent.WidthPercent = 35;
                                }
                                else
                                {
                                    objContent.WidthPercent = 40;
                                }

                                // Without the original price column, the price is the first
                                // element of the numbers row and carries IsLineHead instead.
                                objContent.IsLineHead = ispsrcprice ? 0 : 1;
                                objContent.FixedMode = 0;
                                curTicket.Content.Add(objContent);

                                //数量
                                objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMQTY"]);
                                // The quantity uses "N" plus QtyNumber digits and may be followed
                                // by the unit name, so 2 with zero digits and unit box prints
                                // "2box".
                                objContent.Content = item.SalesQty.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber) + (SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit ? item.UnitName : "");
                                objContent.TextAlign = 2;

                                if (ispsrcprice)
                                {
                                    objContent.WidthPercent = 22;
                                }
                                else if (isPrintSet)
                                {
                                    objContent.WidthPercent = 30;
                                }
                                else
                                {
                                    objContent.WidthPercent = 29;
                                }
                                objContent.FixedMode = 0;
                                curTicket.Content.Add(objContent);

                                //金额
                                objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMAMT"]);
                                objContent.Content = item.ShopAmt.ToString(moneyFormat);

                                if (ispsrcprice)
                                {
                                    objContent.WidthPercent = 26;
                                }
                                else if (isPrintSet)
                                {
                                    objContent.WidthPercent = 35;
                                }
                                else
                                {
                                    objContent.WidthPercent = 31;
                                }
                                objContent.FixedMode = 0;
                                curTicket.Content.Add(objContent);
                                #region 备注
                                // At most one remark line is printed per item, chosen in this
                                // order: Define5, then Define3, then Define1.
                                if (!string.IsNullOrEmpty(item.Define5))
                                {
                                    objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["REMARK"]);
                                    // Define5 is formatted into the REMARK template, split on ':',
                                    // and the second part is printed after "编码:". With a template
                                    // of "备注:{0}" and "X9", the result is "编码:X9". The formatted
                                    // text must contain an ASCII colon.
                                    objContent.Content = string.Format(ticketMapContent["REMARK"].Content, item.Define5);
                                    string[] strs = objContent.Content.Split(':');
                                    objContent.Content = "编码:" + strs[1];
                                    objContent.FixedMode = 4;
                                    curTicket.Content.Add(objContent);
                                }
                                else if (!string.IsNullOrEmpty(item.Define3))
                                {
                                    objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["REMARK"]);
                                    // Define3 is indented two spaces, takes the full width, prints
                                    // even if the template has IsPrint off, and is also appended
                                    // to OSDstr with a tab.
                                    objContent.Content = "  " + item.Define3;
                                    OSDstr = OSDstr + objContent.Content + "\t";
                                    objContent.WidthPercent = 100;
                                    objContent.FixedMode = 0;
                                    objContent.IsPrint = 1;
                                    curTicket.Content.Add(objContent);
                                }
                                else if (!string.IsNullOrEmpty(item.Define1))
                                {
                                    objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["REMARK"]);
                                    // Define1 follows the same rules as Define3 and is used only
                                    // when both Define5 and Define3 are empty.
                                    objContent.Content = "  " + item.Define1;
                                    OSDstr = OSDstr + objContent.Content + "\t";
                                    objContent.WidthPercent = 100;
                                    objContent.FixedMode = 0;
                                    objContent.IsPrint = 1;
                                    curTicket.Content.Add(objContent);
                                }
                                #endregion
                            }
                            else
                            {
                                // Here the name fit its template share but is checked again
                                // against a fixed 40 percent; a wider name takes its own line and
                                // isDefaultLine selects the widths for a separate numbers row.
                                bool isDefaultLine = false;

                                if (iNameLen > (width * 40 / 100))
                                {
                                    objContent.WidthPercent = 100;
                                    isDefaultLine = true;
                                }
                                else
                                {
                                    // A short name shares its row with the numbers at 30 percent.
                                    objContent.WidthPercent = 30;
                                    isDefaultLine = false;
                                }

                                curTicket.Content.Add(objContent);

                                //售价
                                if (ispsrcprice)
                                {
                                    objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMSRCPRICE"]);
                                    objContent.Content = DataParse.GetDecimal(item.RetailPrice).ToString(moneyFormat);
                                    // With the original price, a separate numbers row is 37, 21,
                                    // 21 and 21 percent; a shared row gives each number 15, which
                                    // with the name's 30 totals 90.
                                    objContent.WidthPercent = isDefaultLine ? 37 : 15;
                                    objContent.FixedMode = 0;
                                    curTicket.Content.Add(objContent);
                                }

                                objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMPRICE"]);
                                objContent.Content = item.ShopPrice.ToString(moneyFormat);

                                if (ispsrcprice)
                                {
                                    objContent.WidthPercent = isDefaultLine ? 21 : 15;
                                }
                                else
                                {
                                    // Without the original price, a separate row is 44, 28 and 28;
                                    // a shared row is 30 for the name, then 20, 30 and 20.
                                    objContent.WidthPercent = isDefaultLine ? 44 : 20;
                                }
                                objContent.FixedMode = 0;
                                curTicket.Content.Add(objContent);

                                //数量
                                objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMQTY"]);
                                objContent.Content = item.SalesQty.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber) + (SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit ? item.UnitName : "");

                                if (ispsrcprice)
                                {
                                    objContent.WidthPercent = isDefaultLine ? 21 : 15;
                                }
                                else
                                {
                                    objContent.WidthPercent = isDefaultLine ? 28 : 30;
                                }
                                objContent.FixedMode = 0;
                                curTicket.Content.Add(objContent);

                                //金额
                                objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMAMT"]);
                                objContent.Content = item.ShopAmt.ToString(moneyFormat);

                                if (ispsrcprice)
                                {
                                    objContent.WidthPercent = isDefaultLine ? 21 : 15;
                                }
                                else
                                {
                                    objContent.WidthPercent = isDefaultLine ? 28 : 20;
                                }
                                objContent.FixedMode = 0;
                                curTicket.Content.Add(objContent);
                                #region 备注
                                // Remark lines below repeat the same Define5, Define3, Define1
                                // order and rules as in the wrap layout.
                                if (!string.IsNullOrEmpty(item.Define5))
                                {
                                    objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["REMARK"]);
                                    objContent.Content = string.Format(ticketMapContent["REMARK"].Content, item.Define5);
                                    string[] strs = objContent.Content.Split(':');
                                    objContent.Content = "编码:" + strs[1];
                                    objContent.FixedMode = 4;
                                    curTicket.Content.Add(objContent);
                                }
                                else if (!string.IsNullOrEmpty(item.Define3))
                                {
                                    objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["REMARK"]);
                                    objContent.Content = "  " + item.Define3;
                                    OSDstr = OSDstr + objContent.Content + "\t";
                                    objContent.WidthPercent = 100;
                                    objContent.FixedMode = 0;
                                    objContent.IsPrint = 1;
                                    curTicket.Content.Add(objContent);
                                }
                                else if (!string.IsNullOrEmpty(item.Define1))
                                {
                                    objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["REMARK"]);
                                    objContent.Content = "  " + item.Define1;
                                    OSDstr = OSDstr + objContent.Content + "\t";
                                    objContent.WidthPercent = 100;
                                    objContent.FixedMode = 0;
                                    objContent.IsPrint = 1;
                                    curTicket.Content.Add(objContent);
                                }
                                #endregion
                            }
                        }
                    }

                    //分隔行
                    objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SSPLIT2"]);
                    curTicket.Content.Add(objContent);

                    // The totals, customer, time and payment lines below all read from the sales
                    // header, except the amount total, which is summed from the details.
                    if (salesMaster != null)
                    {
                        #region
                        //合计
                        PrintTemplateMaster totalrow = ticketMapContent["TOTALTITLE"];

                        // The total row heading is relabelled from 合计 to 小计 by changing the
                        // Content of the template object taken from the dictionary, before it is
                        // converted.
                        if (totalrow.Content.Contains("合计"))
                        {
                            totalrow.Content = totalrow.Content.Replace("合计", "小计");
                        }

                        objContent = PrintTpl.GetInstance().ConvertDB2Ticket(totalrow);
                        curTicket.Content.Add(objContent);

                        //求和
                        objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TOTALQTY"]);
                        // The quantity total comes from the header's SalesQty, not from summing
                        // the detail quantities.
                        objContent.Content = salesMaster.SalesQty.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                        objContent.FixedMode = 4;
                        curTicket.Content.Add(objContent);

                        objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TOTALAMT"]);
                        // The amount total sums ShopAmt over all detail lines, so lines of 10.00
                        // and 5.50 print 15.50 even if the header amount differs.
                        objContent.Content = salesDetailMaster.Sum(p => p.ShopAmt).ToString(moneyFormat);
                        objContent.FixedMode = 4;
                        curTicket.Content.Add(objContent);

                        //总的优惠
                        decimal disamt = salesMaster.FullMarkdownAmt + (salesMaster.TTLDiscAmt ?? 0);

                        if (disamt != 0)
                        {
                            string displayDis = string.Empty;
                            // The amount gets a leading minus and is padded to 8 characters, so
                            // 3.5 with N2 prints as "优惠:   -3.50".
                            displayDis = string.Format("优惠:{0}", ("-" + disamt.ToString(moneyFormat)).PadLeft(8, ' '));
                            objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TOTALDISCOUNT"]);
                            objContent.Content = displayDis;
                            objContent.FixedMode = 4;
                            objContent.TextAlign = 2;
                            curTicket.Content.Add(objContent);
                        }

                        //分隔线
                        objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SSPLIT2"]);
                        curTicket.Content.Add(objContent);

                        //应付金额
                        objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TOTALDISCOUNT"]);
                        // The payable line reuses the TOTALDISCOUNT styling and prints the header
                        // SalesAmt padded to 8 characters.
                        objContent.Content = "应付:" + salesMaster.SalesAmt.ToString(moneyFormat).PadLeft(8, ' ');
                        objContent.FixedMode = 4;
                        objContent.TextAlign = 2;
                        curTicket.Content.Add(objContent);

                        decimal iRoundAmt = 0;

                        // The rounding amount is printed as an absolute value in default decimal
                        // format, not moneyFormat, so -0.05 prints as "    0.05".
                        iRoundAmt = System.Math.Abs(salesMaster.RoundAmt);
                        if (iRoundAmt != 0)
                        {
                            string displayDis = string.Empty;
                            // A SalesPrintLingTou of "1" hides the rounding line even when
                            // rounding is not zero.
                            if (SysConfig.GetInstance().SysINIData.SalesPrintLingTou != "1") //存在就不打印
                            {
                                displayDis = string.Format("零头处理:{0}", iRoundAmt.ToString().PadLeft(8, ' '));
                                objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TOTALDISCOUNT"]);
                                objContent.Content = displayDis;
                                objContent.FixedMode = 4;
                                objContent.TextAlign = 2;
                                curTicket.Content.Add(objContent);
                            }
                        }

                        // The whole-order discount line adds two header amounts, prints them
                        // unpadded in default format, and aligns left with TextAlign 0.
                        decimal singleTTLDiscAmt = salesMaster.SingleTTLDiscAmt + salesMaster.FullOrderTTLDiscAmt;    //整单改价+整单满折
                        if (singleTTLDiscAmt != 0)
                        {
                            string displayDis = string.Empty;
                            displayDis = string.Format("整单优惠:{0}", singleTTLDiscAmt);
                            objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TOTALDISCOUNT"]);
                            objContent.Content = displayDis;
                            objContent.FixedMode = 4;
                            objContent.TextAlign = 0;
                            curTicket.Content.Add(objContent);
                        }

                        //分隔行
                        objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SSPLIT2"]);
                        curTicket.Content.Add(objContent);

                        //客户信息
                        if (!string.IsNullOrEmpty(salesMaster.CustCode))
                        {
                            #region
                            //客户余额
                            string strCustBalance = string.Empty;

                            if (salesPayMaster != null)
                            {
                                // The balance line is prepared only if some payment's PayCode
                                // equals SysConfig.ADPayCode, ignoring case.
                                if (salesPayMaster.FirstOrDefault(p => string.Compare(p.PayCode, SysConfig.ADPayCode, true) == 0) != null)
                                {
                                    strCustBalance = string.Format("会员余额:{0}", salesMaster.CustBalance.ToString(moneyFormat));
                                }
                            }

                            // Non-empty recharge info replaces the balance text, whether or not a
                            // stored-value payment was found.
                            if (!string.IsNullOrEmpty(salesMaster.RechargeInfo))
                            {
                                strCustBalance = string.Format("{0}", salesMaster.RechargeInfo);
                            }

                            string custcode = salesMaster.CustCode;
                            string custCodePrint = SysConfig.GetInstance().G_BaseParamConfig.CustCodePrint;
                            // A CustCodePrint of "0" prints the code unchanged; any other value is
                            // passed to Utils.GetHideCustCode as the masking setting.
                            if (string.Compare(custCodePrint, "0", true) != 0)
                            {
                                custcode = Utils.GetHideCustCode(salesMaster.CustCode, custCodePrint);
                            }

                            string strCustName = salesMaster.CustName;
                            string custNamePrint = SysConfig.GetInstance().G_BaseParamConfig.CustNamePrint;
                            string custVaguePrint = SysConfig.GetInstance().G_BaseParamConfig.CustVaguePrint;
                            // For CustNamePrint, "0" prints the name unchanged, "1" uses
                            // GetHideCustName, and any other value masks the name with
                            // GetHideCustPhone using the CustVaguePrint setting.
                            if (string.Compare(custNamePrint, "0", true) != 0)
                            {
                                if (string.Compare(custNamePrint, "1", true) == 0)
                                {
                                    strCustName = Utils.GetHideCustName(salesMaster.CustName);
                                }
                                else
                                {
                                    strCustName = Utils.GetHideCustPhone(salesMaster.CustName, custVaguePrint);
                                }
                            }

                            //客户编码
                            objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTOMERNO"]);
                            objContent.Content = string.Format(ticketMapContent["CUSTOMERNO"].Content, custcode);
                            objContent.FixedMode = 4;
                            curTicket.Content.Add(objContent);

                            //客户姓名
                            objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTNAME"]);
                            // The name label is a fixed "名称：" string and does not use the CUSTNAME
                            // template text.
                            objContent.Content = string.Format("名称：{0}", strCustName.Trim());
                            objContent.FixedMode = 4;
                            curTicket.Content.Add(objContent);

                            //电话号码
                            string strCustPhone = "";
                            // The phone is masked only when CustVaguePrint is not "0" and a phone
                            // exists; otherwise it is printed as stored.
                            if (string.Compare(custVaguePrint, "0", true) != 0 && !string.IsNullOrEmpty(salesMaster.CustPhone))
                            {
                                strCustPhone = Utils.GetHideCustPhone(salesMaster.CustPhone, custVaguePrint);
                            }
                            else
                            {
                                strCustPhone = salesMaster.CustPhone;
                            }

                            objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTPHONE"]);
                            objContent.Content = string.Format(ticketMapContent["CUSTPHONE"].Content, strCustPhone);
                            objContent.FixedMode = 4;
                            curTicket.Content.Add(objContent);

                            //收货地址
                            objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTADDRESS"]);
                            objContent.Content = string.Format(ticketMapContent["CUSTADDRESS"].Content, salesMaster.CustAddr);
                            objContent.FixedMode = 4;
                            curTicket.Content.Add(objContent);

                            //会员余额
                            if (!string.IsNullOrEmpty(strCustBalance))
                            {
                                objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTBALANCE"]);
                                objContent.Content = strCustBalance;
                                objContent.FixedMode = 4;

                                // With recharge info the balance line is forced to print;
                                // otherwise it prints only if the CUSTBALANCE template has IsPrint
                                // 1.
                                if (!string.IsNullOrEmpty(salesMaster.RechargeInfo))
                                {
                                    objContent.IsPrint = 1;
                                }

                                curTicket.Content.Add(objContent);
                            }


                            //本次添加积分
                            if (salesMaster.TTLPointValue != 0)
                            {
                                objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["POINT"]);
                                objContent.Content = string.Format(ticketMapContent["POINT"].Content, salesMaster.TTLPointValue, salesMaster.TTLPointValue + salesMaster.BeforeTTLPoint);
                                objContent.FixedMode = 4;
                                curTicket.Content.Add(objContent);
                            }
                            //积分抵现
                            if (!string.IsNullOrEmpty(salesMaster.Define2))
                            {
                                objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["REMARK"]);
                                // Define2 is formatted into REMARK, split on ':', and "备注" in the
                                // first part becomes "积分抵现:". With "备注:{0}" and 5.00, the result
                                // is "积分抵现:5.00".
                                objContent.Content = string.Format(ticketMapContent["REMARK"].Content, salesMaster.Define2);
                                string[] strs = objContent.Content.Split(':');
                                objContent.Content = strs[0].Replace("备注", "积分抵现:") + strs[1];
                                objContent.FixedMode = 4;

                                curTicket.Content.Add(objContent);
                            }
                            #endregion
                        }
                        //销售时间
                        objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SALESTIME"]);
                        // The date and time layout comes from the format string in the SALESTIME
                        // template.
                        objContent.Content = string.Format(ticketMapContent["SALESTIME"].Content, salesMaster.SalesTime);
                        objContent.FixedMode = 4;
                        curTicket.Content.Add(objContent);

                        //分隔行
                        objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SSPLIT3"]);
                        curTicket.Content.Add(objContent);
                        #endregion
                    }

                    //付款
                    if (salesPayMaster != null)
                    {
                        // Payments split by ChangeFlag: 0 lines are tender, 1 lines are change.
                        // Any other flag value appears in neither list.
                        var oksalesPayMaster = salesPayMaster.FindAll(p => p.ChangeFlag == 0);//正常支付方式

                        // Tender lines are grouped by PayName with summed amounts, so two cash
                        // rows of 50 and 30 print as one 80.00 line.
                        var list = (from p in oksalesPayMaster
                                    group p by p.PayName into pp
                                    select new
                                    {
                                        PayName = pp.Key,
                                        PayDetailName = (from g in pp.AsEnumerable()
                                                         select g.Define1).ToArray(),
                                        PayAmt = pp.Sum(x => x.PayAmt)
                                    }
                                ).ToList();

                        var changeSalesPayMaster = salesPayMaster.FindAll(p => p.ChangeFlag == 1);//哪些是找零方式

                        var listChange = (from p in changeSalesPayMaster
                                          group p by p.PayName into pp
                                          select new
                                          {
                                              PayName = pp.Key,
                                              PayAmt = pp.Sum(x => x.PayAmt)
                                          }
                                ).ToList();
                        //打印正常付款方式
                        list.ForEach(objPay =>
                        {
                            objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["PAY"]);
                            // The label is the first Define1 of the group when non-empty,
                            // otherwise the payment name.
                            objContent.Content = string.Format(ticketMapContent["PAY"].Content, objPay.PayDetailName != null && objPay.PayDetailName.Length > 0 && !string.IsNullOrEmpty(objPay.PayDetailName[0]) ? objPay.PayDetailName[0] : objPay.PayName, objPay.PayAmt.ToString(moneyFormat));
                            objContent.FixedMode = 4;
                            curTicket.Content.Add(objContent);
                        });

                        //正常支付和找返支付分别打印
                        listChange.ForEach(objPay =>
                        {
                            //支持多方式找零打印
                            objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CHANGE"]);
                            // Each change group prints its amount as an absolute value; the CHANGE
                            // template gets only the amount, not the payment name.
                            objContent.Content = string.Format(ticketMapContent["CHANGE"].Content, Math.Abs(objPay.PayAmt).ToString(moneyFormat));
                            objContent.FixedMode = 4;
                            curTicket.Content.Add(objContent);
                        });
                    }

                    if (!string.IsNullOrEmpty(salesMaster.Remark))
                    {
                        // For void sales, remarks equal to either of the two fixed texts are not
                        // printed; all other non-empty remarks are.
                        if (!(salesMaster.SalesType == "V" && (salesMaster.Remark == "现金方式充回储值卡" || salesMaster.Remark == "现金方式对账-赊账退货")))
                        {
                            objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["REMARK"]);
                            objContent.Content = string.Format(ticketMapContent["REMARK"].Content, salesMaster.Remark);
                            objContent.FixedMode = 4;
                            curTicket.Content.Add(objContent);
                        }
                    }

                    //销售单条码
                    objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SALESBARCODE"]);
                    // The barcode always carries the full sales number, even when SalesPrintFour
                    // shortened the printed number above.
                    objContent.Content = salesMaster.SalesNo;
                    objContent.FixedMode = 4;
                    curTicket.Content.Add(objContent);




                    //页尾信息
                    objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["FOOTER"]);
                    objContent.Content = ticketMapContent["FOOTER"].Content;
                    objContent.FixedMode = 3;
                    curTicket.Content.Add(objContent);

                    //底部图片
                    objContent = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["BOTTOMLOGO"]);
                    curTicket.Content.Add(objContent);

                    string sResult = null;

                    // The same Ticket is printed once per copy. A failure message or a bad printer
                    // status is shown for that copy, and the loop still goes on to print the
                    // remaining copies.
                    for (int i = 0; i < printtime; i++)
                    {
                        //打印
                        sResult = Printer.GetInstance().DoPrint(PrintDoc, curTicket, SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType,
                                                               SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace, SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow, null);

                        // A non-empty result from DoPrint is shown to the cashier as a message
                        // box.
                        if (!string.IsNullOrEmpty(sResult))
                        {
                            DrasaRiaMessageBox.ShowMsg(sResult, "提示");
                        }
                        else if (!Printer.GetInstance().GetPrintStatus(PrintDoc.PrinterSettings.PrinterName))
                        {
                            DrasaRiaMessageBox.ShowMsg(" 请检查---其他--参数设置--硬件设置 中的前台小票是否开启或检查打印机是否有纸张.", 2);
                        }
                    }
                }
                #endregion
            }
        }
    }

}
