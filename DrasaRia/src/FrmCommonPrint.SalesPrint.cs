/*
 * Builds a sales receipt from a sale's header, detail lines and payments, then sends it to a
 * printer. doSalesPrint looks up section templates by fixed keys in the shared sale-ticket
 * template dictionary and turns each one into a TicketContent with ConvertDB2Ticket. It sets that
 * cell's text, width, alignment and fixing, then appends it to one Ticket, so the order of the
 * steps is the layout from top to bottom. Many steps also append a plain-text copy to the form's
 * OSDstr member. Printer, copy count, column widths and number formats are read from SysConfig at
 * each use, and the TITLE, TOTALTITLE and FOOTER steps write back into the shared templates. The
 * finished Ticket goes to Printer.DoPrint once per copy through a single PrintDocument.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.Device.Printer;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DrasaRia
{
    public partial class FrmCommonPrint : BaseForm
    {
        /// <summary>
        /// 销售票据打印
        /// </summary>
        /// <param name="objCommon"></param>
        /// <returns></returns>
        public void doSalesPrint(SalesCommonMaster objCommon, PrintInvoiceMaster PrintInvoiceURL = null)
        {
            // Templates are looked up by fixed section keys such as "TITLE" and "FOOTER". Each key
            // used below must exist in this dictionary, or the indexer throws KeyNotFoundException
            // partway through building the ticket.
            Dictionary<string, PrintTemplateMaster> ticketMapContent = PTemplateManager.GetInstance().dictSaleTicketTemplate;
            // The template dictionary is checked before the sale. A missing sale with good
            // templates therefore returns silently, while missing templates show a message
            // whatever the sale holds. Every later section reads its template from this same
            // dictionary by key.
            if (ticketMapContent == null || ticketMapContent.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("销售单打印模板数据有误，请检查！");
                return;
            }
            // Only objCommon is tested here. objSalesH is read straight away for the sale type and
            // is used without a check until the totals block, so callers need to supply a header.
            if (objCommon == null) return;
            // The using block disposes the PrintDocument after the last copy. It is set up once
            // here and then passed unchanged to DoPrint for every copy in the loop at the end.
            using (PrintDocument pd = new PrintDocument())
            {
                // tc is one variable reused for every section. Each step points it at a fresh
                // TicketContent from ConvertDB2Ticket, sets its content and layout, then adds it.
                // TicketContent is a reference type, so the ticket holds the same object, and any
                // change made through tc after Add also changes the cell already added.
                TicketContent tc;
                //根据单据类型选择打印机
                string printName = SysConfig.GetInstance().SysINIData.SalePrinter;
                // Wholesale ("W") tickets go to the stylus/A4 printer. When PFXiaoPiao is "1" they
                // go back to the receipt printer.
                if (string.Compare(objCommon.objSalesH.SalesType, "W", true) == 0)
                {
                    // The wholesale branch changes only the printer. Copy count, layout and
                    // templates stay the same as for a normal sale.
                    printName = SysConfig.GetInstance().SysINIData.StylusOrA4Printer;
                    if (SysConfig.GetInstance().SysINIData.PFXiaoPiao == "1")
                    {
                        printName = SysConfig.GetInstance().SysINIData.SalePrinter;
                    }
                }
                // An empty configured name falls back to the system default printer.
                pd.PrinterSettings.PrinterName = string.IsNullOrEmpty(printName) ? pd.DefaultPageSettings.PrinterSettings.PrinterName : printName;
                // All four margins are set to zero on the selected printer's default page
                // settings, before any ticket content is built.
                pd.PrinterSettings.DefaultPageSettings.Margins.Left = 0;
                pd.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
                pd.PrinterSettings.DefaultPageSettings.Margins.Right = 0;
                pd.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;
                // When local copies are enabled, the local count wins over the global print
                // setting. Both values pass through a short cast.
                int printCopylist = SysConfig.GetInstance().SysINIData.OpenLocaSalesCpys == "1" ? (short)DataParse.GetInt(SysConfig.GetInstance().SysINIData.LocaSalesCpys) : (short)SysConfig.GetInstance().G_PrintSettingConfig.PrintTickerNum;
                // Returns override the copy count chosen above.
                if (objCommon.objSalesH.SalesType == "R")
                {//退货打印
                    // For returns, Reprint overrides both the local and the global copy count
                    // chosen just above.
                    if (Reprint)
                    {//重印退货单打印1张
                        printCopylist = 1;
                    }
                    else
                    {
                        // A return that is not a reprint takes PrintTickerReturnNum and ignores
                        // the local copy setting, even when OpenLocaSalesCpys is "1".
                        printCopylist = SysConfig.GetInstance().G_PrintSettingConfig.PrintTickerReturnNum;
                        // A configured return count of zero or less prints nothing at all. The
                        // method leaves before any ticket content is built.
                        if (printCopylist <= 0)
                        {
                            // Only a log entry records the skip. The user sees no message when a
                            // return ticket is not printed.
                            Log.SaveLogByBusiness("打印退货张数设置为0,故不打印!");
                            return;
                        }
                    }
                }
                //是否打印销售单原价
                bool isPrintSrcPrice = SysConfig.GetInstance().G_PrintSettingConfig.IsPrintSrcPrice;
                // curTicket.Content receives sections in the order they are added. Nothing below
                // reorders or removes them, so moving a step moves its section on paper.
                Ticket curTicket = new Ticket();
                if (curTicket == null)
                    return;

                //打印标题
                string salesType = objCommon.objSalesH.SalesType;
                // The ticket-name line is built only when DisplayTicketName is not "1". The type
                // labels below replace the template text for void, return and wholesale tickets.
                if (SysConfig.GetInstance().SysINIData.DisplayTicketName != "1")
                {
                    // For sale types other than V, R and W, such as an ordinary sale, the
                    // template's own text stays as the ticket name.
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TICKETNAME"]);
                    if (salesType == "V")
                    {
                        tc.Content = "取消单";
                    }
                    else if (salesType == "R")
                    {
                        tc.Content = "退货单";
                    }
                    else if (salesType == "W")
                    {
                        tc.Content = "批发单";
                    }

                    //重印
                    if (Reprint || SysConfig.GetInstance().homeReprint)
                    {
                        // A reprint keeps the type label and appends the reprint suffix. With an
                        // empty label the suffix stands alone.
                        tc.Content = string.IsNullOrEmpty(tc.Content) ? "重印单" : tc.Content + "-重印单";
                    }
                    //订单标题
                    OSDstr += tc.Content;
                    // IsPrint is forced to 1, so once DisplayTicketName allows it, the name line
                    // prints even when the TICKETNAME template itself is switched off. For
                    // example, a reprinted return reads "退货单-重印单".
                    tc.IsPrint = 1;
                    tc.FixedMode = (int)PrintFixedMode.CenterFixed;
                    curTicket.Content.Add(tc);
                }
                //打印超市LOGO
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TOPLOGO"]);
                // The top logo is added exactly as its template defines it. No content, width or
                // flag is changed, and nothing goes into OSDstr for it.
                curTicket.Content.Add(tc);

                //打印销售单标题
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLE"]);
                //解决标题为空打印报错的问题
                ticketMapContent["TITLE"].Content = ticketMapContent["TITLE"].Content == null ? "" : ticketMapContent["TITLE"].Content;
                // Every two-letter sequence "rn" in the title becomes a line break, including one
                // that is part of an ordinary word. The line above writes the empty-string default
                // back into the shared template, so later prints see it too.
                tc.Content = ticketMapContent["TITLE"].Content.Replace("rn", "\r\n");// 超市小票抬头，回车替换
                // The title reaches OSDstr with its converted line breaks but no trailing break,
                // so in the OSD copy the store name follows right after it.
                OSDstr += tc.Content;
                tc.FixedMode = (int)PrintFixedMode.CenterFixed;
                curTicket.Content.Add(tc);

                //打印门店名称
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SHOPNAME"]);
                // The practice suffix applies only to sale and return tickets. Void and wholesale
                // tickets made in practice mode show the plain store name.
                if ((salesType == "S" || salesType == "R") && objCommon.isPOSPractice)
                {
                    tc.Content = CommonLablePrint.GetCustomStoreName() + "-练习单据";
                }
                else
                {
                    tc.Content = CommonLablePrint.GetCustomStoreName();
                }
                OSDstr += tc.Content + "\r\n";
                tc.FixedMode = (int)PrintFixedMode.CenterFixed;
                curTicket.Content.Add(tc);

                ////打印联票时的票据号码----8个字母的编号
                if (!string.IsNullOrEmpty(objCommon.objSalesH.mealNo))
                {
                    // This section appears only when the header has a meal number. A template
                    // containing "{" is used as a format string, and one containing ":" is rebuilt
                    // from its label. Any other template text is printed unchanged, without the
                    // number.
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["MEALNO"]);
                    //屏蔽由{0}自定义模板格式的显示（1个重载不能用）
                    if (ticketMapContent["MEALNO"].Content.Contains("{"))
                    {
                        // The template must be a valid format string. For example, "No.{0}" with
                        // meal number "M1" gives "No.M1". A lone "{" that is not a placeholder
                        // makes string.Format throw.
                        tc.Content = string.Format(ticketMapContent["MEALNO"].Content, objCommon.objSalesH.mealNo);
                    }
                    else if (ticketMapContent["MEALNO"].Content.Contains(":"))//有冒号的格式
                    {
                        // Split on ':' always returns at least one element, so arr[0] is the label
                        // before the first colon, or the whole text when there is none.
                        string[] arr = ticketMapContent["MEALNO"].Content.Split(':');
                        if (arr != null && arr.Length != 0)
                        {
                            // Only the text before the first colon is kept. For example, "No:xxx"
                            // prints as "No:" followed by the meal number.
                            tc.Content = arr[0] + ":" + objCommon.objSalesH.mealNo;
                        }
                    }
                    OSDstr += tc.Content;
                    tc.FixedMode = (int)PrintFixedMode.CenterFixed;
                    curTicket.Content.Add(tc);
                }

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SHOPNO"]);
                // The shop number is always filled with "01".
                tc.Content = string.Format(ticketMapContent["SHOPNO"].Content, "01");
                tc.FixedMode = (int)PrintFixedMode.CenterFixed;
                curTicket.Content.Add(tc);

                // The CASHIERNAME template acts only as a switch. When it is enabled the cashier
                // name replaces the code, and its own content is never printed.
                string cahierName = string.Format("{0}", objCommon.objSalesH.CashierCode);
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CASHIERNAME"]);
                if (tc.IsPrint == 1)
                {
                    cahierName = string.Format("{0}", objCommon.objSalesH.CashierName);
                }

                // CASHIERNO supplies the label and a {0} slot for the value chosen above. For
                // example, "Cashier:{0}" with code "007" and the name switch off prints
                // "Cashier:007".
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CASHIERNO"]);
                tc.Content = string.Format(ticketMapContent["CASHIERNO"].Content, cahierName);
                // The cashier entry ends its OSD line. The table, person-count and salesman
                // entries that follow are appended without breaks until the POS id entry.
                OSDstr += tc.Content + "\r\n";
                // The salesman template is checked here only to widen this line. With that
                // neighbour disabled, the cashier line takes the full width.
                if (PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SALESMANNAME"]).IsPrint == 0)
                {
                    tc.WidthPercent = 100; //如果不打印第1个，前面必须为100，否则第二个站位100%,导致第2个不能打印
                }
                tc.FixedMode = (int)PrintFixedMode.CenterFixed;
                curTicket.Content.Add(tc);

                // Table number, table name and person count each add a centred line only when the
                // header holds a value. Their templates are read only inside these blocks, so a
                // missing key matters only for sales that use them.
                if (!string.IsNullOrEmpty(objCommon.objSalesH.tableNo))
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TABLENO"]);
                    tc.Content = string.Format(ticketMapContent["TABLENO"].Content, objCommon.objSalesH.tableNo);
                    OSDstr += tc.Content;
                    tc.FixedMode = (int)PrintFixedMode.CenterFixed;
                    curTicket.Content.Add(tc);
                }
                if (!string.IsNullOrEmpty(objCommon.objSalesH.tableName))
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TABLENAME"]);
                    tc.Content = string.Format(ticketMapContent["TABLENAME"].Content, objCommon.objSalesH.tableName);
                    OSDstr += tc.Content;
                    tc.FixedMode = (int)PrintFixedMode.CenterFixed;
                    curTicket.Content.Add(tc);
                }
                // The test is on the text from personNum.ToString(), so the line is skipped only
                // when that text is empty.
                if (!string.IsNullOrEmpty(objCommon.objSalesH.personNum.ToString()))
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["PERSONNUM"]);
                    tc.Content = string.Format(ticketMapContent["PERSONNUM"].Content, (objCommon.objSalesH.personNum.ToString()));
                    OSDstr += tc.Content;
                    tc.FixedMode = (int)PrintFixedMode.CenterFixed;
                    curTicket.Content.Add(tc);
                }
                if (!string.IsNullOrEmpty(objCommon.objSalesH.SalesmanCode1))
                {
                    // The salesman line mirrors the cashier line. SALESMANNAME is used only for
                    // its print flag, and when that flag is set, SalesmanName1 replaces
                    // SalesmanCode1 in the SALESNO template's slot.
                    string salesmanCode1 = string.Format("{0}", objCommon.objSalesH.SalesmanCode1);
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SALESMANNAME"]);
                    if (tc.IsPrint == 1)
                    {
                        salesmanCode1 = string.Format("{0}", objCommon.objSalesH.SalesmanName1);
                    }
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SALESNO"]);
                    tc.Content = string.Format(ticketMapContent["SALESNO"].Content, salesmanCode1);
                    OSDstr += tc.Content;
                    tc.FixedMode = (int)PrintFixedMode.CenterFixed;
                    curTicket.Content.Add(tc);
                }
                //POS机打印
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["POSID"]);
                // Among the header lines before the detail table, this is the only one whose
                // FixedMode is set to LeftFixed. The others are set to CenterFixed.
                tc.Content = string.Format(ticketMapContent["POSID"].Content, objCommon.objSalesH.POSId);
                OSDstr += tc.Content + "\r\n";
                tc.FixedMode = (int)PrintFixedMode.LeftFixed;
                curTicket.Content.Add(tc);

                //打印小票号//是否单据显示第后4位
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TICKETNO"]);
                if (SysConfig.GetInstance().SysINIData.SalesPrintFour == "1")
                {
                    // This branch needs SalesNo to be at least 4 characters long. Otherwise
                    // Substring throws. For example, "S20240001" prints "0001".
                    tc.Content = string.Format(ticketMapContent["TICKETNO"].Content, objCommon.objSalesH.SalesNo.Substring(objCommon.objSalesH.SalesNo.Length - 4, 4));
                    OSDstr += tc.Content + "\r\n";
                }
                else
                {
                    // Without the four-digit option, the full SalesNo goes into the TICKETNO
                    // template's slot, so any length works here.
                    tc.Content = string.Format(ticketMapContent["TICKETNO"].Content, objCommon.objSalesH.SalesNo);
                    OSDstr += tc.Content + "\r\n";
                }
                tc.FixedMode = (int)PrintFixedMode.CenterFixed;
                curTicket.Content.Add(tc);

                // The return reference and the void reference are checked separately. A header
                // carrying both prints two "原单号" lines, with the return reference first.
                if (!string.IsNullOrEmpty(objCommon.objSalesH.ReturnSalesNo))
                {
                    string basesalesNo = objCommon.objSalesH.ReturnSalesNo;
                    if (!string.IsNullOrEmpty(basesalesNo))
                    {
                        // The TICKETNO template is reused only for its style. The content is
                        // replaced with the original ticket number.
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TICKETNO"]);
                        tc.Content = "原单号:" + basesalesNo;
                        OSDstr += tc.Content + "\r\n";
                        tc.FixedMode = (int)PrintFixedMode.CenterFixed;
                        curTicket.Content.Add(tc);
                    }
                }
                if (!string.IsNullOrEmpty(objCommon.objSalesH.VoidSalesNo))
                {
                    string voidsalesNo = objCommon.objSalesH.VoidSalesNo;
                    if (!string.IsNullOrEmpty(voidsalesNo))
                    {
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TICKETNO"]);
                        tc.Content = "原单号:" + voidsalesNo;
                        OSDstr += tc.Content + "\r\n";
                        tc.FixedMode = (int)PrintFixedMode.CenterFixed;
                        curTicket.Content.Add(tc);
                    }
                }

                //打印流水号
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SERIALNO"]);
                // The serial line is added for every ticket. No condition on the header value is
                // checked before it is formatted into the SERIALNO template.
                tc.Content = string.Format(ticketMapContent["SERIALNO"].Content, objCommon.objSalesH.SerialNum);
                OSDstr += tc.Content + "\r\n";
                tc.FixedMode = (int)PrintFixedMode.CenterFixed;
                curTicket.Content.Add(tc);

                //打印小票开单时间
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CREATEDTIME"]);
                // This is the print-time clock, not the sale time. The sale time is printed later
                // from SALESTIME.
                tc.Content = string.Format(ticketMapContent["CREATEDTIME"].Content, SysConfig.CurrentDateTime.ToString("yyyy-MM-dd HH:mm:ss"));
                OSDstr += tc.Content + "\r\n";
                tc.FixedMode = (int)PrintFixedMode.CenterFixed;
                curTicket.Content.Add(tc);

                //消费机交易流水号
                string strTransId = (objCommon.lstSalesPay != null && objCommon.lstSalesPay.Where(p => p.PayTransId != "" && p.PayTransId != null).ToList() != null &&
                                        objCommon.lstSalesPay.Where(p => p.PayTransId != "" && p.PayTransId != null).ToList().Count > 0 ?
                                        objCommon.lstSalesPay.Where(p => p.PayTransId != "" && p.PayTransId != null).ToList()[0].PayTransId : "");
                // strTransId is the PayTransId of the first payment, in list order, whose id is
                // neither null nor empty. With no payments, or none carrying an id, it is empty
                // and the PAYSERIALNO line is left out.
                if (!string.IsNullOrEmpty(strTransId))
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["PAYSERIALNO"]);
                    tc.Content = string.Format(ticketMapContent["PAYSERIALNO"].Content, strTransId);
                    OSDstr += tc.Content + "\r\n";
                    tc.FixedMode = (int)PrintFixedMode.CenterFixed;
                    curTicket.Content.Add(tc);
                }


                // showverbal is set below exactly when isShowSrcPrice is true. In the detail loop
                // it forces every item name onto its own full-width row, whatever the name's
                // measured width.
                bool showverbal = false;
                bool isShowSrcPrice = false;//是否显示商品原价
                // Either the name-on-its-own-line option or the original-price option switches to
                // the layout where every item name gets its own row.
                if (SysConfig.GetInstance().G_PrintSettingConfig.IsComNameLine || isPrintSrcPrice)// 打印分行名称
                {
                    isShowSrcPrice = true;
                }
                // These are the default column widths in percent for name, price, quantity and
                // amount. They add up to 98. With a unit shown and two or more quantity decimals
                // they become 17/22/37/24, which adds up to 100, so the quantity column can hold
                // values like "1.25kg".
                int[] strTitle = new int[] { 28, 23, 22, 25 };
                if (SysConfig.GetInstance().G_BaseParamConfig.QtyNumber >= 2 && SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit)
                {
                    strTitle[0] = 17;
                    strTitle[1] = 22;
                    strTitle[2] = 37;
                    strTitle[3] = 24;
                }
                // When SalesPrintQtyPrice is "1", the header labels swap. The price column is
                // titled quantity, the quantity column is titled unit price, and the detail rows
                // below follow the same swap.
                bool isPrintQty = true;
                if (SysConfig.GetInstance().SysINIData.SalesPrintQtyPrice == "1")
                {
                    isPrintQty = false;
                }

                // 打印选项
                if (isShowSrcPrice)//是否显示商品原价
                {
                    // In the verbose header every width is a fixed number chosen by NoShowItemName
                    // and DetailLeftPrint, not taken from strTitle. When DetailPrintLoction is
                    // "1", none of the widths or alignments in this header are set, and the
                    // templates' own values apply.
                    showverbal = true;
                    if (isPrintSrcPrice)
                    {
                        // NoShowItemName "1" leaves the name column out of the header. The
                        // original-price title opens the row at 23%, followed by price 23,
                        // quantity 29 and amount 25, which add up to 100.
                        if (SysConfig.GetInstance().SysINIData.NoShowItemName == "1")
                        {
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLESRCPRICE"]);
                            if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction != "1")
                            {
                                tc.WidthPercent = 23;
                                tc.TextAlign = (int)PrintHorizontalAlignment.LeftAlign;
                            }
                            OSDstr += "\t" + tc.Content + "\t"; //OSD
                            curTicket.Content.Add(tc);
                        }
                        else
                        {
                            //商品名称
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLENAME"]);
                            if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction != "1")
                            {
                                // Name and original-price titles take 16% each. With right
                                // alignment the row is 16 + 16 + 22 + 22 + 22 = 98. With left
                                // alignment it is 16 + 16 + 20 + 20 + 20 = 92.
                                tc.WidthPercent = 16;
                                tc.TextAlign = (int)PrintHorizontalAlignment.LeftAlign;
                            }
                            OSDstr += "\t" + tc.Content + "\t"; //OSD
                            curTicket.Content.Add(tc);

                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLESRCPRICE"]);
                            if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction != "1")
                            {
                                tc.WidthPercent = 16;
                                if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                                {
                                    tc.TextAlign = (int)PrintHorizontalAlignment.LeftAlign;
                                }
                                else
                                {
                                    tc.TextAlign = (int)PrintHorizontalAlignment.RightAlign;
                                }
                            }
                            OSDstr += "\t" + tc.Content + "\t"; //OSD
                            curTicket.Content.Add(tc);
                        }
                    }
                    else
                    {
                        // This header is used when only IsComNameLine turned the verbose layout
                        // on. Right-aligned, the columns are name 20, price 20, quantity 29 and
                        // amount 31, a total of 100. Left-aligned, they are 25 each.
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLENAME"]);
                        if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction != "1")
                        {
                            if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                            {
                                tc.WidthPercent = 25;
                            }
                            else
                            {
                                tc.WidthPercent = 20;
                            }
                            tc.TextAlign = (int)PrintHorizontalAlignment.LeftAlign;
                        }
                        OSDstr += "\t" + tc.Content + "\t"; //OSD
                        curTicket.Content.Add(tc);
                    }
                    //商品价格
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMPRICE"]);
                    // The ITEMPRICE template's print flag decides whether the price header is
                    // blanked. The header template's own flag does not.
                    int itemprice = tc.IsPrint;
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEPRICE"]);
                    if (itemprice == 0)
                    {
                        // Blanking the content instead of dropping the cell keeps the quantity and
                        // amount headers in their columns.
                        tc.Content = "  ";
                    }
                    // The NoShowItemName widths apply only together with the original-price
                    // option. This matches the header branch above, which drops the name column
                    // only in that case.
                    if (isPrintSrcPrice && SysConfig.GetInstance().SysINIData.NoShowItemName == "1")
                    {
                        if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction != "1")
                        {
                            tc.WidthPercent = 23;
                            tc.TextAlign = (int)PrintHorizontalAlignment.RightAlign;
                        }
                    }
                    else
                    {
                        if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                        {
                            if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction != "1")
                            {
                                tc.WidthPercent = isPrintSrcPrice ? 20 : 25;
                                tc.TextAlign = (int)PrintHorizontalAlignment.LeftAlign;
                            }
                        }
                        else
                        {
                            if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction != "1")
                            {
                                tc.WidthPercent = isPrintSrcPrice ? 22 : 20;
                                tc.TextAlign = (int)PrintHorizontalAlignment.RightAlign;
                            }
                        }
                    }
                    OSDstr += tc.Content + "\t"; //OSD
                    // With the swap on, the printed cell shows "数量". OSDstr has already received
                    // the template title, so the OSD copy carries both labels one after the other.
                    if (!isPrintQty) //数量
                    {
                        tc.Content = "数量";
                        OSDstr += tc.Content + "\t"; //OSD
                    }
                    curTicket.Content.Add(tc);

                    //商品数量
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEQTY"]);
                    if (isPrintSrcPrice && SysConfig.GetInstance().SysINIData.NoShowItemName == "1")
                    {
                        if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction != "1")
                        {
                            tc.WidthPercent = 29;
                            tc.TextAlign = (int)PrintHorizontalAlignment.RightAlign;
                        }
                    }
                    else
                    {
                        if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                        {
                            if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction != "1")
                            {
                                tc.WidthPercent = isPrintSrcPrice ? 20 : 25;
                                tc.TextAlign = (int)PrintHorizontalAlignment.LeftAlign;
                            }
                        }
                        else
                        {
                            if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction != "1")
                            {
                                tc.WidthPercent = isPrintSrcPrice ? 22 : 29;
                                tc.TextAlign = (int)PrintHorizontalAlignment.RightAlign;
                            }
                        }
                    }
                    OSDstr += tc.Content + "\t"; //OSD
                    // The quantity header is swapped in the same way. The printed cell reads "单价",
                    // and the OSD copy holds both the template title and that label.
                    if (!isPrintQty) //数量
                    {
                        tc.Content = "单价";
                        OSDstr += tc.Content + "\t"; //OSD
                    }
                    curTicket.Content.Add(tc);

                    //商品金额
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMAMT"]);
                    // The ITEMAMT print flag blanks the amount header in the same way.
                    int itemamt = tc.IsPrint;
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEAMT"]);
                    if (itemamt == 0)
                    {
                        tc.Content = "  ";
                    }
                    // The amount header is the last header cell. Its OSD text ends with a tab and
                    // no line break.
                    OSDstr += tc.Content + "\t"; //OSD
                    if (isPrintSrcPrice && SysConfig.GetInstance().SysINIData.NoShowItemName == "1")
                    {
                        if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction != "1")
                        {
                            tc.WidthPercent = 25;
                            tc.TextAlign = (int)PrintHorizontalAlignment.RightAlign;
                        }
                    }
                    else
                    {
                        if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                        {
                            if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction != "1")
                            {
                                tc.WidthPercent = isPrintSrcPrice ? 20 : 25;
                                tc.TextAlign = (int)PrintHorizontalAlignment.LeftAlign;
                            }
                        }
                        else
                        {
                            if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction != "1")
                            {
                                tc.WidthPercent = isPrintSrcPrice ? 22 : 31;
                                tc.TextAlign = (int)PrintHorizontalAlignment.RightAlign;
                            }
                        }
                    }
                    curTicket.Content.Add(tc);
                }
                else
                {
                    //商品名称
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLENAME"]);
                    // In the compact header, the right-aligned widths come from strTitle, the same
                    // array the compact detail rows use, so header and rows share columns.
                    // DetailLeftPrint "1" makes every column 25% instead.
                    OSDstr += tc.Content + "\t"; //OSD
                    if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction != "1")
                    {
                        tc.TextAlign = (int)PrintHorizontalAlignment.LeftAlign;
                        if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                        {
                            tc.WidthPercent = 25;
                        }
                        else
                        {
                            tc.WidthPercent = strTitle[0];
                        }
                    }
                    curTicket.Content.Add(tc);
                    //商品价格
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMPRICE"]);
                    int itemprice = tc.IsPrint;
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEPRICE"]);
                    if (itemprice == 0)
                    {
                        tc.Content = "  ";
                    }
                    if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                    {
                        if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction != "1")
                        {
                            tc.WidthPercent = 25;
                            tc.TextAlign = (int)PrintHorizontalAlignment.LeftAlign;
                        }
                    }
                    else
                    {
                        if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction != "1")
                        {
                            tc.WidthPercent = strTitle[1];
                            tc.TextAlign = (int)PrintHorizontalAlignment.RightAlign;
                        }
                    }
                    OSDstr += tc.Content + "\t"; //OSD
                    if (!isPrintQty) //数量
                    {
                        tc.Content = "数量";
                        OSDstr += tc.Content + "\t"; //OSD
                    }
                    curTicket.Content.Add(tc);

                    //商品数量
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEQTY"]);
                    if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                    {
                        if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction != "1")
                        {
                            tc.WidthPercent = 25;
                            tc.TextAlign = (int)PrintHorizontalAlignment.LeftAlign;
                        }
                    }
                    else
                    {
                        if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction != "1")
                        {
                            tc.WidthPercent = strTitle[2];
                            tc.TextAlign = (int)PrintHorizontalAlignment.RightAlign;
                        }
                    }
                    OSDstr += tc.Content + "\t"; //OSD
                    if (!isPrintQty) //数量
                    {
                        tc.Content = "单价";
                        OSDstr += tc.Content + "\t"; //OSD
                    }
                    curTicket.Content.Add(tc);

                    //商品金额
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMAMT"]);
                    int itemamt = tc.IsPrint;
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEAMT"]);
                    if (itemamt == 0)
                    {
                        tc.Content = "  ";
                    }
                    OSDstr += tc.Content + "\t"; //OSD
                    if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                    {
                        if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction != "1")
                        {
                            tc.WidthPercent = 25;
                            tc.TextAlign = (int)PrintHorizontalAlignment.LeftAlign;
                        }
                    }
                    else
                    {
                        if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction != "1")
                        {
                            tc.WidthPercent = strTitle[3];
                            tc.TextAlign = (int)PrintHorizontalAlignment.RightAlign;
                        }
                    }
                    curTicket.Content.Add(tc);
                }
                //打印小票销售明细分割线
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SSPLIT1"]);
                // The OSD separator begins with a line break because every header cell above ends
                // its OSD text with a tab only.
                OSDstr += "\r\n- - - - - - - - - - - - - - - - - - \r\n";
                curTicket.Content.Add(tc);

                // This builds an "N" format string from the configured number of decimals. For
                // example, 2 turns 1234.5 into "1,234.50". Most call sites then strip the commas.
                string strAmtFormat = string.Format("N{0}", SysConfig.GetInstance().G_PrintSettingConfig.PrintAmountFormat);
                //打印销售明细
                List<SalesDetailMaster> lstSalesDetail = objCommon.lstSalesDetail;
                // With a null detail list the whole detail block is skipped. The ticket then goes
                // from this separator straight to the closing separator.
                if (objCommon.lstSalesDetail != null)
                {
                    // nItemCount numbers only the rows printed in this loop, counting from 1.
                    // Lines filtered out below take no number.
                    int nItemCount = 0;
                    float itemnameWidth = 0;
                    // widthPage is read once from the printable area of the document's default
                    // page settings. It is the base for every wrap test in the loop.
                    float widthPage = pd.DefaultPageSettings.PrintableArea.Width;
                    Font ft;
                    SizeF size;
                    // The form's Graphics object is used only to measure how wide item names are
                    // on the printed page.
                    Graphics g = CreateGraphics();
                    //把销售单的明细按顺序排序
                    lstSalesDetail = objCommon.lstSalesDetail.FindAll(p => string.IsNullOrEmpty(p.relatedType) || string.Compare(p.relatedType, "M", true) == 0).OrderBy(p => p.LineNo).ToList();
                    // Only lines whose relatedType is empty or "M" (any case) become rows, sorted
                    // by LineNo. Lines with another relatedType, such as the "G" child lines
                    // matched in the combo section, are not printed as rows. For example, LineNo
                    // 3, 1, 2 print as rows 1, 2, 3.
                    foreach (SalesDetailMaster objDetail in lstSalesDetail)
                    {
                        //商品名称
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMNAME"]);
                        // ItemCode shows only when PrintItemCode is on. SalesPrintFirstSelfNum "1"
                        // makes it the SelfNum instead of the item code.
                        string ItemCode = "";
                        if (SysConfig.GetInstance().SysINIData.SalesPrintFirstSelfNum == "1")
                        {
                            ItemCode = objDetail.SelfNum;
                        }
                        else
                        {
                            ItemCode = objDetail.ItemCode;
                        }
                        // The row number comes first, then the postfix, then the optional code and
                        // name. For example, row 1 with postfix ".", code "A01" and name "Milk"
                        // gives "1.A01 Milk".
                        if (SysConfig.GetInstance().SysINIData.ItemNameAfterPersonName == "1")
                        {
                            //前面加上行序号
                            tc.Content = SysConfig.GetInstance().G_PrintSettingConfig.PrintItemCode ? string.Format("{0}{3}{1} {2}{4}", ++nItemCount, ItemCode, objDetail.ItemName, SysConfig.GetInstance().G_PrintSettingConfig.PrintSeqPostfix, "(" + objDetail.SalespersonName + ")") : string.Format("{0}{2}{1}{3}", ++nItemCount, objDetail.ItemName, SysConfig.GetInstance().G_PrintSettingConfig.PrintSeqPostfix, "(" + objDetail.SalespersonName + ")");
                        }
                        else
                        {
                            //前面加上行序号
                            tc.Content = SysConfig.GetInstance().G_PrintSettingConfig.PrintItemCode ? string.Format("{0}{3}{1} {2}", ++nItemCount, ItemCode, objDetail.ItemName, SysConfig.GetInstance().G_PrintSettingConfig.PrintSeqPostfix) : string.Format("{0}{2}{1}", ++nItemCount, objDetail.ItemName, SysConfig.GetInstance().G_PrintSettingConfig.PrintSeqPostfix);
                        }

                        // The width test below measures this text, taken before the specification,
                        // code, SPU and salesman suffixes are appended. Those suffixes never force
                        // a wrap.
                        string myContent = tc.Content;
                        //商品名称中包含商品规格
                        if (PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SPECIFICATION"]).IsPrint == 1 && !string.IsNullOrEmpty(objDetail.Specificateion))
                        {
                            // The SPECIFICATION template is used only as a switch. For example,
                            // "1.Milk" with specification "1L" becomes "1.Milk(1L)".
                            tc.Content = tc.Content + "(" + objDetail.Specificateion + ")";
                            OSDstr += tc.Content;
                        }
                        //商品名称中包含商品编码
                        if (PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SELFNUM"]).IsPrint == 1 && !string.IsNullOrEmpty(objDetail.SelfNum))
                        {
                            // The SELFNUM switch appends SelfNum in brackets whatever
                            // SalesPrintFirstSelfNum says, so the number can appear both before
                            // and after the name.
                            tc.Content = tc.Content + "(" + objDetail.SelfNum + ")";
                            OSDstr += tc.Content;
                        }
                        // SPUCODE appends spuCode in the same way. The suffixes are always added
                        // in this fixed order: specification, number, SPU code, salesperson, free
                        // mark.
                        if (PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SPUCODE"]).IsPrint == 1 && !string.IsNullOrEmpty(objDetail.spuCode))
                        {
                            tc.Content = tc.Content + "(" + objDetail.spuCode + ")";
                            OSDstr += tc.Content;
                        }
                        // ITEMSALESMAN is read once for each item and is checked for null before
                        // its flag is used.
                        TicketContent itemSalesMan = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMSALESMAN"]);
                        //商品名称显示导购员信息
                        if (itemSalesMan != null && itemSalesMan.IsPrint == 1 && !string.IsNullOrEmpty(objDetail.SalespersonName))
                        {
                            tc.Content = tc.Content + "(" + objDetail.SalespersonName + ")";
                            OSDstr += tc.Content;
                        }
                        //赠品
                        if (objDetail.IsFree == "1" && !tc.Content.Contains("赠"))
                        {
                            // Free lines get "-(赠)" appended unless the text already holds "赠", so
                            // a name containing that character gets no mark. For example, "2.Milk"
                            // becomes "2.Milk-(赠)".
                            tc.Content = tc.Content + "-" + "(赠)";
                            OSDstr += tc.Content;
                        }

                        tc.FixedMode = (int)PrintFixedMode.NoFixed;
                        // A Font is created for each item from SalesFontType and the ITEMNAME
                        // template's size. It is used only to measure the name.
                        ft = new Font(SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType, tc.FontSize);
                        // Measured with the sales font at the template size. The result is
                        // compared with a share of the printable width.
                        size = g.MeasureString(myContent, ft);
                        itemnameWidth = size.Width;

                        // This uses a non-short-circuit OR, so both sides are evaluated. The name
                        // gets its own full-width row when it is too wide or when the verbose
                        // layout is on. For example, a page 280 wide at 28% gives a 78.4 limit.
                        if ((itemnameWidth > widthPage * tc.WidthPercent / 100) | showverbal)
                        {
                            // When the name takes the whole row, the price, quantity and amount
                            // cells that follow form a second printed row for the item. The cell
                            // given IsLineHead 1 opens that row: the original-price cell, a blank
                            // leading cell, or the price cell, depending on the options.
                            tc.WidthPercent = 100;
                            OSDstr += tc.Content + "\r\n";
                            curTicket.Content.Add(tc);
                            //原价
                            if (isPrintSrcPrice)
                            {
                                if (SysConfig.GetInstance().SysINIData.NoShowItemName == "1")
                                {
                                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMSRCPRICE"]);
                                    // With NoShowItemName the original price keeps the N format's
                                    // group separators. For example, 1234.5 at 2 decimals prints
                                    // "1,234.50".
                                    tc.Content = objDetail.RetailPrice.ToString(strAmtFormat);
                                    OSDstr += "\t" + tc.Content + "\t"; //OSD
                                    if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction != "1")
                                    {
                                        tc.WidthPercent = 23;
                                        tc.TextAlign = (int)PrintHorizontalAlignment.RightAlign;
                                    }
                                    tc.IsLineHead = 1;
                                    tc.FixedMode = (int)PrintFixedMode.NoFixed;
                                    curTicket.Content.Add(tc);
                                }
                                else
                                {
                                    if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                                    {
                                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMNAME"]);
                                        // A blank leading cell indents the numeric columns when
                                        // the detail lines are left-aligned.
                                        tc.Content = " ";
                                        tc.IsLineHead = 1;
                                        tc.FixedMode = (int)PrintFixedMode.NoFixed;
                                        if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction != "1")
                                        {
                                            tc.WidthPercent = 20;
                                            tc.TextAlign = (int)PrintHorizontalAlignment.LeftAlign;
                                        }
                                        curTicket.Content.Add(tc);
                                    }
                                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMSRCPRICE"]);
                                    // PrintWeightFormatting "1" uses the fixed-decimal N format.
                                    // Otherwise "0.###" keeps up to three decimals and drops
                                    // trailing zeros. At 2 decimals, 12.5 prints "12.50" or
                                    // "12.5", and 3.14159 prints "3.14" or "3.142". The same
                                    // choice recurs for prices, quantities and amounts below.
                                    if (SysConfig.GetInstance().SysINIData.PrintWeightFormatting == "1")
                                    {
                                        tc.Content = objDetail.RetailPrice.ToString(strAmtFormat).Replace(",", "");
                                    }
                                    else
                                    {
                                        tc.Content = string.Format("{0:0.###}", objDetail.RetailPrice).Replace(",", "");
                                    }
                                    OSDstr += "\t" + tc.Content + "\t"; //OSD
                                    // When left-aligned, the blank cell added above opens the row,
                                    // so the original price is not the line head. When
                                    // right-aligned, the original price opens the row itself at
                                    // 22%.
                                    if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                                    {
                                        if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction != "1")
                                        {
                                            tc.WidthPercent = 20;
                                            tc.TextAlign = (int)PrintHorizontalAlignment.LeftAlign;
                                        }
                                        tc.IsLineHead = 0;
                                    }
                                    else
                                    {
                                        if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction != "1")
                                        {
                                            tc.WidthPercent = 22;
                                            tc.TextAlign = (int)PrintHorizontalAlignment.RightAlign;
                                        }
                                        tc.IsLineHead = 1;
                                    }
                                    tc.FixedMode = (int)PrintFixedMode.NoFixed;
                                    curTicket.Content.Add(tc);
                                }
                            }
                            else
                            {
                                // Without the original price, left-aligned rows still start with a
                                // 25% blank cell. With price, quantity and amount also at 25, the
                                // row is 100 and the numbers sit under the header's 25% columns.
                                if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                                {
                                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMNAME"]);
                                    tc.Content = " ";
                                    tc.IsLineHead = 1;
                                    tc.FixedMode = (int)PrintFixedMode.NoFixed;
                                    if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction != "1")
                                    {
                                        tc.WidthPercent = 25;
                                        tc.TextAlign = (int)PrintHorizontalAlignment.LeftAlign;
                                    }
                                    curTicket.Content.Add(tc);
                                }
                            }

                            //商品价格
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMPRICE"]);
                            // A weighed item with WeightPrintType "1" shows "--" for the price
                            // whatever the ITEMPRICE switch says. The switch is checked only for
                            // other items.
                            if (objDetail.FlagType == MeasureFlagType.FLAGTYPE_WEIGHT && SysConfig.GetInstance().SysINIData.WeightPrintType == "1")
                            {
                                tc.Content = "--";
                            }
                            else if (tc.IsPrint == 1)
                            {
                                if (objCommon != null && objCommon.objSalesH != null)
                                {
                                    // POS types "AP", "AS" and "AM" print the line's SalesPrice.
                                    // Any other type, or a missing header, prints ShopPrice. The
                                    // amount cell further down uses ShopAmt in every case.
                                    if (objCommon.objSalesH.POSType == "AP" || objCommon.objSalesH.POSType == "AS" ||
                                        objCommon.objSalesH.POSType == "AM")
                                    {
                                        if (SysConfig.GetInstance().SysINIData.PrintWeightFormatting == "1")
                                        {
                                            tc.Content = objDetail.SalesPrice.ToString(strAmtFormat).Replace(",", "");
                                        }
                                        else
                                        {
                                            tc.Content = string.Format("{0:0.###}", objDetail.SalesPrice).Replace(",", "");
                                        }
                                    }
                                    else
                                    {
                                        if (SysConfig.GetInstance().SysINIData.PrintWeightFormatting == "1")
                                        {
                                            tc.Content = objDetail.ShopPrice.ToString(strAmtFormat).Replace(",", "");
                                        }
                                        else
                                        {
                                            tc.Content = string.Format("{0:0.###}", objDetail.ShopPrice).Replace(",", "");
                                        }
                                    }
                                }
                                else
                                {
                                    if (SysConfig.GetInstance().SysINIData.PrintWeightFormatting == "1")
                                    {
                                        tc.Content = objDetail.ShopPrice.ToString(strAmtFormat).Replace(",", "");
                                    }
                                    else
                                    {
                                        tc.Content = string.Format("{0:0.###}", objDetail.ShopPrice).Replace(",", "");
                                    }
                                }
                            }
                            else
                            {
                                // A disabled price is printed as blanks with IsPrint forced to 1.
                                // This keeps the column position so later cells stay aligned.
                                tc.Content = "   ";
                                tc.IsPrint = 1;
                            }

                            OSDstr += tc.Content + "\t"; //OSD
                            // With the swap on, the price cell's content is replaced by the
                            // quantity. The cell in the price position then shows quantity,
                            // matching the swapped header, while OSDstr receives both values.
                            if (!isPrintQty)//只打印价格(不打印数量)
                            {
                                //数量
                                if (objDetail.FlagType == MeasureFlagType.FLAGTYPE_WEIGHT && SysConfig.GetInstance().SysINIData.WeightPrintType == "1")
                                {
                                    tc.Content = "--" + (SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit ? objDetail.UnitName : "");
                                }
                                else
                                {
                                    // This quantity keeps the N format's group separators. For
                                    // example, 1234 at QtyNumber 2 with unit "kg" prints
                                    // "1,234.00kg".
                                    tc.Content = objDetail.SalesQty.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber) + (SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit ? objDetail.UnitName : "");
                                }

                                OSDstr += tc.Content + "\t"; //OSD
                            }

                            // The widths here cover only the numeric row, since the name has its
                            // own line. Right-aligned with the original price, the row is 22 + 22
                            // + 31 + 25 = 100. With NoShowItemName it is 23 + 23 + 31 + 23 = 100.
                            if (isPrintSrcPrice)
                            {
                                if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction != "1")
                                {
                                    if (SysConfig.GetInstance().SysINIData.NoShowItemName == "1")
                                    {
                                        tc.WidthPercent = 23;
                                    }
                                    else
                                    {
                                        tc.WidthPercent = 22;
                                    }
                                }
                            }
                            else
                            {
                                if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction != "1")
                                {
                                    if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                                    {
                                        tc.WidthPercent = 25;
                                    }
                                    else if (showverbal)
                                    {
                                        tc.WidthPercent = 33;
                                    }
                                    else
                                    {
                                        // A name too wide for its column, without the verbose
                                        // layout, gives 40 here, and 40 + 29 + 31 = 100 fills the
                                        // numeric row. The verbose layout gives 33 + 35 + 30 = 98
                                        // for short quantities and 33 + 37 + 30 = 100 for long
                                        // ones.
                                        tc.WidthPercent = 40;
                                    }
                                }
                            }
                            if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                            {
                                // When left-aligned with NoShowItemName, the price cell is
                                // right-aligned, and its IsLineHead is left as the template sets
                                // it.
                                if (SysConfig.GetInstance().SysINIData.NoShowItemName == "1")
                                {
                                    if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction != "1")
                                    {
                                        tc.TextAlign = (int)PrintHorizontalAlignment.RightAlign;
                                    }
                                }
                                else
                                {
                                    tc.IsLineHead = 0;
                                    if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction != "1")
                                    {
                                        tc.TextAlign = (int)PrintHorizontalAlignment.LeftAlign;
                                    }
                                }
                            }
                            else
                            {
                                // With right alignment, the price starts the numeric row unless an
                                // original-price cell already did.
                                tc.IsLineHead = isPrintSrcPrice ? 0 : 1;
                                tc.TextAlign = (int)PrintHorizontalAlignment.RightAlign;
                            }
                            tc.FixedMode = (int)PrintFixedMode.NoFixed;
                            curTicket.Content.Add(tc);
                            //数量
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMQTY"]);
                            if (objDetail.FlagType == MeasureFlagType.FLAGTYPE_WEIGHT && SysConfig.GetInstance().SysINIData.WeightPrintType == "1")
                            {
                                tc.Content = "--" + (SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit ? objDetail.UnitName : "");
                            }
                            else
                            {
                                if (SysConfig.GetInstance().SysINIData.PrintWeightFormatting == "1")
                                {
                                    tc.Content = objDetail.SalesQty.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber).Replace(",", "") + (SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit ? objDetail.UnitName : "");
                                }
                                else
                                {
                                    tc.Content = string.Format("{0:0.###}", objDetail.SalesQty).Replace(",", "") + (SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit ? objDetail.UnitName : "");
                                }
                            }
                            OSDstr += tc.Content + "\t"; //OSD

                            // With the swap on, the quantity cell shows ShopPrice in N format, so
                            // the quantity position carries the unit price, matching the swapped
                            // header.
                            if (!isPrintQty)//只打印价格(不打印数量)
                            {
                                //打印商品原价
                                if (objDetail.FlagType == MeasureFlagType.FLAGTYPE_WEIGHT && SysConfig.GetInstance().SysINIData.WeightPrintType == "1")
                                {
                                    tc.Content = "--";
                                }
                                else
                                {
                                    tc.Content = objDetail.ShopPrice.ToString(strAmtFormat);
                                }
                                OSDstr += tc.Content + "\t"; //OSD
                            }

                            if (isPrintSrcPrice)
                            {
                                if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction != "1")
                                {
                                    if (SysConfig.GetInstance().SysINIData.NoShowItemName == "1")
                                    {
                                        tc.WidthPercent = 31;
                                    }
                                    else
                                    {
                                        tc.WidthPercent = 31;
                                    }
                                    tc.TextAlign = (int)PrintHorizontalAlignment.RightAlign;

                                }
                            }
                            else
                            {
                                if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                                {
                                    if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction != "1")
                                    {
                                        tc.WidthPercent = 25;
                                        tc.TextAlign = (int)PrintHorizontalAlignment.LeftAlign;
                                    }
                                }
                                else
                                {
                                    if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction != "1")
                                    {
                                        if (showverbal)
                                        {
                                            // Quantity text of 8 or more characters, such as a
                                            // weight with a unit, gets a slightly wider column.
                                            if (tc.Content.Length >= 8)
                                            {
                                                tc.WidthPercent = 37;
                                            }
                                            else
                                            {
                                                tc.WidthPercent = 35;
                                            }
                                        }
                                        else
                                        {
                                            tc.WidthPercent = 29;
                                        }
                                        tc.TextAlign = (int)PrintHorizontalAlignment.RightAlign;
                                    }
                                }
                            }
                            tc.FixedMode = (int)PrintFixedMode.NoFixed;
                            curTicket.Content.Add(tc);

                            //金额
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMAMT"]);
                            // The amount is ShopAmt passed through DataParse.GetDecimal in the N
                            // branch, and ShopAmt formatted directly with "0.###" otherwise. Group
                            // separators are removed in both branches.
                            if (tc.IsPrint == 1)
                            {
                                if (SysConfig.GetInstance().SysINIData.PrintWeightFormatting == "1")
                                {
                                    tc.Content = DataParse.GetDecimal(objDetail.ShopAmt).ToString(strAmtFormat).Replace(",", "");
                                }
                                else
                                {
                                    tc.Content = string.Format("{0:0.###}", objDetail.ShopAmt).Replace(",", "");
                                }
                            }
                            else
                            {
                                tc.Content = "   ";
                                tc.IsPrint = 1;
                            }
                            // The amount cell ends the row. The OSD text gets its line break here.
                            OSDstr += tc.Content + "\t" + "\r\n"; //OSD
                            // With the original price, the amount takes 23 under NoShowItemName
                            // and 25 otherwise. Without it, right-aligned amounts take 30 in the
                            // verbose layout and 31 after a width-based split, and left-aligned
                            // amounts take 25.
                            if (isPrintSrcPrice)
                            {
                                if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction != "1")
                                {
                                    if (SysConfig.GetInstance().SysINIData.NoShowItemName == "1")
                                    {
                                        tc.WidthPercent = 23;
                                    }
                                    else
                                    {
                                        tc.WidthPercent = 25;
                                    }
                                    tc.TextAlign = (int)PrintHorizontalAlignment.RightAlign;
                                }
                            }
                            else
                            {
                                if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                                {
                                    if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction != "1")
                                    {
                                        tc.WidthPercent = 25;
                                        tc.TextAlign = (int)PrintHorizontalAlignment.LeftAlign;
                                    }
                                }
                                else
                                {
                                    if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction != "1")
                                    {
                                        if (showverbal)
                                        {
                                            tc.WidthPercent = 30;
                                        }
                                        else
                                        {
                                            tc.WidthPercent = 31;
                                        }
                                        tc.TextAlign = (int)PrintHorizontalAlignment.RightAlign;
                                    }
                                }
                            }
                            tc.FixedMode = (int)PrintFixedMode.NoFixed;
                            curTicket.Content.Add(tc);
                            //判断商品是否有备注信息，如果有，需要打印出来 针对商品行的Define5备注打印 
                            if (!string.IsNullOrEmpty(objDetail.Define5))
                            {
                                // The remark is split on ';', and the part after the first ':' of
                                // each piece is kept. For example, "a:x;b:y" prints as "x,y", and
                                // "z" prints as "z".
                                string strRemark = objDetail.Define5 == null ? "" : objDetail.Define5;
                                string returnReaSon = string.Empty;
                                // Trim removes spaces only at the ends of the whole remark. Spaces
                                // inside the pieces are kept.
                                string[] arrSaleRemark = strRemark.Trim().Split(';');
                                foreach (string reaSon in arrSaleRemark)
                                {
                                    if (!string.IsNullOrEmpty(reaSon))
                                    {
                                        //D2368768Z2-2:2;1007:10809;1011:10833%1.620%
                                        string[] arrRea1 = reaSon.Split(':');
                                        // A piece with several colons keeps only its second part,
                                        // so "a:b:c" gives "b". A piece without a colon is kept
                                        // whole.
                                        if (arrRea1.Length >= 2)
                                        {
                                            returnReaSon += "," + arrRea1[1];
                                        }
                                        else
                                        {
                                            returnReaSon += "," + arrRea1[0];
                                        }
                                    }
                                }
                                // If no piece produced text, the raw remark is printed instead.
                                if (string.IsNullOrEmpty(returnReaSon))
                                {
                                    // This happens when every piece is empty, such as ";;", which
                                    // then prints as written.
                                    returnReaSon = strRemark;
                                }
                                else
                                {
                                    // Trimming commas removes the comma added before the first
                                    // piece and any left by empty values. For example, "a:;b:y"
                                    // builds ",,y" and prints "y".
                                    returnReaSon = returnReaSon.Trim(',');
                                }

                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["REMARK"]);
                                TicketContent itemName = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMNAME"]);
                                // The remark uses the item-name font size so it matches the item
                                // row above it.
                                tc.FontSize = itemName.FontSize;
                                tc.Content = "  " + returnReaSon.Trim(',');
                                OSDstr += tc.Content + "\t"; //OSD
                                tc.FixedMode = (int)PrintFixedMode.NoFixed;
                                tc.IsPrint = 1;//备注
                                // The remark always takes its own full-width row. IsPrint is
                                // forced on, so it prints even when the REMARK template is
                                // switched off.
                                tc.WidthPercent = 100;
                                curTicket.Content.Add(tc);
                            }
                            else if (!string.IsNullOrEmpty(objDetail.Define3))// 打印表头标准备注
                            {
                                // Define3 prints only when Define5 is empty. Unlike the Define5
                                // remark, it keeps the REMARK template's own font size.
                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["REMARK"]);
                                tc.Content = "  " + objDetail.Define3;
                                OSDstr += tc.Content + "\t"; //OSD
                                tc.WidthPercent = 100;
                                tc.FixedMode = (int)PrintFixedMode.NoFixed;
                                tc.IsPrint = 1;//备注
                                curTicket.Content.Add(tc);
                            }
                        }
                        else
                        {
                            // This branch runs when the name fit the ITEMNAME template's width and
                            // the verbose layout is off. The test here uses strTitle[0] instead,
                            // so a name can still move to its own row when strTitle[0] is narrower
                            // than the template width.
                            int shopnamewidth = strTitle[0];
                            int itempricewidth = strTitle[1];
                            int itemqutywidth = strTitle[2];
                            int itemamtwidth = strTitle[3];
                            bool tempsplit = false;
                            // In this branch the wrap test uses the current name column width. The
                            // original-price option also forces the name onto its own row.
                            if (itemnameWidth > widthPage * shopnamewidth / 100 || isPrintSrcPrice)
                            {
                                tc.WidthPercent = 100;
                                tempsplit = true;
                            }
                            else
                            {
                                tc.WidthPercent = shopnamewidth;
                                tempsplit = false;
                            }
                            // OSDstr ends the name with a line break whether or not the printed
                            // name shares its row with the numbers.
                            OSDstr += tc.Content + "\r\n"; //OSD
                            curTicket.Content.Add(tc);

                            //商品原价
                            if (isPrintSrcPrice)
                            {
                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMSRCPRICE"]);
                                if (SysConfig.GetInstance().SysINIData.PrintWeightFormatting == "1")
                                {
                                    tc.Content = objDetail.RetailPrice.ToString(strAmtFormat).Replace(",", "");
                                }
                                else
                                {
                                    tc.Content = string.Format("{0:0.###}", objDetail.SalesPrice).Replace(",", "");
                                }
                                OSDstr += "\t" + tc.Content + "\t"; //OSD
                                if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction != "1")
                                {
                                    tc.WidthPercent = shopnamewidth;
                                }
                                tc.FixedMode = (int)PrintFixedMode.NoFixed;
                                curTicket.Content.Add(tc);
                            }

                            // Left-aligned rows start with a 25% blank cell here too, which places
                            // the numbers under the header's 25% columns.
                            if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                            {
                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMNAME"]);
                                tc.Content = " ";
                                tc.IsLineHead = 1;
                                tc.FixedMode = (int)PrintFixedMode.NoFixed;
                                if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction != "1")
                                {
                                    tc.WidthPercent = 25;
                                    tc.TextAlign = (int)PrintHorizontalAlignment.LeftAlign;
                                }
                                curTicket.Content.Add(tc);
                            }
                            //商品价格
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMPRICE"]);
                            // The price follows the same rules as in the split-row layout: "--"
                            // for weighed items, SalesPrice for the three POS types, ShopPrice
                            // otherwise, and blanks when the price switch is off.
                            if (objDetail.FlagType == MeasureFlagType.FLAGTYPE_WEIGHT && SysConfig.GetInstance().SysINIData.WeightPrintType == "1")
                            {
                                tc.Content = "--";
                            }
                            else if (tc.IsPrint == 1)
                            {
                                if (objCommon != null && objCommon.objSalesH != null)
                                {
                                    if (objCommon.objSalesH.POSType == "AP" || objCommon.objSalesH.POSType == "AS" ||
                                        objCommon.objSalesH.POSType == "AM")
                                    {
                                        if (SysConfig.GetInstance().SysINIData.PrintWeightFormatting == "1")
                                        {
                                            tc.Content = objDetail.SalesPrice.ToString(strAmtFormat).Replace(",", "");
                                        }
                                        else
                                        {
                                            tc.Content = string.Format("{0:0.###}", objDetail.SalesPrice).Replace(",", "");
                                        }
                                    }
                                    else
                                    {
                                        if (SysConfig.GetInstance().SysINIData.PrintWeightFormatting == "1")
                                        {
                                            tc.Content = objDetail.ShopPrice.ToString(strAmtFormat).Replace(",", "");
                                        }
                                        else
                                        {
                                            tc.Content = string.Format("{0:0.###}", objDetail.ShopPrice).Replace(",", "");
                                        }
                                    }
                                }
                                else
                                {
                                    if (SysConfig.GetInstance().SysINIData.PrintWeightFormatting == "1")
                                    {
                                        tc.Content = objDetail.ShopPrice.ToString(strAmtFormat).Replace(",", "");
                                    }
                                    else
                                    {
                                        tc.Content = string.Format("{0:0.###}", objDetail.ShopPrice).Replace(",", "");
                                    }
                                }
                            }
                            else
                            {
                                tc.Content = "   ";
                                tc.IsPrint = 1;
                            }
                            OSDstr += tc.Content + "\t"; //OSD
                            if (!isPrintQty)//只打印价格(不打印数量)
                            {
                                //数量
                                if (objDetail.FlagType == MeasureFlagType.FLAGTYPE_WEIGHT && SysConfig.GetInstance().SysINIData.WeightPrintType == "1")
                                {
                                    tc.Content = "--" + (SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit ? objDetail.UnitName : "");
                                }
                                else
                                {
                                    // In this layout the swapped-in quantity has its group
                                    // separators removed before the unit is appended.
                                    tc.Content = objDetail.SalesQty.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber).Replace(",", "") + (SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit ? objDetail.UnitName : "");
                                }
                                OSDstr += tc.Content + "\t"; //OSD
                            }
                            if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                            {
                                if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction != "1")
                                {
                                    tc.WidthPercent = 25;
                                    tc.TextAlign = (int)PrintHorizontalAlignment.LeftAlign;
                                }
                            }
                            else
                            {
                                if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction != "1")
                                {
                                    // When the name took its own row, the price cell absorbs the
                                    // name column's width as well. For example, 28 + 23 = 51,
                                    // which keeps the three numeric cells right-aligned.
                                    tc.WidthPercent = tempsplit ? shopnamewidth + itempricewidth : itempricewidth;
                                }
                            }
                            tc.FixedMode = (int)PrintFixedMode.NoFixed;
                            curTicket.Content.Add(tc);

                            //数量
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMQTY"]);
                            // Here the N-format quantity keeps its group separators, while the
                            // "0.###" branch strips them.
                            if (objDetail.FlagType == MeasureFlagType.FLAGTYPE_WEIGHT && SysConfig.GetInstance().SysINIData.WeightPrintType == "1")
                            {
                                tc.Content = "--" + (SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit ? objDetail.UnitName : "");
                            }
                            else if (SysConfig.GetInstance().SysINIData.PrintWeightFormatting == "1")
                            {
                                tc.Content = objDetail.SalesQty.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber) + (SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit ? objDetail.UnitName : "");
                            }
                            else
                            {
                                tc.Content = string.Format("{0:0.###}", objDetail.SalesQty).Replace(",", "") + (SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit ? objDetail.UnitName : "");
                            }
                            OSDstr += tc.Content + "\t"; //OSD
                            if (!isPrintQty)//只打印价格(不打印数量)
                            {
                                //打印商品原价
                                if (objDetail.FlagType == MeasureFlagType.FLAGTYPE_WEIGHT && SysConfig.GetInstance().SysINIData.WeightPrintType == "1")
                                {
                                    tc.Content = "--";
                                }
                                else
                                {
                                    tc.Content = objDetail.ShopPrice.ToString(strAmtFormat);
                                }
                                OSDstr += tc.Content + "\t"; //OSD
                            }

                            if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                            {
                                if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction != "1")
                                {
                                    tc.WidthPercent = 25;
                                    tc.TextAlign = (int)PrintHorizontalAlignment.LeftAlign;
                                }
                            }
                            else
                            {
                                if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction != "1")
                                {
                                    // The right-aligned quantity width is strTitle[2]. Its
                                    // alignment is left as the ITEMQTY template sets it.
                                    tc.WidthPercent = itemqutywidth;
                                }
                            }

                            tc.FixedMode = (int)PrintFixedMode.NoFixed;
                            curTicket.Content.Add(tc);


                            //金额
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMAMT"]);
                            if (tc.IsPrint == 1)
                            {
                                if (SysConfig.GetInstance().SysINIData.PrintWeightFormatting == "1")
                                {
                                    tc.Content = DataParse.GetDecimal(objDetail.ShopAmt).ToString(strAmtFormat).Replace(",", "");
                                }
                                else
                                {
                                    tc.Content = string.Format("{0:0.###}", objDetail.ShopAmt).Replace(",", "");
                                }
                            }
                            else
                            {
                                tc.Content = "   ";
                                tc.IsPrint = 1;
                            }
                            OSDstr += tc.Content + "\t" + "\r\n"; //OSD
                            if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                            {
                                if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction != "1")
                                {
                                    tc.WidthPercent = 25;
                                    tc.TextAlign = (int)PrintHorizontalAlignment.LeftAlign;
                                }
                            }
                            else
                            {
                                if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction != "1")
                                {
                                    // The amount cell closes the row, with strTitle[3] as its
                                    // width and right alignment.
                                    tc.WidthPercent = itemamtwidth;
                                    tc.TextAlign = (int)PrintHorizontalAlignment.RightAlign;
                                }
                            }
                            tc.FixedMode = (int)PrintFixedMode.NoFixed;
                            curTicket.Content.Add(tc);
                            //判断商品是否有备注信息，如果有，需要打印出来
                            if (!string.IsNullOrEmpty(objDetail.Define5))
                            {
                                // The remark is handled exactly as in the split-row layout: each
                                // piece split on ';' keeps its value after ':', and the values are
                                // joined with commas.
                                string strRemark = objDetail.Define5 == null ? "" : objDetail.Define5;
                                string returnReaSon = string.Empty;
                                string[] arrSaleRemark = strRemark.Trim().Split(';');
                                foreach (string reaSon in arrSaleRemark)
                                {
                                    if (!string.IsNullOrEmpty(reaSon))
                                    {
                                        //D2368768Z2-2:2;1007:10809;1011:10833%1.620%
                                        string[] arrRea1 = reaSon.Split(':');
                                        if (arrRea1.Length >= 2)
                                        {
                                            returnReaSon += "," + arrRea1[1];
                                        }
                                        else
                                        {
                                            returnReaSon += "," + arrRea1[0];
                                        }
                                    }
                                }
                                if (string.IsNullOrEmpty(returnReaSon))
                                {
                                    returnReaSon = strRemark;
                                }
                                else
                                {
                                    returnReaSon = returnReaSon.Trim(',');
                                }

                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["REMARK"]);
                                TicketContent itemName = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMNAME"]);
                                tc.FontSize = itemName.FontSize;
                                tc.Content = "  " + returnReaSon.Trim(',');
                                OSDstr += tc.Content + "\t"; //OSD
                                tc.FixedMode = (int)PrintFixedMode.NoFixed;
                                tc.IsPrint = 1;//备注
                                tc.WidthPercent = 100;
                                curTicket.Content.Add(tc);
                            }
                            else if (!string.IsNullOrEmpty(objDetail.Define3))// 打印表头标准备注
                            {
                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["REMARK"]);
                                tc.Content = "  " + objDetail.Define3;
                                OSDstr += tc.Content + "\t"; //OSD
                                tc.WidthPercent = 100;
                                tc.FixedMode = (int)PrintFixedMode.NoFixed;
                                tc.IsPrint = 1;//备注
                                curTicket.Content.Add(tc);
                            }
                        }



                        //销售单折扣率
                        if (PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["DISCOUNTRATE"]).IsPrint == 1)
                        {
                            // The discount line follows the item's row and remark. It is added
                            // once for each item whose shop price differs from its retail price.
                            if (objDetail.ShopPrice != objDetail.RetailPrice)    //打印出数据
                            {
                                decimal rate = 0;
                                // The rate is the shop price as a percentage of the retail price.
                                // For example, 8 against 10 gives 80. A zero retail price gives 0,
                                // which is then skipped.
                                rate = objDetail.RetailPrice == 0 ? 0 : (objDetail.ShopPrice / objDetail.RetailPrice * 100);
                                // Only real reductions print: strictly between 0 and 100. A price
                                // above retail is not shown.
                                if (rate > 0 && rate < 100)
                                {
                                    // The rate goes through DataParse.GetDecimal with 0 as its
                                    // second argument, and the per-item discount with 2. For
                                    // example, a shop price of 8 and a retail price of 10 give a
                                    // rate of 80 on this line.
                                    string discountLine = string.Format(" 折扣率:{0}% 折扣金额:{1}"
                                        , DataParse.GetDecimal(rate, 0)
                                        , DataParse.GetDecimal(objDetail.SingleTTLDiscAmt, 2));
                                    // ITEMNAME supplies the style, so the line matches the item
                                    // text. The line takes the whole width.
                                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMNAME"]);
                                    tc.WidthPercent = 100;
                                    tc.Content = discountLine;
                                    OSDstr += tc.Content;
                                    tc.FixedMode = (int)PrintFixedMode.NoFixed;
                                    curTicket.Content.Add(tc);
                                }
                            }
                        }

                        //组合商品打印

                        TicketContent itemprintg = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["GITEM"]);
                        // GITEM switches combo listing on. A "G" item lists child sale lines under
                        // trade type HZCQ, and looks up the item under other trade types. A
                        // non-"G" item gets extra lines only under CDYXAP, through
                        // LoadDicItemByDrive.
                        if (itemprintg != null && itemprintg.IsPrint == 1)
                        {
                            if (objDetail.ItemType == "G")
                            {
                                if (SysConfig.GetInstance().TradeType == TradeTypeEnum.HZCQ)
                                {
                                    // Child lines of a combo are matched by the same parentSpuId,
                                    // relatedType "G" and mPid equal to this line's id. When none
                                    // are found, the list falls back to LstComboSales.
                                    List<SalesDetailMaster> lstDetail = objCommon.lstSalesDetail.FindAll(p => !string.IsNullOrEmpty(p.parentSpuId)
                                        && p.parentSpuId.Equals(objDetail.parentSpuId) && !string.IsNullOrEmpty(p.relatedType)
                                        && p.relatedType.Equals("G") && !string.IsNullOrEmpty(p.mPid)
                                        && p.mPid.Equals(objDetail.id));
                                    if (lstDetail == null || lstDetail.Count <= 0)
                                    {
                                        if (objDetail.LstComboSales != null && objDetail.LstComboSales.Count > 0)
                                        {
                                            if (lstDetail == null)
                                            {
                                                lstDetail = new List<SalesDetailMaster>();
                                            }
                                            lstDetail = objDetail.LstComboSales;
                                        }
                                    }
                                    // FindAll never returns null. When both sources are empty,
                                    // this loop runs over the empty matched list and adds nothing.
                                    foreach (SalesDetailMaster itemDeatail in lstDetail)
                                    {
                                        // Each child row pairs an indented name cell, such as "
                                        // |_Cola ", with a quantity cell such as "2kg". The name
                                        // cell spans the first three strTitle columns, 28 + 23 +
                                        // 22 = 73 by default, and the quantity takes strTitle[3].
                                        string strMasterItemName = string.Format("  |_{0} ", itemDeatail.ItemName);
                                        string strMasterItemQty = string.Format("{0}{1}", string.Format("{0:0.###}", itemDeatail.SalesQty), itemDeatail.UnitName);
                                        // REMARK and SALESNO supply only their styles. IsPrint is
                                        // forced to 1, so both cells print even when those
                                        // templates are off.
                                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["REMARK"]);
                                        tc.Content = strMasterItemName;
                                        OSDstr += tc.Content;
                                        tc.IsPrint = 1;
                                        tc.TextAlign = 0;
                                        tc.FixedMode = (int)PrintFixedMode.NoFixed;
                                        tc.WidthPercent = strTitle[0] + strTitle[1] + strTitle[2];
                                        curTicket.Content.Add(tc);

                                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SALESNO"]);
                                        tc.Content = strMasterItemQty;
                                        OSDstr += tc.Content;
                                        tc.IsPrint = 1;
                                        tc.TextAlign = (int)PrintHorizontalAlignment.RightAlign;
                                        tc.FixedMode = (int)PrintFixedMode.NoFixed;
                                        tc.WidthPercent = strTitle[3];
                                        curTicket.Content.Add(tc);
                                    }
                                }
                                else
                                {
                                    if (SysConfig.GetInstance().TradeType != TradeTypeEnum.HZCQ)
                                    {
                                        //查看商品是否是组合商品
                                        ItemMaster itemInfo = ItemBLL.getInstance().GetModel(objDetail.ItemId);
                                        // Items with IsMultiPackage 1 print no component list
                                        // here. Under CDYXAP, LoadDicItemByDrive is called for
                                        // them instead.
                                        if (itemInfo != null && itemInfo.IsMultiPackage == 1)
                                        {
                                            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.CDYXAP)
                                            {
                                                LoadDicItemByDrive(objCommon, ticketMapContent, curTicket, tc, strTitle, objDetail);
                                            }
                                        }
                                        else
                                        {
                                            // strAmtFormat2 formats component quantities with
                                            // QtyNumber decimals and group separators. For
                                            // example, "N2" prints 6 as "6.00".
                                            string strAmtFormat2 = string.Format("N{0}", SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                                            // Components come from ItemCommealBLL for this item's
                                            // id. Each component adds one name cell and one
                                            // quantity cell, and an empty list adds nothing.
                                            foreach (ItemCommealMaster itemCommealDetail in ItemCommealBLL.GetInstance().ItemCommeal(objDetail.ItemId))
                                            {
                                                string strMasterItemName = string.Format("  |_{0} ", itemCommealDetail.ItemName);
                                                // Each component quantity is multiplied by the sold
                                                // quantity of the set. For example, 2 per set × 3
                                                // sets = 6.
                                                string strMasterItemQty = string.Format("{0}{1}", (itemCommealDetail.ItemQty * objDetail.SalesQty).ToString(strAmtFormat2), itemCommealDetail.UnitName);
                                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["REMARK"]);
                                                tc.Content = strMasterItemName;
                                                tc.IsPrint = 1;
                                                tc.TextAlign = 0;
                                                tc.FixedMode = (int)PrintFixedMode.NoFixed;
                                                // Five percent of width moves from the name to the
                                                // quantity cell so larger quantities fit. The total
                                                // stays the same as the header columns.
                                                tc.WidthPercent = strTitle[0] + strTitle[1] + strTitle[2] - 5;
                                                curTicket.Content.Add(tc);

                                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SALESNO"]);
                                                tc.Content = strMasterItemQty;
                                                tc.IsPrint = 1;
                                                tc.TextAlign = (int)PrintHorizontalAlignment.RightAlign;
                                                tc.FixedMode = (int)PrintFixedMode.NoFixed;
                                                tc.WidthPercent = strTitle[3] + 5;
                                                curTicket.Content.Add(tc);
                                            }
                                            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.CDYXAP)
                                            {
                                                // Under CDYXAP the drive lookup runs after the
                                                // component lines. It receives the ticket, strTitle
                                                // and this detail line.
                                                LoadDicItemByDrive(objCommon, ticketMapContent, curTicket, tc, strTitle, objDetail);
                                            }
                                        }
                                    }
                                }
                            }
                            else if (SysConfig.GetInstance().TradeType == TradeTypeEnum.CDYXAP)
                            {
                                // Non-"G" items reach LoadDicItemByDrive only under CDYXAP, and
                                // only while GITEM is switched on.
                                LoadDicItemByDrive(objCommon, ticketMapContent, curTicket, tc, strTitle, objDetail);
                            }
                        }
                    }
                }
                //打印小票销售商品明细分割线
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SSPLIT2"]);
                // This closing separator is added even when no detail lines were printed.
                OSDstr += "- - - - - - - - - - - - - - - - - - \r\n";
                curTicket.Content.Add(tc);

                // Totals, member details and the sale time need the header. Without one, the
                // ticket goes straight on to the payment lines.
                if (objCommon.objSalesH != null)
                {
                    //打印明细头尾部每项列头  

                    PrintTemplateMaster objTmpSD = ticketMapContent["TOTALTITLE"];
                    // This rewrites the shared template object itself. The total label stays "小计"
                    // for later tickets too.
                    if (objTmpSD.Content.Contains("合计"))
                    {
                        objTmpSD.Content = objTmpSD.Content.Replace("合计", "小计");
                    }
                    // The label is built from the rewritten template, so it reads "小计" even on the
                    // first print.
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(objTmpSD);
                    if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction != "1")
                    {
                        // The total label takes 20%, and qtywidth below is worked out from this
                        // same 20.
                        tc.WidthPercent = 20;
                    }
                    OSDstr += tc.Content + "\t\t\t"; //OSD
                    curTicket.Content.Add(tc);
                    int qtywidth = 0;
                    int amtwidth = 0;
                    // amtwidth follows the amount column of the detail rows. In the verbose layout
                    // it is 25 with the original price and 31 without. Otherwise it is
                    // strTitle[3]. For example, 31 leaves a quantity width of 49.
                    if (showverbal)
                    {
                        if (isPrintSrcPrice)
                        {
                            amtwidth = 25;
                        }
                        else
                        {
                            amtwidth = 31;
                        }
                    }
                    else
                    {
                        amtwidth = strTitle[3];
                    }

                    // The total quantity fills the space left after the 20% label and the amount.
                    // For example, an amount width of 25 gives 55.
                    qtywidth = 100 - amtwidth - 20;

                    // Large fonts switch to fixed 30/35/35 widths.
                    if (tc.FontSize > 9)
                    {
                        // tc still holds the TOTALTITLE cell added above. This widens the label
                        // that is already in the ticket, and the font size tested is that label's.
                        // The label then takes 30, and quantity and amount take 35 each.
                        tc.WidthPercent = 30;
                        amtwidth = 35;
                        qtywidth = 35;
                    }
                    //总数量
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TOTALQTY"]);
                    // The N branch keeps group separators in the total quantity. For example, 1234
                    // at QtyNumber 2 prints "1,234.00".
                    if (SysConfig.GetInstance().SysINIData.PrintWeightFormatting == "1")
                    {
                        tc.Content = objCommon.objSalesH.SalesQty.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                    }
                    else
                    {
                        tc.Content = string.Format("{0:0.###}", objCommon.objSalesH.SalesQty);
                    }
                    OSDstr += tc.Content + "\t"; //OSD
                    if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction != "1")
                    {
                        tc.WidthPercent = qtywidth;
                        tc.TextAlign = (int)PrintHorizontalAlignment.RightAlign;
                    }
                    else
                    {
                        // With DetailPrintLoction "1", the total-quantity cell is 13 narrower. For
                        // example, 55 becomes 42.
                        tc.WidthPercent = qtywidth - 13;
                        tc.TextAlign = (int)PrintHorizontalAlignment.RightAlign;
                    }
                    tc.FixedMode = (int)PrintFixedMode.LeftFixed;
                    curTicket.Content.Add(tc);
                    //总额
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TOTALAMT"]);
                    if (SysConfig.GetInstance().SysINIData.PrintWeightFormatting == "1")
                    {
                        // This total sums every detail line, including combo children. The HZCQ
                        // branch below sums only the filtered main lines.
                        tc.Content = objCommon.lstSalesDetail.Sum(p => DataParse.GetDecimal(p.ShopAmt)).ToString(strAmtFormat).Replace(",", "");
                    }
                    else
                    {
                        tc.Content = string.Format("{0:0.###}", objCommon.lstSalesDetail.Sum(p => DataParse.GetDecimal(p.ShopAmt))).Replace(",", "");
                    }
                    if (SysConfig.GetInstance().TradeType == TradeTypeEnum.HZCQ)
                    {
                        if (SysConfig.GetInstance().SysINIData.PrintWeightFormatting == "1")
                        {
                            tc.Content = lstSalesDetail.Sum(p => DataParse.GetDecimal(p.ShopAmt)).ToString(strAmtFormat).Replace(",", "");
                        }
                        else
                        {
                            tc.Content = string.Format("{0:0.###}", lstSalesDetail.Sum(p => DataParse.GetDecimal(p.ShopAmt))).Replace(",", "");
                        }

                    }
                    OSDstr += tc.Content + "\r\n"; //OSD
                    if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction != "1")
                    {
                        tc.WidthPercent = amtwidth;
                        tc.TextAlign = (int)PrintHorizontalAlignment.RightAlign;
                    }
                    else
                    {
                        tc.WidthPercent = amtwidth;
                        // In that layout the total amount is left-aligned with two leading spaces
                        // instead of right-aligned.
                        tc.Content = "  " + tc.Content;
                        tc.TextAlign = (int)PrintHorizontalAlignment.LeftAlign;
                    }
                    tc.FixedMode = (int)PrintFixedMode.LeftFixed;
                    curTicket.Content.Add(tc);
                    //打印满减
                    decimal fuldiscount = objCommon.objSalesH.FullMarkdownAmt + objCommon.objSalesH.TTLDiscAmt;
                    // The full-markdown and total discount amounts are added together. The line is
                    // skipped only when their sum is exactly zero.
                    if (fuldiscount != 0)
                    {
                        string strDiscount = string.Empty;

                        // Padding to 8 characters right-aligns the figure. For example, 5 with two
                        // decimals becomes "   -5.00".
                        strDiscount = string.Format("优惠:{0}", ("-" + fuldiscount.ToString(strAmtFormat)).PadLeft(8, ' '));
                        // TOTALDISCOUNT is the style for every totals line that follows:
                        // discounts, the payable amount, rounding and the whole-order discount.
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TOTALDISCOUNT"]);
                        tc.Content = strDiscount;
                        OSDstr += tc.Content + "\r\n"; //OSD
                        tc.FixedMode = (int)PrintFixedMode.LeftFixed;
                        curTicket.Content.Add(tc);
                    }
                    // Only the store whose StoreSysCode equals this value gets this extra line.
                    // The code is compared as text.
                    if (SysConfig.GetInstance().G_StoreInfo.StoreSysCode == "66555")//整单优惠
                    {
                        string strDiscount = string.Empty;
                        // For this store code, the whole-order discount is retail minus sales,
                        // rounded to 2 places.
                        strDiscount = string.Format("整单优惠:{0}", Math.Round(objCommon.objSalesH.RetailAmt - objCommon.objSalesH.SalesAmt, 2).ToString(strAmtFormat).PadLeft(8, ' '));
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TOTALDISCOUNT"]);
                        // The CRLF is appended to the printed content itself as well as to OSDstr,
                        // so the cell text ends in a line break.
                        tc.Content = strDiscount + "\r\n"; //OSD
                        OSDstr += tc.Content;
                        tc.FixedMode = (int)PrintFixedMode.LeftFixed;
                        tc.TextAlign = (int)PrintHorizontalAlignment.RightAlign;
                        curTicket.Content.Add(tc);
                    }

                    //打印小票销售总额等分割线
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SSPLIT2"]);
                    OSDstr += "- - - - - - - - - - - - - - - - - - \r\n";
                    curTicket.Content.Add(tc);
                    //打印实收总额
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TOTALDISCOUNT"]);
                    if (SysConfig.GetInstance().SysINIData.PrintWeightFormatting == "1")
                    {
                        if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction == "1")
                        {
                            // Padding happens before the separators are removed. "1,234.50" is
                            // already 8 wide, so nothing is padded, and it prints as "1234.50".
                            tc.Content = "应付:" + objCommon.objSalesH.SalesAmt.ToString(strAmtFormat).PadLeft(6, ' ').Replace(",", "");
                        }
                        else
                        {
                            tc.Content = "应付:" + objCommon.objSalesH.SalesAmt.ToString(strAmtFormat).PadLeft(8, ' ').Replace(",", "");
                        }
                    }
                    else
                    {
                        // The "0.###" branch pads nothing. For example, 12.5 prints "应付:12.5".
                        tc.Content = "应付:" + string.Format("{0:0.###}", objCommon.objSalesH.SalesAmt).Replace(",", "");
                    }
                    OSDstr += tc.Content + "\r\n"; //OSD
                    tc.FixedMode = (int)PrintFixedMode.LeftFixed;
                    if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction != "1")
                    {
                        tc.TextAlign = (int)PrintHorizontalAlignment.RightAlign;
                    }
                    curTicket.Content.Add(tc);

                    //打印零头处理
                    decimal roundAmt = 0;
                    // Only the size of the rounding is printed. Its sign is dropped.
                    roundAmt = Math.Abs(objCommon.objSalesH.RoundAmt);
                    if (roundAmt != 0)
                    {
                        string strRoundDiscount = string.Empty;

                        if (SysConfig.GetInstance().SysINIData.SalesPrintLingTou != "1")
                        {
                            // The rounding amount uses decimal's default text rather than
                            // strAmtFormat, so 0.3 prints "0.3" padded to 8 characters.
                            // SalesPrintLingTou "1" hides this line.
                            strRoundDiscount = string.Format("零头处理:{0}", roundAmt.ToString().PadLeft(8, ' '));
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TOTALDISCOUNT"]);
                            tc.Content = strRoundDiscount;
                            OSDstr += tc.Content; //OSD
                            tc.FixedMode = (int)PrintFixedMode.LeftFixed;
                            tc.TextAlign = (int)PrintHorizontalAlignment.RightAlign;
                            curTicket.Content.Add(tc);
                        }
                    }

                    //打印销售单折扣金额
                    decimal lDiscAmt = objCommon.objSalesH.SingleTTLDiscAmt + objCommon.objSalesH.FullOrderTTLDiscAmt;
                    if (lDiscAmt != 0)
                    {
                        string strDisc = string.Empty;
                        // This line prints the raw decimal text of SingleTTLDiscAmt plus
                        // FullOrderTTLDiscAmt, without the amount format. It can appear together
                        // with the "优惠" line and the store-code line above.
                        strDisc = string.Format("整单优惠:{0}", lDiscAmt);
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TOTALDISCOUNT"]);
                        tc.Content = strDisc;
                        OSDstr += tc.Content + "\r\n";//OSD
                        tc.FixedMode = (int)PrintFixedMode.LeftFixed;
                        curTicket.Content.Add(tc);
                    }

                    //整单折扣率
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ZDDISCOUNTRATE"]);
                    if (tc.IsPrint == 1 && objCommon.objSalesH.SalesAmt != objCommon.objSalesH.RetailAmt)
                    {
                        // A zero RetailAmt gives 0, which is skipped. The rate prints only strictly
                        // between 0 and 100, for example 90 against 100 gives "90%".
                        decimal rate = objCommon.objSalesH.RetailAmt == 0 ? 0 : (objCommon.objSalesH.SalesAmt / objCommon.objSalesH.RetailAmt * 100);
                        if (rate > 0 && rate < 100)
                        {
                            // The rate goes through DataParse.GetDecimal with 0 as the second
                            // argument before it is printed.
                            string strDisc = string.Format("整单折扣率:{0}%", DataParse.GetDecimal(rate, 0));
                            tc.WidthPercent = 100;
                            tc.Content = strDisc;
                            OSDstr += tc.Content;//OSD
                            tc.FixedMode = (int)PrintFixedMode.NoFixed;
                            curTicket.Content.Add(tc);
                        }
                    }

                    //打印总原价金额
                    if (objCommon.objSalesH.RetailAmt >= objCommon.objSalesH.SalesAmt)
                    {
                        // The retail total prints when it is not below the sales amount, so it
                        // also prints when the two are equal.
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SRCPRICETOTALAMT"]);
                        if (SysConfig.GetInstance().SysINIData.PrintWeightFormatting == "1")
                        {
                            tc.Content = "总原价:" + objCommon.objSalesH.RetailAmt.ToString(strAmtFormat).Replace(",", "");
                        }
                        else
                        {
                            tc.Content = "总原价:" + string.Format("{0:0.###}", objCommon.objSalesH.RetailAmt).Replace(",", "");
                        }
                        OSDstr += tc.Content + "\r\n";//OSD
                        tc.FixedMode = (int)PrintFixedMode.LeftFixed;
                        curTicket.Content.Add(tc);
                    }

                    //打印应收总额下面的分割线
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SSPLIT2"]);
                    OSDstr += "- - - - - - - - - - - - - - - - - - \r\n";
                    curTicket.Content.Add(tc);
                    //打印会员标题信息
                    if (!string.IsNullOrEmpty(objCommon.objSalesH.CustCode))
                    {
                        //会员号
                        //会员名称
                        //会员地址
                        //会员等级
                        //会员结余金
                        //会员积分
                        string custcode = objCommon.objSalesH.CustCode;
                        string custname = objCommon.objSalesH.CustName;
                        // These three settings choose how the code, name and phone are masked.
                        // Their values are passed unchanged to the Utils helpers.
                        string custCodePrint = SysConfig.GetInstance().G_BaseParamConfig.CustCodePrint;
                        // The member code is masked according to CustCodePrint before it is
                        // printed.
                        custcode = Utils.GetHideCustCode(objCommon.objSalesH.CustCode, custCodePrint);
                        string CustVaguePrint = SysConfig.GetInstance().G_BaseParamConfig.CustVaguePrint;
                        string custNamePrint = SysConfig.GetInstance().G_BaseParamConfig.CustNamePrint;
                        // "0" prints the name as stored. "1" masks it as a name. Any other value
                        // masks it as a phone number.
                        if (custNamePrint != "0")
                        {
                            if (custNamePrint == "1")
                            {
                                custname = Utils.GetHideCustName(objCommon.objSalesH.CustName);
                            }
                            else
                            {
                                custname = Utils.GetHideCustPhone(objCommon.objSalesH.CustName, CustVaguePrint);
                            }
                        }
                        // The member number and name use fixed labels. CUSTOMERNO and CUSTNAME
                        // supply only the style, and their template text is not used.
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTOMERNO"]);
                        tc.Content = string.Format("会员号:{0}", custcode);
                        OSDstr += tc.Content + "\r\n";
                        tc.FixedMode = (int)PrintFixedMode.LeftFixed;
                        curTicket.Content.Add(tc);

                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTNAME"]);
                        tc.Content = string.Format("会员名:{0}", custname);
                        OSDstr += tc.Content + "\r\n";
                        tc.FixedMode = (int)PrintFixedMode.LeftFixed;
                        curTicket.Content.Add(tc);

                        string strPhone = "";
                        // A masked phone is used when any vague-print mode 1 to 4 is set, or when
                        // names are treated as phones.
                        if (CustVaguePrint == "1" || CustVaguePrint == "2" || CustVaguePrint == "3" || CustVaguePrint == "4" || custNamePrint == "2")
                        {
                            // An empty phone is passed through without calling the masking helper.
                            if (!string.IsNullOrEmpty(objCommon.objSalesH.CustPhone))
                            {
                                strPhone = Utils.GetHideCustPhone(objCommon.objSalesH.CustPhone, CustVaguePrint);
                            }
                            else
                            {
                                strPhone = objCommon.objSalesH.CustPhone;
                            }
                        }
                        else
                        {
                            strPhone = objCommon.objSalesH.CustPhone;
                        }
                        //电话号码
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTPHONE"]);
                        // Unlike the number and the name, the phone is formatted into the
                        // CUSTPHONE template's own text.
                        tc.Content = string.Format(ticketMapContent["CUSTPHONE"].Content, strPhone);
                        OSDstr += tc.Content + "\r\n";
                        tc.FixedMode = (int)PrintFixedMode.LeftFixed;
                        curTicket.Content.Add(tc);

                        //会员等级
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTGRADENAME"]);
                        // The grade line is printed but is not added to OSDstr.
                        tc.Content = string.Format("会员级别:{0}", objCommon.objSalesH.CustGradeName);
                        tc.FixedMode = (int)PrintFixedMode.LeftFixed;
                        curTicket.Content.Add(tc);

                        if (!string.IsNullOrEmpty(objCommon.objSalesH.CustAddr))
                        {
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTADDRESS"]);
                            // The address line appears only when CustAddr is set. The value is
                            // formatted into the CUSTADDRESS template's text.
                            tc.Content = string.Format(ticketMapContent["CUSTADDRESS"].Content, objCommon.objSalesH.CustAddr);
                            OSDstr += tc.Content + "\r\n";
                            tc.FixedMode = (int)PrintFixedMode.LeftFixed;
                            curTicket.Content.Add(tc);
                        }

                        // Balance lines need a CustId. A header with only a CustCode shows the
                        // identity lines but no balance or points.
                        if (!string.IsNullOrEmpty(objCommon.objSalesH.CustId))
                        {
                            //会员结余金
                            if (string.IsNullOrEmpty(objCommon.objSalesH.RechargeInfo) && objCommon.lstSalesPay != null
                                && objCommon.lstSalesPay.Find(p => string.Compare(p.PayCode, SysConfig.ADPayCode, true) == 0) != null)
                            {
                                // This sums all stored-value payments. CustBalance holds the
                                // balance after the sale, so "before" adds the payment back. For
                                // example, 100 after and 30 paid shows 130 before.
                                var payAmt = objCommon.lstSalesPay.FindAll(p => string.Compare(p.PayCode, SysConfig.ADPayCode, true) == 0).Sum(p => p.PayAmt);
                                string strCustBalance = "";
                                // Returns differ from sales only in SalesMode without "换货退款" in
                                // the remark. In every other case, the "before" line adds payAmt
                                // back and the "after" line shows CustBalance as stored.
                                if (objCommon.objSalesH.SalesType == "R")
                                {
                                    if ((objCommon.objSalesH.Remark ?? "").Contains("换货退款"))
                                    {
                                        strCustBalance = string.Format("消费前余额:{0}", (objCommon.objSalesH.CustBalance + payAmt).ToString(strAmtFormat));
                                    }
                                    else if (BaseForm.SalesMode)
                                    {
                                        // A return in SalesMode treats CustBalance as the balance
                                        // before the sale. The "after" line below then subtracts
                                        // the payment.
                                        strCustBalance = string.Format("消费前余额:{0}", (objCommon.objSalesH.CustBalance).ToString(strAmtFormat));
                                    }
                                    else
                                    {
                                        strCustBalance = string.Format("消费前余额:{0}", (objCommon.objSalesH.CustBalance + payAmt).ToString(strAmtFormat));
                                    }
                                }
                                else
                                {
                                    strCustBalance = string.Format("消费前余额:{0}", (objCommon.objSalesH.CustBalance + payAmt).ToString(strAmtFormat));
                                }

                                // Two CUSTBALANCE cells are added, one for the balance before and
                                // one for the balance after, each on its own line.
                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTBALANCE"]);
                                tc.Content = strCustBalance;
                                tc.TextAlign = 0;
                                tc.FixedMode = (int)PrintFixedMode.LeftFixed;
                                curTicket.Content.Add(tc);
                                OSDstr += tc.Content + "\r\n";
                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTBALANCE"]);
                                if (objCommon.objSalesH.SalesType == "R")
                                {
                                    if ((objCommon.objSalesH.Remark ?? "").Contains("换货退款"))
                                    {
                                        tc.Content = string.Format("消费后余额:{0}", (objCommon.objSalesH.CustBalance).ToString(strAmtFormat));
                                    }
                                    else if (BaseForm.SalesMode)
                                    {
                                        tc.Content = string.Format("消费后余额:{0}", (objCommon.objSalesH.CustBalance - payAmt).ToString(strAmtFormat));
                                    }
                                    else
                                    {
                                        tc.Content = string.Format("消费后余额:{0}", (objCommon.objSalesH.CustBalance).ToString(strAmtFormat));
                                    }
                                }
                                else
                                {
                                    tc.Content = "消费后余额:" + objCommon.objSalesH.CustBalance.ToString(strAmtFormat);
                                }
                                if (SysConfig.GetInstance().SysINIData.SalesPrintShowBJZJ == "1" && !string.IsNullOrEmpty(objCommon.objSalesH.Define1) && objCommon.objSalesH.Define1.Contains("@"))
                                {
                                    // Define1 is read as principal and gift amounts separated by
                                    // '-'. When the first part contains '@', its first character
                                    // is removed.
                                    string[] strBJ = objCommon.objSalesH.Define1.Split('-');
                                    // For example, Define1 "@50-10" gives principal "50" and gift
                                    // "10", and appends "(本金:50赠金:10)" to the after-balance line.
                                    // Any parts after the second are ignored.
                                    string bjAmt = strBJ[0];
                                    if (strBJ.Length >= 2)
                                    {
                                        if (!string.IsNullOrEmpty(bjAmt) && !string.IsNullOrEmpty(strBJ[1]))
                                        {
                                            if (bjAmt.Contains("@"))
                                            {
                                                bjAmt = bjAmt.Substring(1, bjAmt.Length - 1);
                                            }
                                            tc.Content = tc.Content + "(本金:" + bjAmt + "赠金:" + strBJ[1] + ")";
                                        }
                                    }
                                }
                                tc.TextAlign = 0;
                                tc.FixedMode = (int)PrintFixedMode.LeftFixed;
                                curTicket.Content.Add(tc);
                                OSDstr += tc.Content + "\r\n";
                            }
                            else if (!string.IsNullOrEmpty(objCommon.objSalesH.RechargeInfo))
                            {
                                // When RechargeInfo is set, it replaces both balance lines and
                                // prints even when CUSTBALANCE is off.
                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTBALANCE"]);
                                tc.Content = string.Format("{0}", objCommon.objSalesH.RechargeInfo);
                                tc.TextAlign = 0;
                                tc.FixedMode = (int)PrintFixedMode.LeftFixed;
                                tc.IsPrint = 1;
                                curTicket.Content.Add(tc);
                                OSDstr += tc.Content + "\r\n";
                            }
                        }
                        //积分
                        if (!string.IsNullOrEmpty(objCommon.objSalesH.CustId))
                        {

                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["POINT"]);
                            // In the POINT template, {0} receives the points earned and {1} the
                            // new total, which is the earned points plus the points before the
                            // sale.
                            tc.Content = string.Format(ticketMapContent["POINT"].Content,
                            objCommon.objSalesH.TTLPointValue, objCommon.objSalesH.TTLPointValue + objCommon.objSalesH.BeforeTTLPoint);
                            //当前登陆账号不是总经理且需要隐藏会员积分
                            if (!SysConfig.GetInstance().G_LoginStaff.StaffCode.Equals("1001")
                            && SysConfig.GetInstance().G_LoginStaff.IsHiddenCustPoint)
                            {
                                // For staff other than code "1001" with IsHiddenCustPoint set, the
                                // total slot shows "*****", while the earned points still print.
                                tc.Content = string.Format(ticketMapContent["POINT"].Content,
                                objCommon.objSalesH.TTLPointValue, "*****");
                            }
                            OSDstr += tc.Content + "\r\n";
                            tc.FixedMode = (int)PrintFixedMode.LeftFixed;
                            curTicket.Content.Add(tc);
                        }
                        //积分抵现
                        if (!string.IsNullOrEmpty(objCommon.objSalesH.Define2))
                        {
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["REMARK"]);
                            tc.Content = string.Format(ticketMapContent["REMARK"].Content, objCommon.objSalesH.Define2);
                            // The formatted remark needs a ':' in it, otherwise strPoint[1]
                            // throws. The label before the colon is renamed to the point-deduction
                            // label.
                            string[] strPoint = tc.Content.Split(':');
                            // For example, with a REMARK template "备注:{0}" and Define2 "5", the
                            // line reads "积分抵现:5". Only the first two colon parts are used.
                            tc.Content = strPoint[0].Replace("备注", "积分抵现:") + strPoint[1];
                            OSDstr += tc.Content + "\r\n";
                            tc.FixedMode = (int)PrintFixedMode.LeftFixed;
                            curTicket.Content.Add(tc);
                        }
                    }
                    //打印销售时间
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SALESTIME"]);
                    // SalesTime is formatted by the SALESTIME template's placeholder, so any date
                    // pattern comes from the template.
                    tc.Content = string.Format(ticketMapContent["SALESTIME"].Content, objCommon.objSalesH.SalesTime);
                    OSDstr += tc.Content + "\r\n";
                    tc.FixedMode = (int)PrintFixedMode.LeftFixed;
                    curTicket.Content.Add(tc);
                    //打印小票会员标题信息分割线
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SSPLIT3"]);

                    OSDstr += "- - - - - - - - - - - - - - - - - - \r\n";
                    curTicket.Content.Add(tc);
                }

                //打印付款信息

                if (objCommon.lstSalesPay != null)
                {
                    bool printMobileName = false;
                    // MobileName is used only as a switch. When it is on, a payment's Define1, if
                    // set, replaces the payment's display name.
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["MobileName"]);
                    if (tc.IsPrint == 1)
                    {
                        printMobileName = true;
                    }

                    //支付方式
                    string strPayName = string.Empty;
                    // Only payment lines with ChangeFlag 0 are printed. Change is printed
                    // separately below.
                    List<SalesPayMaster> myPayList = objCommon.lstSalesPay.FindAll(p => p.ChangeFlag == 0).ToList();
                    // The lambda assigns the outer tc, so after the loop tc refers to the last
                    // payment cell built.
                    myPayList.ForEach(objPay =>
                    {
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["PAY"]);
                        // With PAY switched off, no payment lines print. This includes the
                        // card-balance and scan-payment lines attached to each payment.
                        if (tc.IsPrint == 1)
                        {
                            // The "RB" code is matched without regard to case, like the "GWK",
                            // "SZ" and "YFK" codes below.
                            if (string.Compare(objPay.PayCode, "RB", true) == 0)  //现金返利
                            {
                                decimal d = 0.00m;
                                if (!string.IsNullOrEmpty(objPay.Define1))
                                {
                                    d = ConvertData.GetDecimalValue(objPay.Define1);
                                }
                                // The cash-rebate line shows the payment plus the sale's change
                                // plus the extra amount stored in Define1.
                                tc.Content = string.Format(ticketMapContent["PAY"].Content, objPay.PayName, (objPay.PayAmt + (DataParse.GetDecimal(objCommon.objSalesH.ChangeAmt)) + d).ToString(strAmtFormat)).Replace(",", "");
                            }
                            else
                            {
                                //支付名称
                                if (printMobileName && !string.IsNullOrEmpty(objPay.Define1))
                                {
                                    strPayName = objPay.Define1;
                                }
                                else if (!string.IsNullOrEmpty(objPay.Remark) &&
                                    objPay.Remark.Contains("购物卡") &&
                                    objPay.Remark.Contains("支"))
                                {
                                    string firstStr = "卡";
                                    string keyStr = "支";
                                    // The card name printed is the text between the first "卡" and
                                    // the next "支" after it.
                                    int firstNumber = objPay.Remark.IndexOf(firstStr);
                                    string CutGwqStr = objPay.Remark.Substring(firstNumber + firstStr.Length);
                                    // For example, Remark "购物卡A支付" leaves "A支付" after the first
                                    // "卡", and removing from "支" onward gives "A".
                                    int positionNumber = CutGwqStr.IndexOf(keyStr);
                                    string strSubGwqStr = CutGwqStr.Remove(positionNumber);
                                    strPayName = strSubGwqStr;
                                }
                                else
                                {
                                    strPayName = objPay.PayName;
                                }
                                //购物卡打印余额
                                if (string.Compare(objPay.PayCode, "GWK", true) == 0)
                                {
                                    decimal ttlscRemainAmt = DataParse.GetDecimal(objCommon.ttlscRemainAmt);
                                    if (ttlscRemainAmt == 0)
                                    {
                                        // The remaining card balance is taken from the sale, then
                                        // from the payment, then from the global setting: the
                                        // first non-zero one is used.
                                        ttlscRemainAmt = DataParse.GetDecimal(objPay.ttlscRemainAmt) == 0 ? DataParse.GetDecimal(SysConfig.GetInstance().ttlscRemainAmt)
                                            : DataParse.GetDecimal(objPay.ttlscRemainAmt);
                                    }
                                    // The card total is appended as raw decimal text after a line
                                    // break inside the same cell.
                                    tc.Content = string.Format(ticketMapContent["PAY"].Content
                                        , strPayName, objPay.PayAmt.ToString(strAmtFormat)) + "\r\n购物卡总余额:" +
                                        ttlscRemainAmt;
                                }
                                else if (string.Compare(objPay.PayCode, "SZ", true) == 0)
                                {
                                    //获取赊账余额
                                    string strSZRemainAmt = string.Empty;
                                    string strPayInfo = objCommon.objSalesH.PayInfo;
                                    // The credit balance is the text between the first ':' and the
                                    // following ';' after the first "总". For example,
                                    // "…总赊账:50.00;" gives "50.00".
                                    if (strPayInfo.Contains("总赊账:"))
                                    {
                                        string[] strAmt = strPayInfo.Split('总');
                                        if (strAmt != null && strAmt.Length != 0)
                                        {
                                            string strSZ = strAmt[1];
                                            int number = strSZ.IndexOf(":");
                                            int length = strSZ.IndexOf(";") - number;
                                            if (strSZ.Length > length)
                                            {
                                                // For "赊账:50.00;" the colon is at 2 and the
                                                // semicolon at 8, so length is 6 and Substring(3, 5)
                                                // gives "50.00".
                                                strSZRemainAmt = strSZ.Substring(number + 1, length - 1);
                                            }
                                        }

                                    }
                                    string strCardAmt = string.Empty;
                                    strCardAmt = "总赊账:" + strSZRemainAmt;
                                    // SalesNoShowSZAmt "1" prints the credit payment without the
                                    // total-credit suffix.
                                    if (SysConfig.GetInstance().SysINIData.SalesNoShowSZAmt == "1")
                                    {
                                        tc.Content = string.Format(ticketMapContent["PAY"].Content
                                        , strPayName, objPay.PayAmt.ToString(strAmtFormat));
                                    }
                                    else
                                    {
                                        tc.Content = string.Format(ticketMapContent["PAY"].Content
                                        , strPayName, objPay.PayAmt.ToString(strAmtFormat) + "(" + strCardAmt + ")");
                                    }
                                }
                                else
                                {
                                    tc.Content = string.Format(ticketMapContent["PAY"].Content
                                        , strPayName, objPay.PayAmt.ToString(strAmtFormat));
                                }
                            }
                            OSDstr += tc.Content + "\r\n"; //OSD
                            tc.FixedMode = (int)PrintFixedMode.LeftFixed;
                            curTicket.Content.Add(tc);

                            #region 消费机 卡余额
                            //消费机
                            if ((objPay.LklRemark ?? "").Contains("消费机卡余额"))
                            {
                                // The card-balance remark and the YFK remark are checked
                                // separately, so one payment can add both lines after its own.
                                OSDstr += objPay.LklRemark + "\r\n"; //OSD
                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["PAY"]);
                                tc.FixedMode = (int)PrintFixedMode.LeftFixed;
                                tc.Content = objPay.LklRemark;
                                curTicket.Content.Add(tc);
                            }
                            //扫码付 支付宝 微信
                            if (string.Compare(objPay.PayCode, "YFK", true) == 0 && !string.IsNullOrEmpty(objPay.LklRemark))
                            {
                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["PAY"]);
                                tc.Content = objPay.LklRemark;
                                OSDstr += tc.Content + "\r\n";
                                tc.FixedMode = (int)PrintFixedMode.LeftFixed;
                                curTicket.Content.Add(tc);
                            }
                            #endregion
                        }
                    });

                    //打印找零

                    if (objCommon.objSalesH.ChangeAmt > 0)
                    {
                        // The change line prints only when ChangeAmt is positive, and only when
                        // the payment list exists.
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CHANGE"]);
                        tc.Content = string.Format(ticketMapContent["CHANGE"].Content,
                        System.Math.Abs(DataParse.GetDecimal(objCommon.objSalesH.ChangeAmt)).ToString(strAmtFormat));
                        OSDstr += tc.Content + "\r\n";//OSD
                        tc.FixedMode = (int)PrintFixedMode.LeftFixed;
                        curTicket.Content.Add(tc);
                    }
                }

                //打印备注
                if (!string.IsNullOrEmpty(objCommon.objSalesH.Remark))
                {
                    // For void tickets, these two system remarks are not printed.
                    if (!(objCommon.objSalesH.SalesType == "V" && (objCommon.objSalesH.Remark == "现金方式充回储值卡" || objCommon.objSalesH.Remark == "现金方式对账-赊账退货")))
                    {
                        // The remark is formatted into the REMARK template's own text.
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["REMARK"]);
                        tc.Content = string.Format(ticketMapContent["REMARK"].Content, objCommon.objSalesH.Remark);
                        OSDstr += tc.Content + "\r\n";//OSD
                        tc.FixedMode = (int)PrintFixedMode.LeftFixed;
                        curTicket.Content.Add(tc);
                    }
                }

                if (!string.IsNullOrEmpty(objCommon.objSalesH.SalesmanName2))
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SALESMANNAME2"]);
                    // The SALESMANNAME2 line uses a fixed label, and only the template's style is
                    // kept.
                    tc.Content = string.Format("配运方式:{0}", objCommon.objSalesH.SalesmanName2);
                    OSDstr += tc.Content + "\r\n";//OSD
                    tc.FixedMode = (int)PrintFixedMode.LeftFixed;
                    curTicket.Content.Add(tc);
                }

                if (!string.IsNullOrEmpty(objCommon.objSalesH.SalesmanCode2))
                {
                    string[] dr = objCommon.objSalesH.SalesmanCode2.Split(',');
                    // At least three comma-separated parts are needed. The first is the ID type
                    // and the third is the ID number.
                    if (dr != null && dr.Count() > 2)
                    {
                        //证件类型
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["IDENTITYNAME"]);
                        if (tc.IsPrint == 1)
                        {
                            // For example, "ID,x,123" prints "ID" as the type and "123" as the
                            // number. The second part is not printed.
                            tc.Content = string.Format(ticketMapContent["IDENTITYNAME"].Content, dr[0]);
                            OSDstr += tc.Content + "\r\n";
                            tc.FixedMode = (int)PrintFixedMode.LeftFixed;
                            curTicket.Content.Add(tc);
                        }
                        //证件号码
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["IDENTITYNUMBER"]);
                        if (tc.IsPrint == 1)
                        {
                            tc.Content = string.Format(ticketMapContent["IDENTITYNUMBER"].Content, dr[2]);
                            OSDstr += tc.Content + "\r\n";
                            tc.FixedMode = (int)PrintFixedMode.LeftFixed;
                            curTicket.Content.Add(tc);
                        }
                    }
                }
                // The barcode cell is added for every ticket with the full SalesNo. No flag is
                // checked here.
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SALESBARCODE"]);
                tc.Content = objCommon.objSalesH.SalesNo;
                tc.FixedMode = (int)PrintFixedMode.LeftFixed;
                curTicket.Content.Add(tc);


                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SALESQRCODE"]);
                // The QR code needs both the SALESQRCODE switch and a SalesNo. It is drawn centred
                // at 80% of width and height.
                if (tc.IsPrint == 1 && !string.IsNullOrEmpty(objCommon.objSalesH.SalesNo))
                {
                    tc.Content = objCommon.objSalesH.SalesNo;
                    tc.FixedMode = (int)PrintFixedMode.CenterFixed;
                    tc.HeightPercent = 80;
                    tc.WidthPercent = 80;
                    tc.TextAlign = (int)PrintHorizontalAlignment.Centered;
                    curTicket.Content.Add(tc);
                }


                //打印页脚
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["FOOTER"]);
                // A null footer is replaced by an empty string in the shared template. The footer
                // content itself was already copied into tc above.
                ticketMapContent["FOOTER"].Content = ticketMapContent["FOOTER"].Content == null ? "" : ticketMapContent["FOOTER"].Content;
                string footertext = tc.Content; ;
                if (footertext != null)
                {
                    if (!string.IsNullOrEmpty(footertext))
                    {
                        // Lines are split on CRLF by way of '@', so any '@' already in the footer
                        // also starts a new line.
                        string[] Footers = footertext.Replace("\r\n", "@").Split('@');
                        string footertext2 = string.Empty;
                        // PrintBLXP "1" selects the wider split of 21 characters per piece.
                        // Otherwise pieces are 14 characters.
                        if (SysConfig.GetInstance().SysINIData.PrintBLXP == "1")
                        {
                            for (int i = 0; i < Footers.Length; i++)
                            {
                                string temps = Footers[i];
                                // The byte count in the Chinese code page (936, the system code page
                                // this was written for; Mono's default is UTF-8) approximates printed
                                // width. A double-byte character counts 2, so each 42 bytes is
                                // treated as one 21-character line. For example, a 60-byte line is
                                // cut into 21 characters plus the rest.
                                int count = Encoding.GetEncoding(936).GetByteCount(temps);

                                // Cuts fall on character positions, so mixed text can give pieces
                                // of unequal printed width. For example, 50 ASCII characters are
                                // 50 bytes and become 21 and 29.
                                if (count > 42 && count <= 84)
                                {
                                    string v1 = temps.Substring(0, 21);
                                    string v2 = temps.Substring(21, temps.Length - 21);
                                    footertext2 += v1 + "\r\n";
                                    footertext2 += v2 + "\r\n";
                                }
                                else if (count > 84 && count <= 126)
                                {
                                    string v1 = temps.Substring(0, 21);
                                    string v2 = temps.Substring(21, 21);
                                    string v3 = temps.Substring(42, temps.Length - 42);
                                    footertext2 += v1 + "\r\n";
                                    footertext2 += v2 + "\r\n";
                                    footertext2 += v3 + "\r\n";
                                }
                                else if (count > 126 && count <= 168)
                                {
                                    string v1 = temps.Substring(0, 21);
                                    string v2 = temps.Substring(21, 21);
                                    string v3 = temps.Substring(42, 21);
                                    string v4 = temps.Substring(63, temps.Length - 63);
                                    footertext2 += v1 + "\r\n";
                                    footertext2 += v2 + "\r\n";
                                    footertext2 += v3 + "\r\n";
                                    footertext2 += v4 + "\r\n";
                                }
                                else if (count > 168 && count <= 210)
                                {
                                    string v1 = temps.Substring(0, 21);
                                    string v2 = temps.Substring(21, 21);
                                    string v3 = temps.Substring(42, 21);
                                    string v4 = temps.Substring(63, 21);
                                    string v5 = temps.Substring(84, temps.Length - 84);
                                    footertext2 += v1 + "\r\n";
                                    footertext2 += v2 + "\r\n";
                                    footertext2 += v3 + "\r\n";
                                    footertext2 += v4 + "\r\n";
                                    footertext2 += v5 + "\r\n";
                                }
                                else if (count > 210 && count <= 252)
                                {
                                    string v1 = temps.Substring(0, 21);
                                    string v2 = temps.Substring(21, 21);
                                    string v3 = temps.Substring(42, 21);
                                    string v4 = temps.Substring(63, 21);
                                    string v5 = temps.Substring(84, 21);
                                    string v6 = temps.Substring(105, temps.Length - 105);
                                    footertext2 += v1 + "\r\n";
                                    footertext2 += v2 + "\r\n";
                                    footertext2 += v3 + "\r\n";
                                    footertext2 += v4 + "\r\n";
                                    footertext2 += v5 + "\r\n";
                                    footertext2 += v6 + "\r\n";
                                }
                                else if (count > 252 && count <= 294)
                                {
                                    string v1 = temps.Substring(0, 21);
                                    string v2 = temps.Substring(21, 21);
                                    string v3 = temps.Substring(42, 21);
                                    string v4 = temps.Substring(63, 21);
                                    string v5 = temps.Substring(84, 21);
                                    string v6 = temps.Substring(105, 21);
                                    string v7 = temps.Substring(126, temps.Length - 126);
                                    footertext2 += v1 + "\r\n";
                                    footertext2 += v2 + "\r\n";
                                    footertext2 += v3 + "\r\n";
                                    footertext2 += v4 + "\r\n";
                                    footertext2 += v5 + "\r\n";
                                    footertext2 += v6 + "\r\n";
                                    footertext2 += v7 + "\r\n";
                                }
                                else
                                {
                                    // Lines that fit, and lines beyond the largest band, are kept
                                    // unsplit.
                                    footertext2 += temps + "\r\n";
                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i < Footers.Length; i++)
                            {
                                string temps = Footers[i];
                                // For example, 20 Chinese characters are 40 bytes and become
                                // pieces of 14 and 6.
                                int count = Encoding.GetEncoding(936).GetByteCount(temps);

                                // In the narrower layout, each 28 bytes is treated as one
                                // 14-character line.
                                if (count > 28 && count <= 56)
                                {
                                    string v1 = temps.Substring(0, 14);
                                    string v2 = temps.Substring(14, temps.Length - 14);
                                    footertext2 += v1 + "\r\n";
                                    footertext2 += v2 + "\r\n";
                                }
                                else if (count > 56 && count <= 84)
                                {
                                    string v1 = temps.Substring(0, 14);
                                    string v2 = temps.Substring(14, 14);
                                    string v3 = temps.Substring(28, temps.Length - 28);
                                    footertext2 += v1 + "\r\n";
                                    footertext2 += v2 + "\r\n";
                                    footertext2 += v3 + "\r\n";
                                }
                                else if (count > 84 && count <= 112)
                                {
                                    string v1 = temps.Substring(0, 14);
                                    string v2 = temps.Substring(14, 14);
                                    string v3 = temps.Substring(28, 14);
                                    string v4 = temps.Substring(42, temps.Length - 42);
                                    footertext2 += v1 + "\r\n";
                                    footertext2 += v2 + "\r\n";
                                    footertext2 += v3 + "\r\n";
                                    footertext2 += v4 + "\r\n";
                                }
                                else if (count > 112 && count <= 140)
                                {
                                    string v1 = temps.Substring(0, 14);
                                    string v2 = temps.Substring(14, 14);
                                    string v3 = temps.Substring(28, 14);
                                    string v4 = temps.Substring(42, 14);
                                    string v5 = temps.Substring(56, temps.Length - 56);
                                    footertext2 += v1 + "\r\n";
                                    footertext2 += v2 + "\r\n";
                                    footertext2 += v3 + "\r\n";
                                    footertext2 += v4 + "\r\n";
                                    footertext2 += v5 + "\r\n";
                                }
                                else if (count > 140 && count <= 168)
                                {
                                    string v1 = temps.Substring(0, 14);
                                    string v2 = temps.Substring(14, 14);
                                    string v3 = temps.Substring(28, 14);
                                    string v4 = temps.Substring(42, 14);
                                    string v5 = temps.Substring(56, 14);
                                    string v6 = temps.Substring(70, temps.Length - 70);
                                    footertext2 += v1 + "\r\n";
                                    footertext2 += v2 + "\r\n";
                                    footertext2 += v3 + "\r\n";
                                    footertext2 += v4 + "\r\n";
                                    footertext2 += v5 + "\r\n";
                                    footertext2 += v6 + "\r\n";
                                }
                                else
                                {
                                    footertext2 += temps + "\r\n";
                                }
                            }
                        }
                        if (!string.IsNullOrEmpty(footertext2))
                        {
                            if (footertext2.Length >= 2)
                            {
                                // The trailing CRLF added after the last footer line is removed.
                                footertext2 = footertext2.Substring(0, footertext2.Length - 2);
                            }
                            // The content is replaced only when the split produced text. An empty
                            // footer keeps tc's content.
                            tc.Content = footertext2;
                        }
                    }
                }

                // The footer is added even when it is empty, and it is centred.
                OSDstr += tc.Content + "\r\n";//OSD
                tc.FixedMode = (int)PrintFixedMode.CenterFixed;
                curTicket.Content.Add(tc);


                //打印标题底部logo
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["BOTTOMLOGO"]);
                // The bottom logo is the last section, added unchanged from its template.
                curTicket.Content.Add(tc);
                string result = null;
                // Each copy is a separate print job. A failure message is shown for every copy,
                // and the loop still continues.
                for (int i = 0; i < printCopylist; i++)
                {
                    // Each copy sends the whole ticket through DoPrint with the sales font, row
                    // spacing, footer blank rows and PrintInvoiceURL. A copy count of 0 or less
                    // runs no iteration, so a sale ticket is built but not printed.
                    result = Printer.GetInstance().DoPrint(pd, curTicket, SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType,
                        SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace, SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow, PrintInvoiceURL);

                    // An empty result means DoPrint reported no error. Only then is the printer's
                    // status checked by name.
                    if (!string.IsNullOrEmpty(result))
                    {
                        DrasaRiaMessageBox.ShowMsg(result, "提示");
                    }
                    else if (!Printer.GetInstance().GetPrintStatus(pd.PrinterSettings.PrinterName))
                    {
                        // This message appears when DoPrint returned no error but GetPrintStatus
                        // reports false for the printer.
                        DrasaRiaMessageBox.ShowMsg(" 请检查---其他--参数设置--硬件设置 中的前台小票是否开启或检查打印机是否有纸张.", 2);
                    }
                }
            }
        }
    }
}
