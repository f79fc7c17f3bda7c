/*
 * Builds a receipt for one sale record and streams it to a ticket printer cell by cell through the
 * YK command helpers, printing as many identical copies as the settings ask for. The single method
 * reads section layouts from the shared sale-ticket template dictionary and converts each with
 * PrintTpl.ConvertDB2Ticket. It fills in text from the master record, its detail lines and its
 * payments, and sends every cell to YKCommonPrintCmd.YKPrintLabelComData as soon as it is built.
 * The order of those calls is the order on paper: header lines, column titles, item rows, totals,
 * member details, payments, remark, delivery and ID lines, barcode, footer, bottom logo and a
 * closing call. SysConfig settings decide the copy count, column widths, padding and which
 * optional lines appear, and most cells are also collected in a local Ticket object.
 */
using DrasaRia.Common;
using DrasaRia.Device.Printer;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DrasaRia
{
   public  partial class FrmCommonPrint: BaseForm
    {
        /// <summary>
        /// Prints the ticket for salesMaster on the YK command printer. Nothing is printed when the
        /// template dictionary is missing or empty, when salesMaster is null, when the device does
        /// not open, or when the chosen copy count is below 1. Each copy is rebuilt from scratch
        /// inside the loop, so every setting and record value is read again per copy. The item list
        /// and the payment sections check salesDetailMaster and salesPayMaster for null before
        /// using them.
        /// </summary>
        public void doReturnPrintCmdYKMYJ58(SalesHReturnMaster salesMaster, List<SalesDetailReturnMaser> salesDetailMaster, List<SalesPayMaster> salesPayMaster)
        {
            // The dictionary is the one held by the PTemplateManager singleton, keyed by section
            // names such as TITLE or TOTALAMT. Every lookup below uses the indexer, so a key
            // missing from the templates throws KeyNotFoundException rather than skipping that
            // line. Any change written into an entry stays in the shared dictionary.
            Dictionary<string, PrintTemplateMaster> ticketMapContent = PTemplateManager.GetInstance().dictSaleTicketTemplate;
            // This check runs before anything else, so a missing template set shows a message box
            // and returns without opening the printer.
            if (ticketMapContent == null || ticketMapContent.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("销售单打印模板数据有误，请检查！");
                return;
            }
            // A null master skips the whole body silently: the device is never opened and no
            // message is shown.
            if (salesMaster != null)
            {
                TicketContent tc;//小票内容参数
                // This runs on every print, before the device is opened.
                YKCommonPrintCmd.CopyLabelPrintYKDllFile();
                //指令单据无线程安全问题
                int result_open =  YkPosDll.YkOpenDevice((int)PrintTypeEnum.COM, 0);//PrintTypeEnum parameter:COM: 13,LPT:11,NET:12 
                // The device is opened with the COM connection type and 0 as the second argument.
                // Any result other than 0 counts as failure, so a message box is shown and the
                // method returns before any cell is sent.
                if (result_open != 0)
                {
                    DrasaRiaMessageBox.ShowMsg("YK指令打印连接打印机失败！");
                    return;
                }

                // Both copy-count sources go through a cast to short before landing in this int,
                // so a value outside the short range wraps in the default unchecked context. The
                // return count for SalesType R is assigned without that cast.
                int ticket_cpys = 0;
                if (SysConfig.GetInstance().SysINIData.OpenLocaSalesCpys == "1")
                {
                    // A local copy count from the INI file, enabled by OpenLocaSalesCpys "1",
                    // takes precedence over the shared print setting for non-return tickets.
                    ticket_cpys = (short)DataParse.GetInt(SysConfig.GetInstance().SysINIData.LocaSalesCpys);
                }
                else
                {
                    ticket_cpys = (short)SysConfig.GetInstance().G_PrintSettingConfig.PrintTickerNum;
                }
                if (salesMaster.SalesType == "R")
                {
                    // Returns ignore the normal copy count and use PrintTickerReturnNum. A value
                    // of 0 or less logs a message and prints nothing.
                    ticket_cpys = SysConfig.GetInstance().G_PrintSettingConfig.PrintTickerReturnNum;
                    if (ticket_cpys <= 0)
                    {
                        Log.SaveLogByBusiness("打印退货张数设置为0,故不打印!");
                        return;
                    }
                }
                // This flag is read once before the loop. It decides both the column-title layout
                // and whether each item gets an original-price cell, so the header and the rows
                // agree for every copy.
                bool isPrintSrcPrice = SysConfig.GetInstance().G_PrintSettingConfig.IsPrintSrcPrice;
                // curTicket collects the cells passed to Content.Add throughout the method and
                // across every copy. Logos, separators and the main payment lines are sent to the
                // printer without being added to it.
                Ticket curTicket = new Ticket();//小票
                if (curTicket == null)
                {
                    return;
                }
                // mPosType only chooses the title text below. The other type checks in the method
                // read salesMaster.SalesType directly.
                string mPosType = salesMaster.SalesType;
                // A copy count below 1 prints nothing, even though the device has already been
                // opened.
                if (ticket_cpys < 1)
                {
                    return;
                }
                // Every copy rebuilds and resends every section from the templates, so all copies
                // are identical apart from any state changed on the first pass.
                for (int index = 0; index < ticket_cpys; ++index)
                {
                    // The title line is printed only when DisplayTicketName is anything other than
                    // "1". V, R and W override the template text with fixed titles.
                    if (SysConfig.GetInstance().SysINIData.DisplayTicketName != "1")
                    {
                        //标题
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TICKETNAME"]);
                        // The comparison is exact and case-sensitive. Any SalesType other than V,
                        // R or W keeps the text from the TICKETNAME template.
                        if (mPosType == "V")
                        {
                            tc.Content = "取消单";
                        }
                        else if (mPosType == "R")
                        {
                            tc.Content = "退货单";
                        }
                        else if (mPosType == "W")
                        {
                            tc.Content = "批发单";
                        }
                        // Reprint is read unqualified from the form, and homeReprint from the
                        // SysConfig singleton. Either one being true marks the title as a reprint.
                        if (Reprint || SysConfig.GetInstance().homeReprint)
                        {
                            // The reprint marker is appended to whichever title was chosen. If
                            // there was none, it stands alone.
                            tc.Content = string.IsNullOrEmpty(tc.Content) ? "重印单" : (tc.Content + "-重印单");
                        }
                        // IsPrint is set to 1 after conversion, so the title cell is marked
                        // printable whatever the TICKETNAME template says. The DisplayTicketName
                        // check above is the only switch for this line.
                        tc.IsPrint = 1;
                        // Header lines use FixedMode 3, the POS id line and most lines from the
                        // totals onward use 4, and item cells use 0. The value is passed to the
                        // print helper unchanged.
                        tc.FixedMode = 3;
                        curTicket.Content.Add(tc);
                        // The cell goes into curTicket before the newline is appended. Every
                        // complete line in this method is sent with a trailing "\n" so the printer
                        // advances after it, while cells that share a row are sent without one
                        // until the last cell of that row.
                        tc.Content = tc.Content + "\n";
                        // Text cells are always sent with content type 1 and "1" as the last
                        // argument. Logos use PrintContentEnum.PrintTypeLogo, and the closing call
                        // uses 0 with no cell.
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                    }
                    //顶部logo图标
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TOPLOGO"]);
                    // The logo cell is sent straight from its template with no text change and is
                    // not added to curTicket.
                    YKCommonPrintCmd.YKPrintLabelComData((int)PrintContentEnum.PrintTypeLogo, tc, "1");
                    //商店名称  
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLE"]);
                    // This writes the null-to-empty default back into the shared template
                    // dictionary. Every later copy and every later call sees the changed template,
                    // not only this ticket.
                    ticketMapContent["TITLE"].Content = ticketMapContent["TITLE"].Content ?? "";
                    // The converted cell's own content is discarded, and the text is read from the
                    // template entry instead, with every occurrence of the letters rn turned into
                    // a CRLF. For example, a stored title "ShopArnBranch" prints as "ShopA" and
                    // "Branch" on two lines. A word that happens to contain rn is split as well.
                    tc.Content = ticketMapContent["TITLE"].Content.Replace("rn", "\r\n");
                    tc.FixedMode = 3;
                    curTicket.Content.Add(tc);
                    tc.Content = tc.Content + "\n";
                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SHOPNAME"]);
                    // The SHOPNAME template supplies only layout settings. Its text is replaced by
                    // CommonLablePrint.GetCustomStoreName, so editing the template text has no
                    // effect on this line.
                    tc.Content = CommonLablePrint.GetCustomStoreName();
                    tc.FixedMode = 3;
                    curTicket.Content.Add(tc);
                    tc.Content = tc.Content + "\n";
                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SHOPNO"]);
                    // SHOPNO is used as a format string with the fixed argument "01" in {0}. A
                    // template without a placeholder prints as stored, and one that references {1}
                    // or higher throws FormatException because only one argument is supplied.
                    tc.Content = string.Format(ticketMapContent["SHOPNO"].Content, "01");
                    tc.FixedMode = 3;
                    curTicket.Content.Add(tc);
                    tc.Content = tc.Content + "\n";
                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                    #region 打印机柜台号,店员号
                    // cashierNo starts as the cashier code. CASHIERNAME is converted only to read
                    // its IsPrint switch, and when that is 1 the cashier name replaces the code,
                    // so the CASHIERNO line shows either the code or the name but never both.
                    string cashierNo = string.Format("{0}", salesMaster.CashierCode);
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CASHIERNAME"]);
                    if (tc.IsPrint == 1)
                    {
                        cashierNo = string.Format("{0}", salesMaster.CashierName);
                    }
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CASHIERNO"]);
                    // CASHIERNO places the chosen value through its {0} placeholder. tc now holds
                    // this cell, not the CASHIERNAME cell read just before.
                    tc.Content = string.Format(ticketMapContent["CASHIERNO"].Content, cashierNo);
                    // When the salesman line is hidden, the cashier cell is widened to 100% so it
                    // centres on the full row, because the printer wraps by each cell's length.
                    if (PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SALESMANNAME"]).IsPrint == 0)//假如店员号不打印,柜台号代表整行的1/2才居中,因为打印换行是根据每一行的长度,所以要改100%吧这一行长度扩展了让他占据一整行
                    {
                        tc.WidthPercent = 100;
                    }
                    tc.FixedMode = 3;
                    curTicket.Content.Add(tc);
                    tc.Content = tc.Content + "\n";
                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                    #endregion

                    #region 打印机店员号

                    // An empty SalesmanCode1 skips the salesman line even when a salesman name is
                    // stored. Otherwise SALESMANNAME works as a switch in the same way as
                    // CASHIERNAME: IsPrint 1 prints SalesmanName1 and anything else prints the
                    // code, both through the SALESNO format.
                    if (!string.IsNullOrEmpty(salesMaster.SalesmanCode1))
                    {
                        string salesNo = string.Format("{0}", salesMaster.SalesmanCode1);
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SALESMANNAME"]);
                        if (tc.IsPrint == 1)
                        {
                            salesNo = string.Format("{0}", salesMaster.SalesmanName1);
                        }
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SALESNO"]);
                        tc.Content = string.Format(ticketMapContent["SALESNO"].Content, salesNo);
                        tc.FixedMode = 3;
                        curTicket.Content.Add(tc);
                        tc.Content = tc.Content + "\n";
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                    }
                    #endregion
                    //POS机号
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["POSID"]);
                    // The POS id line uses FixedMode 4, unlike the header lines around it, which
                    // use 3.
                    tc.Content = string.Format(ticketMapContent["POSID"].Content, salesMaster.POSId);
                    tc.FixedMode = 4;
                    curTicket.Content.Add(tc);
                    tc.Content = tc.Content + "\n";
                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                    //销售单号
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TICKETNO"]);
                    if("1"==SysConfig.GetInstance().SysINIData.SalesPrintFour)
                    {
                        // Only the last four characters of the sales number are printed when
                        // SalesPrintFour is "1". For example, "AB123456" prints as "3456". The
                        // number must be at least four characters long or Substring throws.
                        tc.Content = string.Format(ticketMapContent["TICKETNO"].Content, salesMaster.SalesNo.Substring(salesMaster.SalesNo.Length-4,4));
                    }
                    else
                    {
                        tc.Content = string.Format(ticketMapContent["TICKETNO"].Content, salesMaster.SalesNo);
                    }                 
                    tc.FixedMode = 3;
                    curTicket.Content.Add(tc);
                    tc.Content = tc.Content + "\n";
                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                    // 退货原单号,取消原单号
                    string salesNoReturn;

                    // Return and void original numbers are tested separately, so a record carrying
                    // both prints two "原单号" lines. Each borrows only the layout of TICKETNO, and
                    // its format string is replaced by the fixed label followed by the number.
                    if (!string.IsNullOrEmpty(salesMaster.ReturnSalesNo))  // 退货
                    {
                        salesNoReturn = salesMaster.ReturnSalesNo;
                        if (!string.IsNullOrEmpty(salesNoReturn))
                        {
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TICKETNO"]);
                            tc.Content = "原单号:" + salesNoReturn;
                            tc.FixedMode = 3;
                            curTicket.Content.Add(tc);
                            tc.Content = tc.Content + "\n";
                            YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                        }
                    }
                    if (!string.IsNullOrEmpty(salesMaster.VoidSalesNo))           // 取消
                    {
                        salesNoReturn = salesMaster.VoidSalesNo;
                        if (!string.IsNullOrEmpty(salesNoReturn))
                        {
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TICKETNO"]);
                            tc.Content = "原单号:" + salesNoReturn;
                            tc.FixedMode = 3;
                            curTicket.Content.Add(tc);
                            tc.Content = tc.Content + "\n";
                            YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                        }
                    }

                    //流水号
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SERIALNO"]);
                    // SerialNum fills the {0} of the SERIALNO template.
                    tc.Content = string.Format(ticketMapContent["SERIALNO"].Content, salesMaster.SerialNum);
                    tc.FixedMode = 3;
                    curTicket.Content.Add(tc);
                    tc.Content = tc.Content + "\n";
                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                    //日期
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CREATEDTIME"]);
                    // The date printed here is SysConfig.CurrentDateTime at print time in
                    // yyyy-MM-dd HH:mm:ss, not the sale's own time, so a reprint carries the
                    // reprint moment. The stored SalesTime is printed later through SALESTIME.
                    tc.Content = string.Format(ticketMapContent["CREATEDTIME"].Content, SysConfig.CurrentDateTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    tc.FixedMode = 3;
                    curTicket.Content.Add(tc);
                    tc.Content = tc.Content + "\n";
                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                    #region 网上神州付支付,创建打印流水号
                    string strPayFlowNo;

                    // The first payment that has a transaction id supplies the payment serial
                    // number. Payments without one are ignored, and if none has one the line is
                    // skipped.
                    if (salesPayMaster != null && salesPayMaster.Where(p => { return (p.PayTransId != "" && p.PayTransId != null); }).ToList().Count != 0)
                    {
                        // The same predicate runs a second time to pick the element. LINQ Where
                        // keeps list order, so this is the first payment in salesPayMaster whose
                        // PayTransId is neither null nor empty.
                        strPayFlowNo = salesPayMaster.Where(p => { return (p.PayTransId != "" && p.PayTransId != null); }).ToList()[0].PayTransId;
                    }
                    else
                    {
                        strPayFlowNo = "";
                    }

                    // An empty number, from no qualifying payment or a null payment list, leaves
                    // the PAYSERIALNO line out.
                    if (!string.IsNullOrEmpty(strPayFlowNo))
                    {
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["PAYSERIALNO"]);
                        tc.Content = string.Format(ticketMapContent["PAYSERIALNO"].Content, strPayFlowNo);
                        tc.FixedMode = 3;
                        curTicket.Content.Add(tc);
                        tc.Content = tc.Content + "\n";
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                    }
                    #endregion


                    //--------明细-----------------------------------------------------------

                    //设置打印几个字段
                    bool hasPinPrice = false;                        //是否需要打印拼音
                    bool hasSrcPrice = isPrintSrcPrice;             //是否需要打印原价
                    // These are the default column widths in percent for name, price, quantity and
                    // amount. When quantities have 2 or more decimals and units are printed, the
                    // name column narrows to make room.
                    int[] itemTitleArrayLen = new int[4] { 28, 23, 22, 25 };
                    if (SysConfig.GetInstance().G_BaseParamConfig.QtyNumber >= 2 && SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit)
                    {
                        // The default widths add up to 98 percent and the narrowed ones to 100.
                        // Only the layout without the original-price columns reads these values,
                        // for the column titles and for the subtotal amount width.
                        itemTitleArrayLen[0] = 17;
                        itemTitleArrayLen[1] = 22;
                        itemTitleArrayLen[2] = 37;
                        itemTitleArrayLen[3] = 24;
                    }
                    // When SalesPrintQtyPrice is "1", the column titles lose their template text.
                    // In both title layouts the TITLEPRICE cell is given "数量" and the TITLEQTY
                    // cell "单价".
                    bool hasPrintBlankBars = true;
                    if (SysConfig.GetInstance().SysINIData.SalesPrintQtyPrice == "1")
                    {
                        hasPrintBlankBars = false;
                    }

                    // These strings are spaces put in front of cells to shift them right on the
                    // line. They are declared inside the copy loop, so each copy starts from these
                    // defaults. The original-price branch replaces several of them, and dj, aq,
                    // bw, bz and cc are reassigned later from the price, the unit, the layout or
                    // the subtotal.
                    string cpf = "";
                    string cpg = "     ";
                    string dq = "     ";
                    string cph = "     ";
                    string df = "";
                    string dj = "      ";
                    string aq = "    ";
                    string bw = "  ";
                    string bz = "          ";
                    string cc = "  ";

                    // hasSrcPrice is always equal to isPrintSrcPrice, so both flags turn on
                    // together and select the four-column header with original price.
                    if (hasSrcPrice)
                    {
                        hasPinPrice = true;
                        if (isPrintSrcPrice)
                        {
                            // In the original-price layout most paddings shrink to three spaces or
                            // fewer. cpf and df become three spaces, giving the original-price
                            // title and values a small indent, while bz and cc keep the same
                            // values as the defaults.
                            cpf = "   ";
                            cpg = "   ";
                            dq = "   ";
                            cph = " ";

                            df = "   ";
                            dj = "   ";
                            aq = "   ";
                            bw = "   ";
                            bz = "          ";
                            cc = "  ";
                            // With NoShowItemName "1", the name title is left out and the row
                            // begins with the original-price title at 23 percent, right-aligned
                            // and without the cpf padding.
                            if (SysConfig.GetInstance().SysINIData.NoShowItemName == "1")
                            {
                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLESRCPRICE"]);
                                tc.WidthPercent = 23;
                                tc.TextAlign = (int)TicketContentTextAlign.RIGHT;
                                // OSDstr is not declared in this method and receives each title
                                // text wrapped in tabs. Nothing here clears it, so every copy
                                // appends the same titles again.
                                OSDstr = OSDstr + "\t" + tc.Content + "\t";
                                curTicket.Content.Add(tc);
                                YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                            }
                            else
                            {
                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLENAME"]);
                                // The name and original-price titles take 16 percent each. The
                                // original-price title follows DetailLeftPrint for its alignment:
                                // left when it is "1" and right otherwise.
                                tc.WidthPercent = 16;
                                tc.TextAlign = (int)TicketContentTextAlign.LEFT;
                                OSDstr = OSDstr + "\t" + tc.Content + "\t";
                                curTicket.Content.Add(tc);
                                YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLESRCPRICE"]);
                                tc.WidthPercent = 16;
                                if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                                {
                                    tc.TextAlign = (int)TicketContentTextAlign.LEFT;
                                }
                                else
                                {
                                    tc.TextAlign = (int)TicketContentTextAlign.RIGHT;
                                }
                                OSDstr = OSDstr + "\t" + tc.Content + "\t";
                                // cpf is put in front after the title was copied into OSDstr, so
                                // the padding reaches the printer but not OSDstr.
                                tc.Content = cpf + tc.Content;
                                curTicket.Content.Add(tc);
                                YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                            }
                        }
                        else
                        {
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLENAME"]);
                            if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                            {
                                tc.WidthPercent = 25;
                            }
                            else
                            {
                                tc.WidthPercent = 20;
                            }
                            tc.TextAlign = (int)TicketContentTextAlign.LEFT;
                            OSDstr = OSDstr + "\t" + tc.Content + "\t";
                            curTicket.Content.Add(tc);
                            YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                        }
                        // ITEMPRICE is converted only to read its IsPrint switch. When item prices
                        // are hidden, the TITLEPRICE text becomes two spaces, which keeps the
                        // column in the header while showing nothing in it.
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMPRICE"]);
                        int itemPriceIsPrint = tc.IsPrint;
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEPRICE"]);
                        if (itemPriceIsPrint == 0)
                        {
                            tc.Content = "  ";
                        }
                        // hasPinPrice is true throughout this branch. The price title therefore
                        // gets 23 percent right-aligned when names are hidden, 20 percent
                        // left-aligned when DetailLeftPrint is "1", and 22 percent right-aligned
                        // otherwise.
                        if (hasPinPrice && (SysConfig.GetInstance().SysINIData.NoShowItemName == "1"))
                        {
                            tc.WidthPercent = 23;
                            tc.TextAlign = (int)TicketContentTextAlign.RIGHT;
                        }
                        else if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                        {
                            tc.WidthPercent = hasPinPrice ? 20 : 25;
                            tc.TextAlign = (int)TicketContentTextAlign.LEFT;
                        }
                        else
                        {
                            tc.WidthPercent = hasPinPrice ? 22 : 20;
                            tc.TextAlign = (int)TicketContentTextAlign.RIGHT;
                        }
                        if (!hasPrintBlankBars)
                        {
                            tc.Content = "数量";
                        }
                        // Here the cell is added to curTicket before cpg is put in front. The
                        // title layout without original price puts cpg in front first and adds
                        // afterwards.
                        curTicket.Content.Add(tc);
                        tc.Content = cpg + tc.Content;
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEQTY"]);
                        // The quantity title gets 29 percent right-aligned when names are hidden,
                        // 20 percent left-aligned with DetailLeftPrint "1", and 22 percent
                        // right-aligned otherwise.
                        if (hasPinPrice && (SysConfig.GetInstance().SysINIData.NoShowItemName == "1"))
                        {
                            tc.WidthPercent = 29;
                            tc.TextAlign = (int)TicketContentTextAlign.RIGHT;
                        }
                        else if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                        {
                            tc.WidthPercent = hasPinPrice ? 20 : 25;
                            tc.TextAlign = (int)TicketContentTextAlign.LEFT;
                        }
                        else
                        {
                            tc.WidthPercent = hasPinPrice ? 22 : 29;
                            tc.TextAlign = (int)TicketContentTextAlign.RIGHT;
                        }
                        if (!hasPrintBlankBars)
                        {
                            tc.Content = "单价";
                        }
                        curTicket.Content.Add(tc);
                        tc.Content = dq + tc.Content;
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                        // ITEMAMT is the switch for the amount title in the same way that
                        // ITEMPRICE is for the price title.
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMAMT"]);
                        int itemAmtIsPrint = tc.IsPrint;
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEAMT"]);
                        if (itemAmtIsPrint == 0)
                        {
                            tc.Content = "  ";
                        }
                        // The amount title takes 25 percent right-aligned without names, 20
                        // percent left-aligned with DetailLeftPrint "1", or 22 percent
                        // right-aligned. It is the last title on the row, so its text carries the
                        // newline after cph.
                        if (hasPinPrice && (SysConfig.GetInstance().SysINIData.NoShowItemName == "1"))
                        {
                            tc.WidthPercent = 25;
                            tc.TextAlign = (int)TicketContentTextAlign.RIGHT;
                        }
                        else if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                        {
                            tc.WidthPercent = hasPinPrice ? 20 : 25;
                            tc.TextAlign = (int)TicketContentTextAlign.LEFT;
                        }
                        else
                        {
                            tc.WidthPercent = hasPinPrice ? 22 : 31;
                            tc.TextAlign = (int)TicketContentTextAlign.RIGHT;
                        }
                        curTicket.Content.Add(tc);
                        tc.Content = cph + tc.Content + "\n";
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                    }
                    else
                    {
                        // Without original price, the title row takes its widths from
                        // itemTitleArrayLen, unless DetailLeftPrint is "1", which makes every
                        // title 25 percent and left-aligned. NoShowItemName "1" drops the name
                        // title entirely.
                        if (SysConfig.GetInstance().SysINIData.NoShowItemName != "1")
                        {
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLENAME"]);
                            tc.TextAlign = (int)TicketContentTextAlign.LEFT;
                            if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                            {
                                tc.WidthPercent = 25;
                            }
                            else
                            {
                                tc.WidthPercent = itemTitleArrayLen[0];
                            }
                            curTicket.Content.Add(tc);
                            YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                        }
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMPRICE"]);
                        int itemPriceIsPrint = tc.IsPrint;
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEPRICE"]);
                        if (itemPriceIsPrint == 0)
                        {
                            // A hidden item price blanks this title to four spaces here, against
                            // two in the original-price layout. The amount title still uses two.
                            tc.Content = "    ";
                        }
                        if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                        {
                            tc.WidthPercent = 25;
                            tc.TextAlign = (int)TicketContentTextAlign.LEFT;
                        }
                        else
                        {
                            // With the default array the name, price, quantity and amount titles
                            // get 28, 23, 22 and 25 percent. With two or more quantity decimals
                            // and units printed, they get 17, 22, 37 and 24.
                            tc.WidthPercent = itemTitleArrayLen[1];
                            tc.TextAlign = (int)TicketContentTextAlign.RIGHT;
                        }
                        if (!hasPrintBlankBars)
                        {
                            tc.Content = "数量";
                        }
                        // In this layout cpg is put in front before the cell goes into curTicket.
                        tc.Content = cpg + tc.Content;
                        curTicket.Content.Add(tc);
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEQTY"]);
                        if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                        {
                            tc.WidthPercent = 25;
                            tc.TextAlign = (int)TicketContentTextAlign.LEFT;
                        }
                        else
                        {
                            tc.WidthPercent = itemTitleArrayLen[2];
                            tc.TextAlign = (int)TicketContentTextAlign.RIGHT;
                        }
                        if (!hasPrintBlankBars)
                        {
                            tc.Content = "单价";
                        }
                        curTicket.Content.Add(tc);
                        tc.Content = dq + tc.Content;
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMAMT"]);
                        int itemAmtIsPrint = tc.IsPrint;
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TITLEAMT"]);
                        if (itemAmtIsPrint == 0)
                        {
                            tc.Content = "  ";
                        }
                        if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
                        {
                            tc.WidthPercent = 25;
                            tc.TextAlign = (int)TicketContentTextAlign.LEFT;
                        }
                        else
                        {
                            tc.WidthPercent = itemTitleArrayLen[3];
                            tc.TextAlign = (int)TicketContentTextAlign.RIGHT;
                        }
                        curTicket.Content.Add(tc);
                        tc.Content = cph + tc.Content + "\n";
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                    }



                    //分隔线
                    tc.Content = "-------------------------------\n";
                    // The separator is written into whichever cell tc last held, here the amount
                    // title, and sent again, so it inherits that cell's width, alignment and font
                    // settings. It is not added to curTicket.
                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                    //*******商品明细******  
                    string strAmtFormat = string.Format("N{0}", SysConfig.GetInstance().G_PrintSettingConfig.PrintAmountFormat);
                    // strAmtFormat is a standard numeric format such as N2 built from
                    // PrintAmountFormat, so amounts get that many decimals and group separators.
                    // For example, 1234.5 with a setting of 2 prints 1,234.50 under en-US. When
                    // salesDetailMaster is null, the item rows are skipped.
                    if (salesDetailMaster != null)
                    {
                        int lineIndex = 0;
                        // A Graphics object from this form is created once per copy and used to
                        // measure item names in the sales font.
                        Graphics graphics = this.CreateGraphics();
                        // Enumerable.OrderBy is stable, so detail lines with the same LineNo keep
                        // their list order.
                        foreach (SalesDetailReturnMaser detailItem in salesDetailMaster.OrderBy(p => p.LineNo))
                        {
                            // Lines are printed in LineNo order and renumbered from 1, using the
                            // post-increment counter, whatever the stored line numbers are.
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMNAME"]);
                            // With ItemNameAfterPersonName "1", the salesperson name is added in
                            // parentheses after the item. With PrintItemCode on, the first item
                            // with PrintSeqPostfix ".", code A01, name Tea and salesperson S1
                            // gives "1.A01 Tea(S1)", and with it off the same item gives
                            // "1.Tea(S1)". An empty salesperson still prints "()".
                            if (SysConfig.GetInstance().SysINIData.ItemNameAfterPersonName == "1")
                            {
                                tc.Content = SysConfig.GetInstance().G_PrintSettingConfig.PrintItemCode ?
                                    string.Format("{0}{3}{1} {2}{4}", ++lineIndex, detailItem.ItemCode, detailItem.ItemName, SysConfig.GetInstance().G_PrintSettingConfig.PrintSeqPostfix, "(" + detailItem.SalespersonName + ")") :
                                    string.Format("{0}{2}{1}{3}", ++lineIndex, detailItem.ItemName, SysConfig.GetInstance().G_PrintSettingConfig.PrintSeqPostfix, "(" + detailItem.SalespersonName + ")");
                            }
                            else
                            {
                                // Without the salesperson suffix, the same examples print "1.A01
                                // Tea" and "1.Tea". lineIndex is incremented inside whichever
                                // format call runs, so it advances exactly once per item.
                                tc.Content = SysConfig.GetInstance().G_PrintSettingConfig.PrintItemCode ?
                                string.Format("{0}{3}{1} {2}", ++lineIndex, detailItem.ItemCode, detailItem.ItemName, SysConfig.GetInstance().G_PrintSettingConfig.PrintSeqPostfix) :
                                string.Format("{0}{2}{1}", ++lineIndex, detailItem.ItemName, SysConfig.GetInstance().G_PrintSettingConfig.PrintSeqPostfix);
                            }

                            // aaa keeps the numbered name before the specification, self-number
                            // and gift suffixes are added. It is the text passed to the width
                            // measurement below.
                            string aaa = tc.Content;
                            // The SPECIFICATION and SELFNUM templates act only as on/off switches.
                            // Their own content is not printed.
                            bool printSpecification = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SPECIFICATION"]).IsPrint == 1;
                            bool printSelfNum = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SELFNUM"]).IsPrint == 1;

                            // Specificateion and SelfNum are each added in their own parentheses,
                            // in that order, only when their template switch is on and the value
                            // is not empty. For example, "1.Tea" becomes "1.Tea(500g)(X9)".
                            if (printSpecification && !string.IsNullOrEmpty(detailItem.Specificateion))
                            {
                                tc.Content = tc.Content + "(" + detailItem.Specificateion + ")";
                            }
                            if (printSelfNum && !string.IsNullOrEmpty(detailItem.SelfNum))
                            {
                                tc.Content = tc.Content + "(" + detailItem.SelfNum + ")";
                            }

                            // IsFree is a string, and only the exact value "1" marks a gift line.
                            if (detailItem.IsFree == "1")
                            {
                                // The free-gift suffix is added only if the last '-' segment is
                                // not already "(赠)", so it is never doubled.
                                string[] strsplite = tc.Content.Split(new char[] { '-' });
                                // For example, "1.Tea" becomes "1.Tea-(赠)". Text that already ends
                                // with "-(赠)" splits with "(赠)" as its last piece and is left
                                // alone.
                                if (strsplite[strsplite.Length - 1] != "(赠)")
                                {
                                    tc.Content = tc.Content + "-(赠)";
                                }
                            }

                            // The name cell is set to full width with FixedMode 0 and ends with a
                            // newline, so the price, quantity and amount cells of this item start
                            // on the following line.
                            tc.FixedMode = 0;
                            // The font uses the configured sales font family and the converted
                            // cell's FontSize, and the measured width is truncated to an int.
                            Font aaafont = new Font(SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType, tc.FontSize);
                            SizeF aaasizef = graphics.MeasureString(aaa, aaafont);
                            int aaaWidth = (int)aaasizef.Width;
                            tc.WidthPercent = 100;
                            curTicket.Content.Add(tc);
                            tc.Content = tc.Content + "\n";
                            YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                            //原价S
                            if (hasSrcPrice)
                            {
                                // The original price is RetailPrice passed through
                                // DataParse.GetDecimal and strAmtFormat. It is placed at 32
                                // percent as the head of the row, with the three-space df padding
                                // in front.
                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMSRCPRICE"]);
                                tc.Content = DataParse.GetDecimal(detailItem.RetailPrice).ToString(strAmtFormat);
                                tc.WidthPercent = 32;
                                tc.IsLineHead = 1;
                                tc.FixedMode = 0;
                                tc.Content = df + tc.Content;
                                curTicket.Content.Add(tc);
                                YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                            }
                            //折扣后价格S
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMPRICE"]);
                            // ShopPrice fills the price column. It is formatted with strAmtFormat
                            // before any discount suffix is added.
                            tc.Content = detailItem.ShopPrice.ToString(strAmtFormat);
                            // DISCOUNTRATE is only a switch here, and its template text is not
                            // used. Lines whose ShopPrice equals RetailPrice never get a rate.
                            if (PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["DISCOUNTRATE"]).IsPrint == 1)
                            {
                                if (detailItem.ShopPrice != detailItem.RetailPrice)
                                {
                                    // The discount is the shop price as a percentage of the retail
                                    // price. For example, 8.00 against 10.00 gives 80 and prints
                                    // "(80折)". A retail price of 0 yields 0, which the range check
                                    // below suppresses.
                                    decimal iDiscountRate = (detailItem.RetailPrice == 0) ? 0 : (detailItem.ShopPrice / DataParse.GetDecimal(detailItem.RetailPrice) * 100);
                                    // Only a true markdown strictly between 0 and 100 prints.
                                    // Price rises and free lines show no rate.
                                    if (iDiscountRate > 0 && iDiscountRate < 100)
                                    {
                                        tc.Content = tc.Content + "(" + DataParse.GetDecimal(iDiscountRate, 0) + "折)";
                                    }
                                }
                            }
                            // The price cell is 20 percent wide in the original-price layout and
                            // 40 percent otherwise.
                            if (hasPinPrice)
                            {
                                tc.WidthPercent = 20;
                            }
                            else if (hasSrcPrice)
                            {
                                tc.WidthPercent = 35;
                            }
                            else
                            {
                                tc.WidthPercent = 40;
                            }
                            if (hasPinPrice)
                            {
                                if (salesMaster != null && (salesMaster.POSType == "AP" || salesMaster.POSType == "AS" || salesMaster.POSType == "AM"))
                                {
                                    // The padding shrinks as the price gains digits, so the
                                    // columns stay aligned. For example, 5.00 gets 4 spaces, 50.00
                                    // gets 3 and 500.00 gets 2. POSType AP, AS and AM measure
                                    // SalesPrice, and other types measure ShopPrice.
                                    if (Math.Abs(detailItem.SalesPrice) < 10)
                                    {
                                        dj = "    ";
                                    }
                                    else if (Math.Abs(detailItem.SalesPrice) < 100)
                                    {
                                        dj = "   ";
                                    }
                                    else
                                    {
                                        dj = "  ";
                                    }
                                }
                                else if (Math.Abs(detailItem.ShopPrice) < 10)
                                {
                                    dj = "    ";
                                }
                                else if (Math.Abs(detailItem.ShopPrice) < 100)
                                {
                                    dj = "   ";
                                }
                                else
                                {
                                    dj = "  ";
                                }
                            }
                            // In the original-price layout the original-price cell heads the row,
                            // so the price cell does not. Otherwise the price cell starts the row.
                            tc.IsLineHead = hasPinPrice ? 0 : 1;
                            // Outside the original-price layout dj is never reassigned, so every
                            // price keeps the six-space default.
                            tc.Content = dj + tc.Content;
                            tc.FixedMode = 0;
                            curTicket.Content.Add(tc);
                            YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                            //数量S

                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMQTY"]);
                            // The quantity is shown with QtyNumber decimals. The unit name is
                            // appended only when IsPrintUnit is set.
                            tc.Content = detailItem.SalesQty.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber) + (SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit ? detailItem.UnitName : "");
                            // For example, SalesQty 2 with QtyNumber 2 and unit kg prints
                            // "2.00kg". The unit name follows the number with no space.
                            tc.TextAlign = (int)TicketContentTextAlign.RIGHT;
                            // Quantity cells take 22 percent in the original-price layout and 29
                            // percent otherwise, and they are always right-aligned.
                            if (hasPinPrice)
                            {
                                tc.WidthPercent = 22;
                            }
                            else if (hasSrcPrice)
                            {
                                tc.WidthPercent = 30;
                            }
                            else
                            {
                                tc.WidthPercent = 29;
                            }
                            tc.FixedMode = 0;
                            curTicket.Content.Add(tc);
                            // The quantity padding is chosen from the price, not from the
                            // quantity. In the original-price layout a price under 10 gets 3
                            // spaces, under 100 gets 2 and anything larger gets 1. Otherwise the
                            // counts are 5, 4 and 3. POSType AP, AS and AM test SalesPrice, and
                            // other types test ShopPrice.
                            if (hasPinPrice)
                            {
                                if (salesMaster != null && (salesMaster.POSType == "AP" || salesMaster.POSType == "AS" || salesMaster.POSType == "AM"))
                                {
                                    if (Math.Abs(detailItem.SalesPrice) < 10)
                                    {
                                        aq = "   ";
                                    }
                                    else if (Math.Abs(detailItem.SalesPrice) < 100)
                                    {
                                        aq = "  ";
                                    }
                                    else
                                    {
                                        aq = " ";
                                    }
                                }
                                else if (Math.Abs(detailItem.ShopPrice) < 10)
                                {
                                    aq = "   ";
                                }
                                else if (Math.Abs(detailItem.ShopPrice) < 100)
                                {
                                    aq = "  ";
                                }
                                else
                                {
                                    aq = " ";
                                }
                                tc.Content = aq + tc.Content;
                            }
                            else
                            {
                                if (salesMaster != null && (salesMaster.POSType == "AP" || salesMaster.POSType == "AS" || salesMaster.POSType == "AM"))
                                {
                                    if (Math.Abs(detailItem.SalesPrice) < 10)
                                    {
                                        aq = "     ";
                                    }
                                    else if (Math.Abs(detailItem.SalesPrice) < 100)
                                    {
                                        aq = "    ";
                                    }
                                    else
                                    {
                                        aq = "   ";
                                    }
                                }
                                else if (Math.Abs(detailItem.ShopPrice) < 10)
                                {
                                    aq = "     ";
                                }
                                else if (Math.Abs(detailItem.ShopPrice) < 100)
                                {
                                    aq = "    ";
                                }
                                else
                                {
                                    aq = "   ";
                                }
                                tc.Content = aq + tc.Content;
                            }
                            YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                            //数量E    
                            //金额
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ITEMAMT"]);
                            // ShopAmt, the line amount, is formatted with strAmtFormat.
                            tc.Content = detailItem.ShopAmt.ToString(strAmtFormat);
                            // The amount cell is 26 percent in the original-price layout and 31
                            // percent otherwise.
                            if (hasPinPrice)
                            {
                                tc.WidthPercent = 26;
                            }
                            else if (hasSrcPrice)
                            {
                                tc.WidthPercent = 35;
                            }
                            else
                            {
                                tc.WidthPercent = 31;
                            }
                            tc.FixedMode = 0;
                            curTicket.Content.Add(tc);
                            // Amount padding depends on POSType, the layout and the unit. A unit
                            // containing "*" gets one space more than a plain unit, and outside
                            // the original-price layout a unit containing "公斤" gets one space
                            // less. For example, a plain unit without original price and an
                            // ordinary POSType gives 4, 3 or 2 spaces for prices under 10, under
                            // 100 and above. UnitName is read with Contains, so it must not be
                            // null here.
                            if (salesMaster != null && (salesMaster.POSType == "AP" || salesMaster.POSType == "AS" || salesMaster.POSType == "AM"))
                            {
                                if (hasPinPrice)
                                {
                                    // Units containing "*", or "公斤" in the narrow layout, get a
                                    // different padding from plain units. This keeps the amount
                                    // aligned behind the longer quantity text.
                                    if (detailItem.UnitName.Contains("*"))
                                    {
                                        if (Math.Abs(detailItem.SalesPrice) < 10)
                                        {
                                            bw = "    ";
                                        }
                                        else if (Math.Abs(detailItem.SalesPrice) < 100)
                                        {
                                            bw = "   ";
                                        }
                                        else
                                        {
                                            bw = "  ";
                                        }
                                    }
                                    else if (Math.Abs(detailItem.SalesPrice) < 10)
                                    {
                                        bw = "   ";
                                    }
                                    else if (Math.Abs(detailItem.SalesPrice) < 100)
                                    {
                                        bw = "  ";
                                    }
                                    else
                                    {
                                        bw = " ";
                                    }
                                }
                                else
                                {
                                    if (detailItem.UnitName.Contains("*"))
                                    {
                                        if (Math.Abs(detailItem.SalesPrice) < 10)
                                        {
                                            bw = "     ";
                                        }
                                        else if (Math.Abs(detailItem.SalesPrice) < 100)
                                        {
                                            bw = "    ";
                                        }
                                        else
                                        {
                                            bw = "   ";
                                        }
                                    }
                                    else if (detailItem.UnitName.Contains("公斤"))
                                    {
                                        if (Math.Abs(detailItem.SalesPrice) < 10)
                                        {
                                            bw = "   ";
                                        }
                                        else if (Math.Abs(detailItem.SalesPrice) < 100)
                                        {
                                            bw = "  ";
                                        }
                                        else
                                        {
                                            bw = " ";
                                        }
                                    }
                                    else
                                    {
                                        if (Math.Abs(detailItem.SalesPrice) < 10)
                                        {
                                            bw = "    ";
                                        }
                                        else if (Math.Abs(detailItem.SalesPrice) < 100)
                                        {
                                            bw = "   ";
                                        }
                                        else
                                        {
                                            bw = "  ";
                                        }
                                    }
                                }
                            }
                            else if (hasPinPrice)
                            {
                                if (detailItem.UnitName.Contains("*"))
                                {
                                    if (Math.Abs(detailItem.ShopPrice) < 10)
                                    {
                                        bw = "   ";
                                    }
                                    else if (Math.Abs(detailItem.ShopPrice) < 100)
                                    {
                                        bw = "  ";
                                    }
                                    else
                                    {
                                        bw = " ";
                                    }
                                }
                                else
                                {
                                    if (Math.Abs(detailItem.ShopPrice) < 10)
                                    {
                                        bw = "  ";
                                    }
                                    else if (Math.Abs(detailItem.ShopPrice) < 100)
                                    {
                                        bw = " ";
                                    }
                                    else
                                    {
                                        bw = "";
                                    }
                                }
                            }
                            else
                            {
                                if (detailItem.UnitName.Contains("*"))
                                {
                                    if (Math.Abs(detailItem.ShopPrice) < 10)
                                    {
                                        bw = "     ";
                                    }
                                    else if (Math.Abs(detailItem.ShopPrice) < 100)
                                    {
                                        bw = "    ";
                                    }
                                    else
                                    {
                                        bw = "   ";
                                    }
                                }
                                else if (detailItem.UnitName.Contains("公斤"))
                                {
                                    if (Math.Abs(detailItem.ShopPrice) < 10)
                                    {
                                        bw = "   ";
                                    }
                                    else if (Math.Abs(detailItem.ShopPrice) < 100)
                                    {
                                        bw = "  ";
                                    }
                                    else
                                    {
                                        bw = " ";
                                    }
                                }
                                else
                                {
                                    if (Math.Abs(detailItem.ShopPrice) < 10)
                                    {
                                        bw = "    ";
                                    }
                                    else if (Math.Abs(detailItem.ShopPrice) < 100)
                                    {
                                        bw = "   ";
                                    }
                                    else
                                    {
                                        bw = "  ";
                                    }
                                }
                            }
                            // The amount is the last cell of the item row, so it carries the
                            // newline.
                            tc.Content = (bw + tc.Content) + "\n";
                            YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                            // Only one extra line prints per item. Define5 wins over Define3, and
                            // Define3 wins over Define1.
                            if (!string.IsNullOrEmpty(detailItem.Define5))
                            {
                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["REMARK"]);
                                tc.Content = string.Format(ticketMapContent["REMARK"].Content, detailItem.Define5);
                                // The REMARK template is formatted, then everything after the
                                // first ':' is kept under a fixed "编码:" label. The template must
                                // contain a ':' or indexing [1] throws.
                                string[] barcode = tc.Content.Split(':');
                                // For example, with a REMARK template "备注:{0}" and Define5 "6901",
                                // the result is "编码:6901".
                                tc.Content = "编码:" + barcode[1];
                                // The code line uses FixedMode 4 and keeps the REMARK template's
                                // width, unlike the Define3 and Define1 lines, which are forced to
                                // full width.
                                tc.FixedMode = 4;
                                curTicket.Content.Add(tc);
                                tc.Content = tc.Content + "\n";
                                YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                            }
                            //提示出Define3的值
                            else if (!string.IsNullOrEmpty(detailItem.Define3))
                            {
                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["REMARK"]);
                                // Define3 and Define1 print with two leading spaces at full width
                                // and are forced printable whatever the REMARK template's IsPrint
                                // says. Their text also goes into OSDstr followed by a tab.
                                tc.Content = "  " + detailItem.Define3;
                                OSDstr = OSDstr + tc.Content + "\t";
                                tc.WidthPercent = 100;
                                tc.FixedMode = 0;
                                tc.IsPrint = 1;
                                curTicket.Content.Add(tc);
                                tc.Content = tc.Content + "\n";
                                YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                            }
                            else if (!string.IsNullOrEmpty(detailItem.Define1))
                            {
                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["REMARK"]);
                                tc.Content = "  " + detailItem.Define1;
                                OSDstr = OSDstr + tc.Content + "\t";
                                tc.WidthPercent = 100;
                                tc.FixedMode = 0;
                                tc.IsPrint = 1;
                                curTicket.Content.Add(tc);
                                tc.Content = tc.Content + "\n";
                                YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                            }
                        }
                    }
                    //分隔线
                    tc.Content = "-------------------------------\n";
                    // The closing separator reuses the last cell tc held. That is the last item's
                    // cell, or the same cell as the first separator when no item was printed.
                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                    //小计
                    if (salesMaster != null)
                    {
                        // The entry is taken straight from the dictionary, not converted first.
                        // Its Content must not be null, because Contains is called on it.
                        PrintTemplateMaster printTemplateMaster = ticketMapContent["TOTALTITLE"];
                        if (printTemplateMaster.Content.Contains("合计"))
                        {
                            // This rewrites the shared TOTALTITLE template in place, so "合计" stays
                            // replaced by "小计" for every later ticket that uses this dictionary,
                            // not just this print.
                            printTemplateMaster.Content = printTemplateMaster.Content.Replace("合计", "小计");
                        }
                        // Conversion comes after the rename, so the cell already carries the
                        // renamed title.
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(printTemplateMaster);
                        // The subtotal title occupies 20 percent, which the quantity width below
                        // subtracts.
                        tc.WidthPercent = 20;
                        curTicket.Content.Add(tc);
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                        int qtyWidth = 0;
                        int amtWidth = 0;
                        // amtWidth is 25 in the original-price layout. Otherwise it is
                        // itemTitleArrayLen[3], which is 25 with the default widths or 24 when
                        // quantities have two or more decimals and units print.
                        if (hasSrcPrice)
                        {
                            if (hasPinPrice)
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
                            amtWidth = itemTitleArrayLen[3];
                        }
                        // The quantity cell takes what is left after the 20% title cell and the
                        // amount cell. For example, an amount width of 25 leaves 55. Fonts larger
                        // than 9 switch to a fixed split of 30/35/35.
                        qtyWidth = 100 - amtWidth - 20;
                        // The test reads the FontSize of the TOTALTITLE cell still held in tc. For
                        // example, without original price and with default widths, qtyWidth is 100
                        // - 25 - 20 = 55 until a large font switches it to 35.
                        if (tc.FontSize > 9)
                        {
                            tc.WidthPercent = 30;
                            amtWidth = 35;
                            qtyWidth = 35;
                        }

                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TOTALQTY"]);
                        // PrintWeightFormatting "0" prints up to three decimals with trailing
                        // zeros dropped, so 2.500 shows as 2.5 and 3 as 3. Any other value uses
                        // QtyNumber decimals with group separators, so 2.5 with QtyNumber 2 shows
                        // 2.50.
                        if (SysConfig.GetInstance().SysINIData.PrintWeightFormatting == "0")
                        {
                            tc.Content = string.Format("{0:0.###}", salesMaster.SalesQty);
                        }
                        else
                        {
                            tc.Content = salesMaster.SalesQty.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                        }
                        tc.WidthPercent = qtyWidth;
                        tc.TextAlign = (int)TicketContentTextAlign.RIGHT;
                        tc.FixedMode = 4;
                        // bz widens from ten to twelve spaces in the original-price layout.
                        if (hasPinPrice)
                        {
                            bz = "            ";
                        }
                        tc.Content = bz + tc.Content;
                        curTicket.Content.Add(tc);
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                        // The amount cell takes amtWidth, right-aligned, and ends the subtotal row
                        // with a newline.
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TOTALAMT"]);
                        // The subtotal is summed from the detail lines, not taken from the master.
                        // salesDetailMaster must be non-null here even though the item loop above
                        // allows null.
                        tc.Content = salesDetailMaster.Sum(p => DataParse.GetDecimal(p.ShopAmt)).ToString(strAmtFormat);
                        if (SysConfig.GetInstance().TradeType == TradeTypeEnum.GSP)
                        {
                            tc.Content = salesDetailMaster.Sum(p => DataParse.GetDecimal(p.ShopAmt)).ToString(strAmtFormat);
                        }
                        tc.WidthPercent = amtWidth;
                        tc.TextAlign = (int)TicketContentTextAlign.RIGHT;
                        tc.FixedMode = 4;
                        curTicket.Content.Add(tc);
                        if (hasPinPrice)
                        {
                            // The padding is chosen from the size of the printed total. With the
                            // wider columns, a total under 10 gets 4 spaces, under 100 gets 3, and
                            // anything larger gets 1.
                            if (Math.Abs(DataParse.GetDecimal(tc.Content)) < 10)
                            {
                                cc = "    ";
                            }
                            else if (Math.Abs(DataParse.GetDecimal(tc.Content)) < 100)
                            {
                                cc = "   ";
                            }
                            else
                            {
                                cc = " ";
                            }
                        }
                        else if (Math.Abs(DataParse.GetDecimal(tc.Content)) < 10)
                        {
                            // Outside the original-price layout the same thresholds give 6, 5 or 4
                            // spaces. All the tests parse the already formatted total back with
                            // DataParse.GetDecimal.
                            cc = "      ";
                        }
                        else if (Math.Abs(DataParse.GetDecimal(tc.Content)) < 100)
                        {
                            cc = "     ";
                        }
                        else
                        {
                            cc = "    ";
                        }

                        tc.Content = cc + tc.Content + "\n";
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                        tc.Content = "-------------------------------\n";
                        // This separator closes the subtotal and, like the others, is not added to
                        // curTicket.
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                        //优惠S
                        decimal allDisc = DataParse.GetDecimal(salesMaster.FullMarkdownAmt) + DataParse.GetDecimal(salesMaster.TTLDiscAmt);
                        // allDisc sums FullMarkdownAmt and TTLDiscAmt, and a sum of exactly zero
                        // leaves the discount line out.
                        if (allDisc != 0)
                        {
                            string aStrDiscount = string.Empty;
                            // The negative discount is right-aligned in 8 characters. For example,
                            // 12.5 gives "优惠:  -12.50" with two decimal places.
                            aStrDiscount = string.Format("{0}:{1}", "优惠", ("-" + allDisc.ToString(strAmtFormat)).PadLeft(8, ' '));
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TOTALDISCOUNT"]);
                            tc.Content = aStrDiscount;
                            tc.FixedMode = 4;
                            tc.TextAlign = (int)TicketContentTextAlign.RIGHT;
                            curTicket.Content.Add(tc);
                            tc.Content = tc.Content + "\n";
                            YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                        }
                        //优惠E

                        //应付S
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TOTALDISCOUNT"]);
                        // The amount due comes from the master SalesAmt, not from the summed
                        // detail lines above. It is padded to 8 characters.
                        tc.Content = "应付: " + salesMaster.SalesAmt.ToString(strAmtFormat).PadLeft(8, ' ');
                        // This line borrows the TOTALDISCOUNT layout, then sets its own FixedMode
                        // and right alignment. For example, a SalesAmt of 88 with N2 prints "应付:
                        // 88.00".
                        tc.FixedMode = 4;
                        tc.TextAlign = (int)TicketContentTextAlign.RIGHT;
                        curTicket.Content.Add(tc);
                        tc.Content = tc.Content + "\n";
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                        tc.Content = "-------------------------------\n";
                        // A separator follows the amount due.
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                        //应付E

                        //打分首S
                        decimal roundPrint;
                        roundPrint = 0;
                        // The rounding amount is printed unsigned whichever way the total was
                        // rounded. It is hidden entirely when SalesPrintLingTou is "1".
                        roundPrint = Math.Abs(salesMaster.RoundAmt);//取绝对值后始终显示为正
                        // The value is printed with decimal's default ToString, not strAmtFormat,
                        // and padded to eight characters. A RoundAmt of exactly zero prints
                        // nothing.
                        if (roundPrint != 0)
                        {
                            string aStrDiscount = string.Empty;
                            if (SysConfig.GetInstance().SysINIData.SalesPrintLingTou != "1")
                            {
                                aStrDiscount = string.Format("{0}:{1}", "零头处理", roundPrint.ToString().PadLeft(8, ' '));

                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TOTALDISCOUNT"]);
                                tc.Content = aStrDiscount;
                                tc.FixedMode = 4;
                                tc.TextAlign = (int)TicketContentTextAlign.RIGHT;
                                curTicket.Content.Add(tc);
                                tc.Content = tc.Content + "\n";
                                YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                            }
                        }
                        //打分首E
                        //整单优惠S
                        decimal OrderAmtDisc = salesMaster.SingleTTLDiscAmt + salesMaster.FullOrderTTLDiscAmt;
                        // SingleTTLDiscAmt and FullOrderTTLDiscAmt are added, and a total of zero
                        // leaves the line out. Unlike the discount above, the value is printed
                        // left-aligned and without a minus sign.
                        if (OrderAmtDisc != 0)
                        {
                            string aStrDiscount = string.Empty;
                            // The whole-order discount is written with default decimal formatting,
                            // not strAmtFormat.
                            aStrDiscount = string.Format("{0}:{1}", "整单优惠", OrderAmtDisc);

                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TOTALDISCOUNT"]);
                            tc.Content = aStrDiscount;
                            tc.FixedMode = 4;
                            tc.TextAlign = (int)TicketContentTextAlign.LEFT;
                            curTicket.Content.Add(tc);
                            tc.Content = tc.Content + "\n";
                            YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                        }

                        //整单优惠E
                        //整单折扣S
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ZDDISCOUNTRATE"]);
                        // The ZDDISCOUNTRATE template's IsPrint gates this line, and equal
                        // SalesAmt and RetailAmt skip it. A RetailAmt of 0 gives a rate of 0, and
                        // a rate of 100 or more, as when the total is above the retail amount, is
                        // not printed.
                        if (tc.IsPrint == 1 && salesMaster.SalesAmt != salesMaster.RetailAmt)
                        {
                            // The whole-order rate is SalesAmt over RetailAmt times 100. For
                            // example, 90 / 100 * 100 prints "整单折扣率:90%".
                            decimal temprate = (salesMaster.RetailAmt == 0) ? 0 : (salesMaster.SalesAmt / salesMaster.RetailAmt * 100);
                            if (temprate > 0 && temprate < 100)
                            {
                                string aStrDiscount = string.Format("{0}:{1}{2}", "整单折扣率", DataParse.GetDecimal(temprate, 0), "%");
                                tc.WidthPercent = 100;
                                tc.Content = aStrDiscount;
                                tc.FixedMode = 0;
                                curTicket.Content.Add(tc);
                                tc.Content = tc.Content + "\n";
                                YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                            }
                        }
                        //整单折扣率E

                        if (salesMaster.RetailAmt >= salesMaster.SalesAmt)
                        {
                            // The original total prints whenever RetailAmt is at least SalesAmt,
                            // including when the two are equal. Only a SalesAmt above RetailAmt
                            // hides it.
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SRCPRICETOTALAMT"]);
                            tc.Content = "总原价:" + salesMaster.RetailAmt.ToString(strAmtFormat);
                            tc.TextAlign = (int)TicketContentTextAlign.LEFT;
                            tc.FixedMode = 4;
                            curTicket.Content.Add(tc);
                            tc.Content = tc.Content + "\n";
                            YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                        }
                        //会员信息s
                        if (!string.IsNullOrEmpty(salesMaster.CustCode))
                        {
                            // The member block runs only when CustCode is not empty. The code,
                            // name, grade and phone lines always print inside it. The address
                            // needs CustAddr, the balance and points lines need CustId, and the
                            // points-redemption line needs Define2.
                            string custCode = salesMaster.CustCode;
                            string custName = salesMaster.CustName;
                            string custCodePrint = SysConfig.GetInstance().G_BaseParamConfig.CustCodePrint;
                            // Only settings "1" and "2" mask the member code. Any other value
                            // prints it as stored.
                            if (custCodePrint == "1" || custCodePrint == "2")
                            {
                                custCode = Utils.GetHideCustCode(salesMaster.CustCode, custCodePrint);
                            }
                            string custNamePrint = SysConfig.GetInstance().G_BaseParamConfig.CustNamePrint;
                            string custVaguePrint = SysConfig.GetInstance().G_BaseParamConfig.CustVaguePrint;
                            // CustNamePrint "1" sends the name through GetHideCustName, and "2"
                            // sends it through GetHideCustPhone with the CustVaguePrint setting.
                            // Any other value prints the name as stored.
                            if (custNamePrint == "1")
                            {
                                custName = Utils.GetHideCustName(salesMaster.CustName);
                            }
                            else if (custNamePrint == "2")
                            {
                                custName = Utils.GetHideCustPhone(salesMaster.CustName, custVaguePrint);
                            }

                            //会员号码
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTOMERNO"]);
                            // The code, name and grade lines carry fixed labels written in the
                            // code and use their templates only for layout. The phone and address
                            // lines format into the template text instead.
                            tc.Content = string.Format("会员号:{0}", custCode);
                            tc.FixedMode = 4;
                            curTicket.Content.Add(tc);
                            tc.Content = tc.Content + "\n";
                            YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                            //会员名称
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTNAME"]);
                            tc.Content = string.Format("会员名:{0}", custName);
                            tc.FixedMode = 4;
                            curTicket.Content.Add(tc);
                            tc.Content = tc.Content + "\n";
                            YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                            //会员级别
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTGRADENAME"]);
                            tc.Content = string.Format("会员级别:{0}", salesMaster.CustGradeName);
                            tc.FixedMode = 4;
                            curTicket.Content.Add(tc);
                            tc.Content = tc.Content + "\n";
                            YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                            string custPhone = salesMaster.CustPhone;
                            // The phone number is always passed through the masking helper with
                            // the CustVaguePrint setting, whatever CustNamePrint says.
                            custPhone = Utils.GetHideCustPhone(salesMaster.CustPhone, custVaguePrint);
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTPHONE"]);
                            tc.Content = string.Format(ticketMapContent["CUSTPHONE"].Content, custPhone);
                            tc.FixedMode = 4;
                            curTicket.Content.Add(tc);
                            tc.Content = tc.Content + "\n";
                            YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                            if (!string.IsNullOrEmpty(salesMaster.CustAddr))
                            {
                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTADDRESS"]);
                                tc.Content = string.Format(ticketMapContent["CUSTADDRESS"].Content, salesMaster.CustAddr);
                                // The address line is also appended to OSDstr with a CRLF.
                                OSDstr = OSDstr + tc.Content + "\r\n";
                                tc.FixedMode = 4;
                                curTicket.Content.Add(tc);
                                tc.Content = tc.Content + "\n";
                                YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                            }
                            if (!string.IsNullOrEmpty(salesMaster.CustId))
                            {
                                // The balance lines print only when there is no recharge text and
                                // at least one payment matches ADPayCode, compared without regard
                                // to case. All matching payments are summed as the amount used.
                                if (string.IsNullOrEmpty(salesMaster.RechargeInfo) && salesPayMaster != null && salesPayMaster.FirstOrDefault(p => String.Compare(p.PayCode, SysConfig.ADPayCode, true) == 0) != null)
                                {
                                    // For example, two matching payments of 20 and 5 give a used
                                    // amount of 25.
                                    decimal decUsedMoney = salesPayMaster.FindAll(p => String.Compare(p.PayCode, SysConfig.ADPayCode, true) == 0).Sum(p => p.PayAmt);//使用的金额
                                    //会员卡余额
                                    string strBalanceFormat = "";
                                    if (salesMaster.SalesType == "R")//退货和换货
                                    {
                                        if ((salesMaster.Remark ?? "").Contains("换货退款"))
                                        {
                                            // On an exchange refund the balance before is the
                                            // stored balance plus the amount used. The balance
                                            // after (line 1248) is the stored balance itself.
                                            strBalanceFormat = string.Format("消费前余额:{0}", (salesMaster.CustBalance + decUsedMoney).ToString(strAmtFormat));
                                        }
                                        else if (BaseForm.SalesMode)
                                        {
                                            // For returns in SalesMode the stored balance is
                                            // treated as the balance before, and the amount used
                                            // is subtracted for the balance after (line 1253).
                                            // Every other path treats the stored balance as the
                                            // balance after.
                                            strBalanceFormat = string.Format("消费前余额:{0}", (salesMaster.CustBalance).ToString(strAmtFormat));
                                        }
                                        else
                                        {
                                            // A return outside SalesMode and without an
                                            // exchange-refund remark uses the same pair as a
                                            // normal sale: the stored balance plus the amount used
                                            // before, and the stored balance after.
                                            strBalanceFormat = string.Format("消费前余额:{0}", (salesMaster.CustBalance + decUsedMoney).ToString(strAmtFormat));
                                        }
                                    }
                                    else
                                    {
                                        // For normal sales the stored CustBalance is the balance
                                        // after payment. For example, a balance of 80 with 20 used
                                        // prints 100 before and 80 after.
                                        strBalanceFormat = string.Format("消费前余额:{0}", (salesMaster.CustBalance + decUsedMoney).ToString(strAmtFormat));
                                    }

                                    // Both balance lines use the CUSTBALANCE layout, left-aligned
                                    // with FixedMode 4, and the template's own text is replaced.
                                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTBALANCE"]);
                                    tc.Content = strBalanceFormat;
                                    tc.TextAlign = (int)TicketContentTextAlign.LEFT;
                                    tc.FixedMode = 4;
                                    curTicket.Content.Add(tc);
                                    tc.Content = tc.Content + "\n";
                                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                                    // A fresh CUSTBALANCE cell is converted for the after-payment
                                    // line, so the first balance cell is not reused.
                                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTBALANCE"]);
                                    if (salesMaster.SalesType == "R")
                                    {
                                        if ((salesMaster.Remark ?? "").Contains("换货退款"))
                                        {
                                            tc.Content = string.Format("消费后余额:{0}", (salesMaster.CustBalance).ToString(strAmtFormat));
                                        }
                                        else
                                            if (BaseForm.SalesMode)
                                        {
                                            // For example, in SalesMode a return with a stored
                                            // balance of 100 and 20 used prints 100 before and 80
                                            // after.
                                            tc.Content = string.Format("消费后余额:{0}", (salesMaster.CustBalance - decUsedMoney).ToString(strAmtFormat));
                                        }
                                        else
                                        {
                                            tc.Content = string.Format("消费后余额:{0}", (salesMaster.CustBalance).ToString(strAmtFormat));
                                        }
                                    }
                                    else
                                    {
                                        tc.Content = "消费后余额:" + (salesMaster.CustBalance).ToString(strAmtFormat);
                                    }
                                    if (SysConfig.GetInstance().SysINIData.SalesPrintShowBJZJ == "1" && !string.IsNullOrEmpty(salesMaster.Define1) && salesMaster.Define1.Contains("@"))
                                    {
                                        // Define1 is read as principal and bonus separated by '-'.
                                        // Both parts must be non-empty, or the balance line is
                                        // printed without the breakdown.
                                        string[] bjzj = salesMaster.Define1.Split('-');
                                        string bj = bjzj[0];
                                        if (bjzj.Length >= 2 && !string.IsNullOrEmpty(bj) && !string.IsNullOrEmpty(bjzj[1]))
                                        {
                                            if (bj.Contains("@"))
                                            {
                                                // The "@" marker is dropped by removing the first
                                                // character, which assumes the marker leads the
                                                // text. For example, Define1 "@50-10" prints
                                                // "(本金:50赠金:10)".
                                                bj = bj.Substring(1, bj.Length - 1);
                                            }
                                            tc.Content = tc.Content + "(本金:" + bj + "赠金:" + bjzj[1] + ")";
                                        }
                                    }

                                    tc.TextAlign = (int)TicketContentTextAlign.LEFT;
                                    tc.FixedMode = 4;
                                    curTicket.Content.Add(tc);
                                    tc.Content = tc.Content + "\n";
                                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                                }

                                //会员信息新增充储值信息打印
                                else if (!string.IsNullOrEmpty(salesMaster.RechargeInfo))
                                {
                                    // When RechargeInfo is set, its text prints in place of both
                                    // balance lines and is forced printable. With neither
                                    // RechargeInfo nor a matching payment, no balance line
                                    // appears.
                                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CUSTBALANCE"]);
                                    tc.Content = String.Format("{0}", salesMaster.RechargeInfo);

                                    tc.TextAlign = (int)TicketContentTextAlign.LEFT;
                                    tc.FixedMode = 4;
                                    tc.IsPrint = 1;
                                    curTicket.Content.Add(tc);
                                    tc.Content = tc.Content + "\n";
                                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                                }
                            }
                            if (!string.IsNullOrEmpty(salesMaster.CustId))
                            {
                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["POINT"]);
                                // The POINT template takes two values: the points for this sale,
                                // and those points added to the points held before.
                                tc.Content = string.Format(ticketMapContent["POINT"].Content, salesMaster.TTLPointValue, salesMaster.TTLPointValue + salesMaster.BeforeTTLPoint);
                                // Staff code "1001" always sees the accumulated points. Any other
                                // staff with IsHiddenCustPoint set gets "*****" in place of the
                                // running total, while the points for this sale still print.
                                if (!SysConfig.GetInstance().G_LoginStaff.StaffCode.Equals("1001"))
                                {
                                    //不是超级管理员，操作 G_LoginStaff这个对象
                                    if (SysConfig.GetInstance().G_LoginStaff.IsHiddenCustPoint != false)
                                    {
                                        tc.Content = string.Format(ticketMapContent["POINT"].Content, salesMaster.TTLPointValue, "*****");
                                    }
                                }
                                // The points line is added to curTicket with either the hidden or
                                // the full running total, whichever was chosen above.
                                tc.FixedMode = 4;
                                curTicket.Content.Add(tc);
                                tc.Content = tc.Content + "\n";
                                YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                            }

                            // The redemption line sits inside the member block but needs only
                            // Define2, not CustId. For example, with a REMARK template "备注:{0}"
                            // and Define2 "5.00", it prints "积分抵现:5.00".
                            if (!string.IsNullOrEmpty(salesMaster.Define2))
                            {
                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["REMARK"]);
                                tc.Content = string.Format(ticketMapContent["REMARK"].Content, salesMaster.Define2);
                                // Everything before the ':' has "备注" swapped for the
                                // points-redemption label, and the first part after the ':' is
                                // appended. The REMARK template must contain a ':'.
                                string[] redeem = tc.Content.Split(':');
                                tc.Content = redeem[0].Replace("备注", "积分抵现:") + redeem[1];
                                tc.FixedMode = 4;
                                curTicket.Content.Add(tc);
                                tc.Content = tc.Content + "\n";
                                YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                            }
                        }
                        //会员信息e

                        //销售时间
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SALESTIME"]);
                        // SALESTIME formats the stored SalesTime into its template, so any date
                        // format comes from the placeholder in the template text.
                        tc.Content = string.Format(ticketMapContent["SALESTIME"].Content, salesMaster.SalesTime);
                        tc.FixedMode = 4;
                        curTicket.Content.Add(tc);
                        tc.Content = tc.Content + "\n";
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                        //分隔线
                        tc.Content = "-------------------------------\n";
                        // This separator closes the master-record section before the payments.
                        YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                    }
                    // With a null payment list, neither payment lines nor the change line print.
                    if (salesPayMaster != null)
                    {
                        // The MobileName template's IsPrint decides whether a non-cash payment may
                        // show its Define1 as the payment name.
                        bool printMobileName = false;

                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["MobileName"]);
                        if (tc.IsPrint == 1)
                        {
                            printMobileName = true;
                        }
                        // strPayName lives outside the ForEach lambda and is shared across
                        // payments. Every non-cash branch sets it before use, so no name carries
                        // over from one payment to the next.
                        string strPayName = string.Empty;
                        //现金支付
                        salesPayMaster.FindAll(p => { return p.ChangeFlag == 0; }).ToList().ForEach(objPay =>
                        {

                            // Only payments with ChangeFlag 0 are listed, in list order. The PAY
                            // template is converted again for each payment, and its IsPrint switch
                            // gates the payment line and both extra remark lines. tc is the
                            // method's local, reassigned inside the lambda.
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["PAY"]);
                            if (tc.IsPrint == 1)
                            {
                                // RB is compared without regard to case.
                                if (String.Compare(objPay.PayCode, "RB", true) == 0)//现金
                                {
                                    decimal dec = 0.00m;
                                    if (!String.IsNullOrEmpty(objPay.Define1))
                                    {
                                        // Define1 on a cash payment is read as an extra amount
                                        // only when it is not empty. Otherwise the extra amount is
                                        // 0.
                                        dec = ConvertData.GetDecimalValue(objPay.Define1);
                                    }
                                    // The printed cash figure is the tendered amount. It adds
                                    // PayAmt, the change given and any extra amount carried in
                                    // Define1. For example, 95.00 + 5.00 + 0 prints 100.00.
                                    tc.Content = string.Format(ticketMapContent["PAY"].Content, objPay.PayName, (objPay.PayAmt + DataParse.GetDecimal(salesMaster.ChangeAmt) + dec).ToString(strAmtFormat));
                                }
                                else
                                {
                                    //手机支付 如果是手机支付，单行展示,需修改实际支付分类名称
                                    if (printMobileName && !string.IsNullOrEmpty(objPay.Define1))
                                    {
                                        // A mobile name takes precedence over the shopping-card
                                        // remark and over the plain PayName.
                                        strPayName = objPay.Define1;
                                    }
                                    //购物卡
                                    else if (!String.IsNullOrEmpty(objPay.Remark) && objPay.Remark.Contains("购物卡") && objPay.Remark.Contains("支"))
                                    {
                                        string findstr = "卡";
                                        string findEndStr = "支";


                                        // The card name is the text between the first "卡" and the
                                        // next "支" in Remark. For example, "购物卡ABC支付" gives "ABC".
                                        // This relies on a "支" appearing after that "卡".
                                        int startIndex = objPay.Remark.IndexOf(findstr);
                                        string afterCard = objPay.Remark.Substring(startIndex + findstr.Length);

                                        int endIndex = afterCard.IndexOf(findEndStr);

                                        strPayName = afterCard.Remove(endIndex);
                                    }
                                    else
                                    {
                                        strPayName = objPay.PayName;
                                    }

                                    //该用户是赊账
                                    if (String.Compare(objPay.PayCode, "SZ", true) == 0)
                                    {
                                        // For SZ payments, the running credit total is read from
                                        // salesMaster.PayInfo, which must not be null because
                                        // Contains is called on it. If it lacks "总赊账:", SXAmt
                                        // stays empty and the label prints with no figure.
                                        string SXAmt = string.Empty;
                                        string PayInfo = salesMaster.PayInfo;
                                        if (PayInfo.Contains("总赊账:"))
                                        {
                                            // PayInfo is split on '总', and the text after the
                                            // first one is taken. For example, "...总赊账:120.00;"
                                            // gives DataInfo "赊账:120.00;". Then colonIndex is 2,
                                            // formatlength is 9 - 2 = 7, and Substring(3, 6)
                                            // yields "120.00". A ';' must follow the ':' for the
                                            // length to be positive.
                                            string[] strData = PayInfo.Split(new char[] { '总' });
                                            if (strData != null && strData.Length > 0)
                                            {
                                                string DataInfo = strData[1];
                                                int colonIndex = DataInfo.IndexOf(":");
                                                int formatlength = DataInfo.IndexOf(";") - colonIndex;
                                                if (DataInfo.Length > formatlength)
                                                {
                                                    SXAmt = DataInfo.Substring(colonIndex + 1, formatlength - 1);
                                                }
                                            }
                                        }
                                        string formatstrAmt = string.Empty;

                                        // SalesNoShowSZAmt "1" prints only this payment's amount.
                                        // Otherwise the total follows in parentheses, for example
                                        // "50.00(总赊账:120.00)".
                                        if (SysConfig.GetInstance().SysINIData.SalesNoShowSZAmt == "1")
                                        {
                                            tc.Content = string.Format(ticketMapContent["PAY"].Content, strPayName, (objPay.PayAmt.ToString(strAmtFormat)));
                                        }
                                        else
                                        {
                                            //打印赊账总金额
                                            formatstrAmt = "总赊账:" + SXAmt;
                                            tc.Content = string.Format(ticketMapContent["PAY"].Content, strPayName, (objPay.PayAmt.ToString(strAmtFormat) + "(" + formatstrAmt + ")"));
                                        }
                                    }
                                    else//其他支付类型
                                    {
                                        tc.Content = string.Format(ticketMapContent["PAY"].Content, strPayName, (objPay.PayAmt.ToString(strAmtFormat)));
                                    }
                                }
                                // The payment line is sent with FixedMode 4 but is not added to
                                // curTicket.
                                tc.FixedMode = 4;
                                tc.Content = tc.Content + "\n";
                                YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                                //打印消费总机卡余额
                                if ((objPay.LklRemark ?? "").Contains("消费机卡余额"))
                                {
                                    // A LklRemark that mentions "消费机卡余额" prints as its own line in
                                    // the PAY layout without being added to curTicket. A YFK
                                    // payment whose remark contains that text prints it twice,
                                    // once here and once below.
                                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["PAY"]);
                                    tc.FixedMode = 4;
                                    tc.Content = objPay.LklRemark + "\n";
                                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                                }
                                //打印预付卡充值信息
                                if (String.Compare(objPay.PayCode, "YFK", true) == 0 && !String.IsNullOrEmpty(objPay.LklRemark))
                                {
                                    // For YFK payments, matched without regard to case, any
                                    // non-empty LklRemark prints as a separate line and is added
                                    // to curTicket.
                                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["PAY"]);
                                    tc.Content = objPay.LklRemark;
                                    tc.FixedMode = 4;
                                    curTicket.Content.Add(tc);
                                    tc.Content = tc.Content + "\n";
                                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                                }
                            }
                        });
                        // Change prints only when ChangeAmt is positive. A zero or negative amount
                        // skips the line, and the printed value is the absolute amount.
                        if (salesMaster.ChangeAmt > 0)
                        {
                            // ChangeAmt is read once after all payments, although the cash line
                            // has already added it into the tendered amount.
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CHANGE"]);
                            tc.Content = string.Format(ticketMapContent["CHANGE"].Content, Math.Abs(DataParse.GetDecimal(salesMaster.ChangeAmt)).ToString(strAmtFormat));
                            tc.FixedMode = 4;
                            curTicket.Content.Add(tc);
                            tc.Content = tc.Content + "\n";
                            YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                        }
                    }
                    //备注
                    if (!string.IsNullOrEmpty(salesMaster.Remark))
                    {
                        // These two system-generated void remarks are suppressed. Every other
                        // non-empty remark prints through the REMARK template.
                        if (salesMaster.SalesType == "V" && (salesMaster.Remark == "现金方式充回储值卡" || salesMaster.Remark == "现金方式对账-赊账退货"))
                        { }
                        else
                        {
                            // Any other non-empty remark, on any record type, fills the REMARK
                            // template's {0}.
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["REMARK"]);
                            tc.Content = string.Format(ticketMapContent["REMARK"].Content, salesMaster.Remark);
                            tc.FixedMode = 4;
                            curTicket.Content.Add(tc);
                            tc.Content = tc.Content + "\n";
                            YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                        }
                    }

                    //配送人
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SALESMANNAME2"]);
                    // The delivery line always prints, even when SalesmanName2 is empty.
                    tc.Content = string.Format("配运方式:{0}", salesMaster.SalesmanName2);
                    tc.FixedMode = 4;
                    curTicket.Content.Add(tc);
                    tc.Content = tc.Content + "\n";
                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                    string[] IdData;
                    //自提证件信息
                    if (!string.IsNullOrEmpty(salesMaster.SalesmanCode2))
                    {
                        // For example, "A,B,C" prints A as the name and C as the number. With
                        // fewer than three parts, neither line prints.
                        IdData = salesMaster.SalesmanCode2.Split(',');
                        // At least three comma-separated parts are required. Field 0 is printed as
                        // the name and field 2 as the number, and field 1 is not printed.
                        if (IdData != null && IdData.Count() > 2)
                        {
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["IDENTITYNAME"]);
                            tc.Content = string.Format(ticketMapContent["IDENTITYNAME"].Content, IdData[0]);
                            tc.FixedMode = 4;
                            curTicket.Content.Add(tc);
                            tc.Content = tc.Content + "\n";
                            YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["IDENTITYNUMBER"]);
                            tc.Content = string.Format(ticketMapContent["IDENTITYNUMBER"].Content, IdData[2]);
                            tc.FixedMode = 4;
                            curTicket.Content.Add(tc);
                            tc.Content = tc.Content + "\n";
                            YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");
                        }
                    }
                    //条形码
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SALESBARCODE"]);
                    // The barcode carries the full sales number, even when the header shows only
                    // the last four digits.
                    tc.Content = salesMaster.SalesNo;
                    tc.FixedMode = 4;
                    curTicket.Content.Add(tc);
                    tc.Content = tc.Content + "\n";
                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                    //页脚
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["FOOTER"]);
                    // This normalises the shared FOOTER template in the dictionary itself. The
                    // footer text is then read from tc, which was converted before this line.
                    ticketMapContent["FOOTER"].Content = ticketMapContent["FOOTER"].Content ?? "";


                    // The footer text comes from the converted cell. When it is null or empty, the
                    // wrapping is skipped and the cell prints as converted.
                    string temp_str = tc.Content;
                    if (temp_str != null && !string.IsNullOrEmpty(temp_str))
                    {
                        // Line breaks are turned into '@' and split on. Any literal '@' already in
                        // the footer text also starts a new printed line.
                        string[] template_str = temp_str.Replace("\r\n", "@").Split('@');
                        // res_str collects the wrapped pieces, each followed by a CRLF.
                        // Consecutive line breaks in the footer produce an empty piece, which
                        // becomes a blank line.
                        string res_str = string.Empty;

                        // PrintBLXP "1" selects the 42-byte line, and any other value uses 28
                        // bytes.
                        if (SysConfig.GetInstance().SysINIData.PrintBLXP == "1")
                        {
                            for (long i = 0; i < template_str.Length; i++)
                            {
                                string temp = template_str[i];
                                // Lengths are counted in bytes of the system default encoding, not
                                // in characters. The chunks below cut 21 or 14 characters, which
                                // matches 42 or 28 bytes only when each character takes two bytes.
                                // For example, a 30-character double-byte line is 60 bytes and
                                // becomes 21 + 9 characters.
                                int tempcount = System.Text.Encoding.Default.GetByteCount(temp);
                                // On the wider layout each printed line holds 42 bytes. Lines of
                                // up to 294 bytes are cut into at most seven pieces, and longer
                                // lines fall through to the final else and print unwrapped.
                                if (tempcount > 42 && tempcount <= 84)
                                {
                                    // For example, a line of 25 double-byte characters is 50 bytes
                                    // and prints as 21 characters, then 4.
                                    string tempres_forth = temp.Substring(0, 21);
                                    string tempres_str = temp.Substring(21, temp.Length - 21);
                                    res_str = res_str + tempres_forth + "\r\n";
                                    res_str = res_str + tempres_str + "\r\n";
                                }
                                else if (tempcount > 84 && tempcount <= 126)
                                {
                                    // For example, 50 double-byte characters are 100 bytes and
                                    // print as 21, 21 and 8 characters.
                                    string tempres_forth = temp.Substring(0, 21);
                                    string tempres_fifth = temp.Substring(21, 21);
                                    string tempres_str = temp.Substring(42, temp.Length - 42);

                                    res_str = res_str + tempres_forth + "\r\n";
                                    res_str = res_str + tempres_fifth + "\r\n";
                                    res_str = res_str + tempres_str + "\r\n";
                                }
                                else if (tempcount > 126 && tempcount <= 168)
                                {
                                    // Each further band of 42 bytes adds one more 21-character
                                    // piece. For example, 70 double-byte characters, 140 bytes,
                                    // print as 21, 21, 21 and 7.
                                    string tempres_forth = temp.Substring(0, 21);
                                    string tempres_fifth = temp.Substring(21, 21);
                                    string tempres_sixth = temp.Substring(42, 21);
                                    string tempres_str = temp.Substring(63, temp.Length - 63);

                                    res_str = res_str + tempres_forth + "\r\n";
                                    res_str = res_str + tempres_fifth + "\r\n";
                                    res_str = res_str + tempres_sixth + "\r\n";
                                    res_str = res_str + tempres_str + "\r\n";
                                }
                                else if (tempcount > 168 && tempcount <= 210)
                                {
                                    string tempres_forth = temp.Substring(0, 21);
                                    string tempres_fifth = temp.Substring(21, 21);
                                    string tempres_sixth = temp.Substring(42, 21);
                                    string tempres_seven = temp.Substring(63, 21);
                                    string tempres_str = temp.Substring(84, temp.Length - 84);

                                    res_str = res_str + tempres_forth + "\r\n";
                                    res_str = res_str + tempres_fifth + "\r\n";
                                    res_str = res_str + tempres_sixth + "\r\n";
                                    res_str = res_str + tempres_seven + "\r\n";
                                    res_str = res_str + tempres_str + "\r\n";
                                }
                                else if (tempcount > 210 && tempcount <= 252)
                                {
                                    string tempres_forth = temp.Substring(0, 21);
                                    string tempres_fifth = temp.Substring(21, 21);
                                    string tempres_sixth = temp.Substring(42, 21);
                                    string tempres_seven = temp.Substring(63, 21);
                                    string temeres_eigth = temp.Substring(84, 21);
                                    string tempres_str = temp.Substring(105, temp.Length - 105);

                                    res_str = res_str + tempres_forth + "\r\n";
                                    res_str = res_str + tempres_fifth + "\r\n";
                                    res_str = res_str + tempres_sixth + "\r\n";
                                    res_str = res_str + tempres_seven + "\r\n";
                                    res_str = res_str + temeres_eigth + "\r\n";
                                    res_str = res_str + tempres_str + "\r\n";
                                }
                                else if (tempcount > 252 && tempcount <= 294)
                                {
                                    string tempres_forth = temp.Substring(0, 21);
                                    string tempres_fifth = temp.Substring(21, 21);
                                    string tempres_sixth = temp.Substring(42, 21);
                                    string tempres_seven = temp.Substring(63, 21);
                                    string temeres_eigth = temp.Substring(84, 21);
                                    string tempres_ninth = temp.Substring(105, 21);
                                    string tempres_str = temp.Substring(126, temp.Length - 126);

                                    res_str = res_str + tempres_forth + "\r\n";
                                    res_str = res_str + tempres_fifth + "\r\n";
                                    res_str = res_str + tempres_sixth + "\r\n";
                                    res_str = res_str + tempres_seven + "\r\n";
                                    res_str = res_str + temeres_eigth + "\r\n";
                                    res_str = res_str + tempres_ninth + "\r\n";
                                    res_str = res_str + tempres_str + "\r\n";
                                }
                                else
                                {
                                    // Lines of 42 bytes or fewer fit and are copied whole with a
                                    // CRLF.
                                    res_str = res_str + temp + "\r\n";
                                }
                            }
                        }
                        else
                        {
                            for (long i = 0; i < template_str.Length; i++)
                            {
                                string temp = template_str[i];
                                int tempcount = System.Text.Encoding.Default.GetByteCount(temp);
                                // On the narrow layout each printed line holds 28 bytes. The same
                                // slicing uses 14-character pieces up to 168 bytes, and anything
                                // longer prints unwrapped.
                                if (tempcount > 28 && tempcount <= 56)
                                {
                                    // For example, 20 double-byte characters are 40 bytes and
                                    // print as 14 characters, then 6.
                                    string tempres_forth = temp.Substring(0, 14);
                                    string tempres_str = temp.Substring(14, temp.Length - 14);
                                    res_str = res_str + tempres_forth + "\r\n";
                                    res_str = res_str + tempres_str + "\r\n";
                                }
                                else if (tempcount > 56 && tempcount <= 84)
                                {
                                    // The bands continue in steps of 28 bytes. For example, 35
                                    // double-byte characters, 70 bytes, print as 14, 14 and 7.
                                    string tempres_forth = temp.Substring(0, 14);
                                    string tempres_fifth = temp.Substring(14, 14);
                                    string tempres_str = temp.Substring(28, temp.Length - 28);

                                    res_str = res_str + tempres_forth + "\r\n";
                                    res_str = res_str + tempres_fifth + "\r\n";
                                    res_str = res_str + tempres_str + "\r\n";
                                }
                                else if (tempcount > 84 && tempcount <= 112)
                                {
                                    string tempres_forth = temp.Substring(0, 14);
                                    string tempres_fifth = temp.Substring(14, 14);
                                    string tempres_sixth = temp.Substring(28, 14);
                                    string tempres_str = temp.Substring(42, temp.Length - 42);

                                    res_str = res_str + tempres_forth + "\r\n";
                                    res_str = res_str + tempres_fifth + "\r\n";
                                    res_str = res_str + tempres_sixth + "\r\n";
                                    res_str = res_str + tempres_str + "\r\n";
                                }
                                else if (tempcount > 112 && tempcount <= 140)
                                {
                                    string tempres_forth = temp.Substring(0, 14);
                                    string tempres_fifth = temp.Substring(14, 14);
                                    string tempres_sixth = temp.Substring(28, 14);
                                    string tempres_seven = temp.Substring(42, 14);
                                    string tempres_str = temp.Substring(56, temp.Length - 56);

                                    res_str = res_str + tempres_forth + "\r\n";
                                    res_str = res_str + tempres_fifth + "\r\n";
                                    res_str = res_str + tempres_sixth + "\r\n";
                                    res_str = res_str + tempres_seven + "\r\n";
                                    res_str = res_str + tempres_str + "\r\n";
                                }
                                else if (tempcount > 140 && tempcount <= 168)
                                {
                                    string tempres_forth = temp.Substring(0, 14);
                                    string tempres_fifth = temp.Substring(14, 14);
                                    string tempres_sixth = temp.Substring(28, 14);
                                    string tempres_seven = temp.Substring(42, 14);
                                    string temeres_eigth = temp.Substring(56, 14);
                                    string tempres_str = temp.Substring(70, temp.Length - 70);

                                    res_str = res_str + tempres_forth + "\r\n";
                                    res_str = res_str + tempres_fifth + "\r\n";
                                    res_str = res_str + tempres_sixth + "\r\n";
                                    res_str = res_str + tempres_seven + "\r\n";
                                    res_str = res_str + temeres_eigth + "\r\n";
                                    res_str = res_str + tempres_str + "\r\n";
                                }
                                else
                                {
                                    // Lines of up to 28 bytes are copied whole, as are those over
                                    // 168 bytes.
                                    res_str = res_str + temp + "\r\n";
                                }
                            }
                        }
                        if (!string.IsNullOrEmpty(res_str))
                        {
                            if (res_str.Length >= 2)
                            {
                                // Every piece above ends in "\r\n", so the last two characters are
                                // dropped. This keeps a blank line out of the footer before the
                                // "\n" that is added at send time.
                                res_str = res_str.Substring(0, res_str.Length - 2);
                            }
                            // The wrapped text replaces the cell content only when wrapping
                            // produced something.
                            tc.Content = res_str;
                        }
                    }
                    // The footer uses FixedMode 3 like the header lines, is added to curTicket and
                    // is sent with a final newline.
                    tc.FixedMode = 3;
                    curTicket.Content.Add(tc);
                    tc.Content = tc.Content + "\n";
                    YKCommonPrintCmd.YKPrintLabelComData(1, tc, "1");

                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["BOTTOMLOGO"]);
                    // The bottom logo is sent like the top one, straight from its template and
                    // outside curTicket.
                    YKCommonPrintCmd.YKPrintLabelComData((int)PrintContentEnum.PrintTypeLogo, tc, "1");

                    // After the bottom logo, a final call with type 0 and no content is sent once
                    // for each copy.
                    YKCommonPrintCmd.YKPrintLabelComData(0, null, "1");
                }

            }
        }
    }
}
