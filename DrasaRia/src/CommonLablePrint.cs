/*
 * Builds the product labels for a sale, and a single total label for pre-packaged goods, and sends
 * them to label printers. PrintSalesLabel chooses the lines and a route from configuration. One
 * route uses the default tag printer through doLableTagPrint and doPrintTag. Another sends each
 * mark's lines to a store printer through innerDoPrintTag. The third, for .grf templates, expands
 * quantities into unit records for PrintRLItemLabelTep. innerDoPrintTag turns lines into Ticket
 * objects from a template dictionary keyed by field names, then prints them through a
 * PrintDocument or as printer commands. Settings come from the SysConfig singleton on every call.
 */
using DrasaRia.Common;
using DrasaRia.Device.Printer;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace DrasaRia
{
    /// <summary>
    /// Holds only static methods and no fields. Every method reads SysConfig afresh, so a
    /// configuration change applies to the next print without any setup call.
    /// </summary>
    public class CommonLablePrint
    {
        /// <summary>
        /// 打印销售标签
        /// </summary>
        /// <param name="lstSalesDetail"></param>
        /// <param name="salesH"></param>
        public static void PrintSalesLabel(List<SalesDetailMaster> lstSalesDetail, SalesHMaster salesH)
        {
            // Any exception from the routes below is caught at the end, and only its message is
            // logged. That includes a KeyNotFoundException from innerDoPrintTag when a template
            // lacks a field key. The caller never sees a failure.
            try
            {
                #region 无选择打印
                // When WmNoSelectPrint is "1", there is no per-line selection. Every line passed
                // in is printed on the default tag printer, and the trade-type grouping and
                // IsLabelPrint filter in the else part are skipped.
                if (SysConfig.GetInstance().SysINIData.WmNoSelectPrint == "1")
                {
                    // isNeedTagPrint must be exactly 1 on this route; any other value ends the
                    // method without printing or changing salesH.
                    if (SysConfig.GetInstance().SysINIData.isNeedTagPrint == 1)
                    {
                        // A null or empty list prints nothing and leaves salesH.cLabelQtyStr
                        // untouched, so innerDoPrintTag later computes its own x/y total.
                        if (lstSalesDetail != null && lstSalesDetail.Count > 0)
                        {
                            // OrderBy builds a new list sorted by LineNo, so the caller's list
                            // keeps its order. IsPrintLable is true, which selects the sale-line
                            // layout in innerDoPrintTag.
                            doLableTagPrint(lstSalesDetail.OrderBy(p => p.LineNo).ToList(), true, salesH);
                        }
                    }
                }
                #endregion

                #region 标签打印机分组打印
                else
                {
                    // The quantity total that becomes salesH.cLabelQtyStr. It stays zero, and
                    // cLabelQtyStr is not written, on every early return.
                    decimal totalQty = decimal.Zero;
                    //标签配餐
                    if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "HP", StringComparison.OrdinalIgnoreCase) == 0
                        || string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "kc", StringComparison.OrdinalIgnoreCase) == 0
                       )
                    {
                        // Grouped printing applies to trade types HP and kc, compared ignoring
                        // case. With no store printers configured it returns quietly, and no label
                        // or count is produced.
                        if (SysConfig.GetInstance().StorePrinterList == null || SysConfig.GetInstance().StorePrinterList.Count == 0)
                        {
                            return;
                        }
                        //所有标签打印机
                        List<StorePrinter> lstPrinter = SysConfig.GetInstance().StorePrinterList.FindAll(p => string.Compare(p.printerType, "L", StringComparison.OrdinalIgnoreCase) == 0);
                        // Only printers whose printerType is L, in either case, take part. Their
                        // id is matched later against the marks collected from the lines.
                        if (lstPrinter == null || lstPrinter.Count == 0)
                        {
                            return;
                        }

                        //带有标签打印机标记的商品
                        List<SalesDetailMaster> lstNeedLabelSales = lstSalesDetail.FindAll(p => !string.IsNullOrEmpty(p.PrintLabSeting));
                        // Lines with a null or empty PrintLabSeting are never printed on this
                        // route. If no line carries a mark, the method returns before cLabelQtyStr
                        // is set.
                        if (lstNeedLabelSales == null || lstNeedLabelSales.Count == 0)
                        {
                            return;
                        }
                        //所有打印标签的标记 C,F,W
                        List<string> lstPrintK = new List<string>();
                        // Collects the distinct printer marks from every marked line. Each setting
                        // is trimmed of spaces and then of leading and trailing commas, and split
                        // on commas, so " C,W, " gives C and W. Empty parts from doubled commas
                        // are dropped, and marks are kept in first-seen order.
                        foreach (var detail in lstNeedLabelSales)
                        {
                            // The sum covers every marked line, not only the current one, so lines
                            // of 2 and 1.5 give 3.5 however many passes run.
                            totalQty = lstNeedLabelSales.Sum(p => p.SalesQty);
                            var temp = detail.PrintLabSeting.Trim().Trim(',').Split(',');
                            for (int i = 0; i < temp.Length; i++)
                            {
                                string strPrintK = temp[i];
                                // FirstOrDefault returns null when the mark is not yet listed,
                                // which IsNullOrEmpty detects, so each mark is added once by
                                // exact, case-sensitive match. "c" and "C" are kept as two marks.
                                if (!string.IsNullOrEmpty(strPrintK) && string.IsNullOrEmpty(lstPrintK.FirstOrDefault(p => p.Equals(strPrintK))))
                                {
                                    lstPrintK.Add(strPrintK);
                                }
                            }
                        }

                        // Rounds the marked total up, so 3.5 is stored as "4". innerDoPrintTag
                        // uses this string as the y of its x/y counter, so each printer's labels
                        // count against the total for all marked lines, not just that printer's.
                        if (salesH != null)
                            salesH.cLabelQtyStr = Math.Ceiling(totalQty).ToString();
                        //根据打印的标记打印不同的标签
                        foreach (var strLabel in lstPrintK)
                        {
                            // Contains is a substring test on the whole setting. Mark C selects a
                            // line set to "C,W", and also any line whose setting holds C inside a
                            // longer mark. A line with several marks is printed once for each of
                            // them.
                            List<SalesDetailMaster> lstNeedHandleData = lstNeedLabelSales.FindAll(p => p.PrintLabSeting.Contains(strLabel));
                            if (lstNeedHandleData != null && lstNeedHandleData.Count > 0)
                            {
                                //此标记下的查找第一个设置标记的打印机
                                StorePrinter printer = lstPrinter.FirstOrDefault(p => string.Compare(p.id, strLabel, StringComparison.OrdinalIgnoreCase) == 0);
                                // Only the first L printer whose id equals the mark, ignoring
                                // case, is used. A mark with no such printer, or with an empty
                                // printerDI, is skipped with no sleep and no log. printerDI is
                                // used as the Windows printer name.
                                if (printer != null && !string.IsNullOrEmpty(printer.printerDI))
                                {
                                    // If the configured default template name has no ".grf", these
                                    // lines use the built-in layout on this printer with its own
                                    // tagTemplate. Otherwise they are expanded to unit records for
                                    // PrintRLItemLabelTep.
                                    if (!SysConfig.GetInstance().SysINIData.PrintDefaultTemplateLable.Contains(".grf"))
                                        innerDoPrintTag(lstNeedHandleData.OrderBy(p => p.LineNo).ToList(), true, printer.printerDI, salesH, printer.tagTemplate);
                                    else
                                    {
                                        // Builds one record per unit for the .grf path. A line of
                                        // exactly 1 is added as it is. A line above 1 is cloned,
                                        // and the clone is added repeatedly. Lines below 1, such
                                        // as 0.5 or 0, add nothing.
                                        List<SalesDetailMaster> listData = new List<SalesDetailMaster>();
                                        foreach (var item in lstNeedHandleData)
                                        {
                                            if (item.SalesQty == Decimal.One)
                                            {
                                                listData.Add(item);
                                            }
                                            else if (item.SalesQty > Decimal.One)
                                            {
                                                // Deep-cloning keeps the caller's line unchanged
                                                // while the copy's SalesQty is forced to 1. The same
                                                // clone object is then added on each pass.
                                                SalesDetailMaster model = Common.CommonClone.ObjClone<SalesDetailMaster>.DeepClone(item);
                                                model.SalesQty = Decimal.One;

                                                // The int counter is compared with the decimal
                                                // quantity, so a fractional count rounds up: 2.5
                                                // runs for i = 0, 1 and 2 and adds three records.
                                                for (int i = 0; i < item.SalesQty; i++)
                                                {
                                                    listData.Add(model);
                                                }
                                            }
                                        }
                                        // Only the expanded records are passed on. The printer
                                        // chosen for this mark is not among the arguments.
                                        PrintRLItemLabelTep(listData);
                                    }

                                    // Pauses the calling thread for one second after each
                                    // printer's job, so three printed marks add three seconds
                                    // before the method returns.
                                    Thread.Sleep(1000);
                                    // Records printer name, driver name and sales serial number.
                                    // With a null salesH, the ?. operator leaves the serial slot
                                    // empty in the formatted text.
                                    Log.SaveLogByPrintData(string.Format("标签打印单号:{2},标题:{0}打印驱动:{1}", printer.printerName, printer.printerDI, salesH?.SerialNum));
                                }
                            }
                        }
                    }
                    else
                    {
                        // Other trade types print only when isNeedTagPrint is 1, and only the
                        // lines whose IsLabelPrint is "1".
                        if (SysConfig.GetInstance().SysINIData.isNeedTagPrint == 1)
                        {
                            // Unlike the grouped route, the total covers every line passed in,
                            // including lines not flagged for a label. Lines of 1, 2 and 0.5 with
                            // only the first flagged still store "4".
                            totalQty = lstSalesDetail.Sum(p => p.SalesQty);

                            if (salesH != null)
                                salesH.cLabelQtyStr = Math.Ceiling(totalQty).ToString();

                            // Only the exact string "1" flags a line; values such as "Y" or " 1"
                            // leave it out.
                            var lstSalePrintLabel = lstSalesDetail.FindAll(p => p.IsLabelPrint.Equals("1"));
                            if (lstSalePrintLabel != null && lstSalePrintLabel.Count > 0)
                            {
                                // The template choice here is read through INIFile from the POS
                                // section, under the key named by INIType.PrintZhiLing. It is not
                                // taken from PrintDefaultTemplateLable as on the grouped route. A
                                // value without ".grf" prints the flagged lines, sorted by LineNo,
                                // on the default tag printer.
                                if (!Common.INIFile.GetInstance().IniReadValue("POS", INIType.PrintZhiLing.ToString()).Contains(".grf"))
                                    doLableTagPrint(lstSalePrintLabel.OrderBy(p => p.LineNo).ToList(), true, salesH);
                                else
                                {

                                    // Same unit expansion as on the grouped route. A line of
                                    // exactly 1 is kept, a line above 1 is repeated by its
                                    // rounded-up count as a clone of 1, and a line below 1 is
                                    // dropped.
                                    List<SalesDetailMaster> listData = new List<SalesDetailMaster>();
                                    foreach (var item in lstSalePrintLabel)
                                    {
                                        if (item.SalesQty == Decimal.One)
                                        {
                                            listData.Add(item);
                                        }
                                        else if (item.SalesQty > Decimal.One)
                                        {
                                            SalesDetailMaster model = Common.CommonClone.ObjClone<SalesDetailMaster>.DeepClone(item);
                                            model.SalesQty = Decimal.One;

                                            // A flagged line of 3 adds the same one-unit clone
                                            // three times.
                                            for (int i = 0; i < item.SalesQty; i++)
                                            {
                                                listData.Add(model);
                                            }
                                        }
                                    }
                                    // Unlike the grouped route, no pause or print log follows this
                                    // call.
                                    PrintRLItemLabelTep(listData);
                                }
                            }
                        }
                    }
                }
                #endregion               
            }
            catch (Exception ex)
            {
                // Only ex.Message is logged, without the stack trace, and the exception is not
                // rethrown, so PrintSalesLabel always returns normally.
                Log.SaveLogByError(ex.Message);
            }
        }

        /// <summary>
        /// 商品标签打印
        /// </summary>
        /// <param name="lstSalesDetail">数据源</param>
        /// <param name="IsPrintLable">是否打印标签</param>
        /// <param name="salesH">销售单号对象</param>
        public static void doLableTagPrint(List<SalesDetailMaster> lstSalesDetail, bool IsPrintLable, SalesHMaster salesH)
        {
            // TagPrinter from the system INI data names the default label printer. A name that is
            // not a valid printer makes innerDoPrintTag show the set-printer message and return.
            string tagPrinter = SysConfig.GetInstance().SysINIData.TagPrinter;
            // No template number is passed, so the default label template dictionary is used.
            doPrintTag(lstSalesDetail, IsPrintLable, tagPrinter, salesH);
        }

        /// <summary>
        /// 预包装打印
        /// </summary>
        /// <param name="lstSalesDetail"></param>
        public static void doPrintAmt(List<SalesDetailMaster> lstSalesDetail)
        {
            // Prints one pre-packaged label that sums the whole list: the store name, the total
            // amount as an optional QR item, the date and time, and the total as text. A null or
            // empty list prints nothing.
            if (lstSalesDetail == null)
            {
                return;
            }
            if (lstSalesDetail.Count == 0)
            {
                return;
            }
            // The PrintDocument is disposed however the method leaves, whether by an early return,
            // the normal end, or the rethrown exception.
            using (PrintDocument pdoc = new PrintDocument())
            {
                try
                {
                    // An offset added to the store name's Y position. With its value of zero, the
                    // shift further down never runs.
                    decimal topMargin = 0;// 打印标签 标签边距前移
                    #region 打印设置

                    //预包装取标签打印机名
                    string strPrinter = SysConfig.GetInstance().SysINIData.TagPrinter;
                    Dictionary<string, PrintTemplateMaster> dict = null;

                    // The amount template comes from PTemplateManager. The indexer reads SHOPNAME,
                    // QRCODE, PRODUCTTIME and TOTAL, so a template without one of them throws
                    // KeyNotFoundException, which is logged and rethrown. A null dictionary
                    // returns without printing.
                    dict = PTemplateManager.GetInstance().dictAmtTemplate;

                    if (dict == null)
                    {
                        return;
                    }

                    // An empty TagPrinter falls back to the printer named by the document's
                    // default page settings. A name that is not a valid printer shows a message
                    // and stops before any label is built.
                    pdoc.PrinterSettings.PrinterName = string.IsNullOrEmpty(strPrinter) ? pdoc.DefaultPageSettings.PrinterSettings.PrinterName : strPrinter;
                    if (!pdoc.PrinterSettings.IsValid)
                    {
                        DrasaRiaMessageBox.ShowMsg("请先设置标签打印机！");
                        return;
                    }
                    #endregion
                    // Collects the tickets to print; this method adds exactly one.
                    List<Ticket> lstTicket = new List<Ticket>();
                    Ticket ticket;
                    TicketContent content;

                    #region MyRegion

                    string strPriceBit = SysConfig.GetInstance().SysINIData.PrintPrice;
                    // PrintPrice sets the decimal places for amounts: "3" gives format N3, and an
                    // empty value gives N2. The N format adds group separators for the current
                    // culture, so 1234.5 with N2 prints as 1,234.50 under an English culture.
                    var priceFormat = string.Format("N{0}", string.IsNullOrEmpty(strPriceBit) ? "2" : strPriceBit);

                    //货币符号
                    string strMoneyIconCode = SysConfig.GetInstance().G_LabelConfig.TagLabelCurrencyFlag;
                    if (!string.IsNullOrEmpty(strMoneyIconCode))
                    {
                        string temp = strMoneyIconCode;
                    }

                    #endregion


                    // Zero selects printing through the PrintDocument. Any other value sends label
                    // commands to the printer by name.
                    int intIsDriver = SysConfig.GetInstance().SysINIData.IsPrePackageDriveInstructions;

                    //销售明细条数 打印标签条数
                    ticket = new Ticket();
                    //#商户名称
                    content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["SHOPNAME"]);
                    // The shown name follows GetCustomStoreName: the local print name first, then
                    // the base print name, then the store name.
                    content.Content = GetCustomStoreName();
                    // FixedMode is set to 4 on each text, code, date and QR item built in this
                    // file; only the logo items are added without setting it.
                    content.FixedMode = 4;
                    if (topMargin != 0)
                    {
                        // Shifts the item down by topMargin in the template's Y units; skipped
                        // while topMargin is zero.
                        content.Y = content.Y + topMargin;
                    }
                    ticket.Content.Add(content);

                    //总金额

                    decimal totalAmt = 0;
                    // Sums SalesAmt over every line, so amounts of 12.50 and 7.25 give 19.75,
                    // printed as 19.75 under N2.
                    for (int i = 0; i < lstSalesDetail.Count; i++)
                    {
                        totalAmt += lstSalesDetail[i].SalesAmt;
                    }


                    content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["QRCODE"]);
                    // The QR item is added only when its template entry is set to print. The date
                    // and total items are added whatever their IsPrint value.
                    if (content.IsPrint == 1)
                    {
                        // The QR code holds the formatted total, with the same decimals and
                        // separators as the printed total.
                        content.Content = totalAmt.ToString(priceFormat);
                        content.FixedMode = 4;
                        ticket.Content.Add(content);
                    }



                    //日期
                    content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["PRODUCTTIME"]);
                    // The date text comes from SysConfig.CurrentDateTimeString rather than
                    // DateTime.Now, so its format is whatever that property supplies.
                    content.Content = SysConfig.CurrentDateTimeString;
                    content.FixedMode = 4;
                    ticket.Content.Add(content);

                    //总金额
                    content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["TOTAL"]);
                    // The same formatted total as the QR item, printed as text.
                    content.Content = totalAmt.ToString(priceFormat);
                    content.FixedMode = 4;
                    ticket.Content.Add(content);


                    // Only this single ticket is printed, so the list always yields one label,
                    // however many lines it had.
                    lstTicket.Add(ticket);

                    // IsAmtGap is used only on the command route, as the left offset. openport is
                    // always 1 here.
                    int leftPrint = SysConfig.GetInstance().SysINIData.IsAmtGap;
                    int openport = 1;

                    if (intIsDriver == 0)
                    {
                        int labelWidth = 40;
                        int labelHeight = 30;
                        // The starting sizes are 40 by 30 millimetres, and their display-unit
                        // values, 157 and 118, are the starting values of formalWidth and
                        // formalHeight. All four are replaced below.
                        int formalWidth = 157, formalHeight = 118;
                        // The label size is read from the SHOPNAME entry's PageWidth and
                        // PageHeight, which the conversion treats as millimetres. A value that
                        // parses to 0 falls back to AmtLabelWidth or AmtLabelHeight from the label
                        // settings.
                        if (dict != null && dict.Count > 0)
                        {
                            labelWidth = DataParse.GetInt(dict["SHOPNAME"].PageWidth);
                            labelHeight = DataParse.GetInt(dict["SHOPNAME"].PageHeight);
                        }

                        // Millimetres times ten gives tenths of a millimetre, which
                        // PrinterUnitConvert turns into hundredths of an inch. 40 mm is 400 tenths
                        // and becomes 157. 30 mm is 300 tenths and becomes 118.
                        formalWidth = PrinterUnitConvert.Convert((labelWidth == 0 ? (int)SysConfig.GetInstance().G_LabelConfig.AmtLabelWidth : labelWidth) * 10, PrinterUnit.TenthsOfAMillimeter, PrinterUnit.Display);
                        formalHeight = PrinterUnitConvert.Convert((labelHeight == 0 ? (int)SysConfig.GetInstance().G_LabelConfig.AmtLabelHeight : labelHeight) * 10, PrinterUnit.TenthsOfAMillimeter, PrinterUnit.Display);
                        // Outside amount compatibility mode, a custom paper size is set 10 units
                        // wider than the label, with RawKind 299. In compatibility mode the
                        // printer's paper size is kept. Margins are cleared either way.
                        if (!SysConfig.GetInstance().G_LabelConfig.AmtLabelCompatibleMode)
                        {
                            PaperSize psize = new PaperSize("DrasariaPage", formalWidth + 10, formalHeight) { RawKind = 299 };
                            pdoc.DefaultPageSettings.PaperSize = psize;
                        }
                        pdoc.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);








                        #region 打印
                        // Passes the tickets with the page size in display units and the label
                        // size in millimetres. The column setting is ColumnNumber plus one, the
                        // same group size innerDoPrintTag uses for sequence numbers. False sits
                        // where innerDoPrintTag passes IsPrintLable. A non-empty return string is
                        // an error.
                        string strError = Printer.GetInstance().DoPrintByPosition(pdoc,
                                lstTicket,
                                SysConfig.GetInstance().G_LabelConfig.TagLabelFontType, formalWidth, formalHeight, (BARCODETYPE)SysConfig.GetInstance().G_LabelConfig.AmtBarcodeType, SysConfig.GetInstance().G_LabelConfig.ShowAmtBarcodeLabel,
                                DataParse.GetInt(SysConfig.GetInstance().SysINIData.ColumnNumber) + 1,
                                DataParse.GetInt(SysConfig.GetInstance().SysINIData.ColumnClearance), false, labelWidth == 0 ? (int)SysConfig.GetInstance().G_LabelConfig.AmtLabelWidth : labelWidth, labelHeight == 0 ? (int)SysConfig.GetInstance().G_LabelConfig.AmtLabelHeight : labelHeight,
                                SysConfig.GetInstance().G_LabelConfig.CurSelectLabelTemplate);

                        // An error string is shown to the user, and the method returns without
                        // checking printer status.
                        if (!String.IsNullOrEmpty(strError))
                        {
                            DrasaRiaMessageBox.ShowMsg(strError, "提示");
                            return;
                        }
                        // After a successful hand-off, the printer's status is checked by name. A
                        // false status shows a message pointing to the hardware settings page.
                        if (!Printer.GetInstance().GetPrintStatus(pdoc.PrinterSettings.PrinterName))
                        {
                            DrasaRiaMessageBox.ShowMsg("请检查---其他--参数设置--硬件设置 中的标签打印是否开启或检查打印机是否有纸张..");
                            return;
                        }
                        #endregion
                    }
                    else
                    {
                        // On the command route, the label size comes straight from AmtLabelWidth
                        // and AmtLabelHeight, not from the template. IsAmtGap is the left offset,
                        // and the printer brand comes from the INI settings.
                        int iret = Printer.GetInstance().DoPrintByPositionCmd(strPrinter,
                                lstTicket,
                                (int)SysConfig.GetInstance().G_LabelConfig.AmtLabelWidth,
                                (int)SysConfig.GetInstance().G_LabelConfig.AmtLabelHeight, leftPrint,
                                openport, (BARCODETYPE)SysConfig.GetInstance().G_LabelConfig.AmtBarcodeType, SysConfig.GetInstance().G_LabelConfig.ShowAmtBarcodeLabel, 1,
                                SysConfig.GetInstance().SysINIData.PrinterBrand);


                        #region 打印收尾
                        // A non-zero result is logged with the logged-in staff code. Codes 1, 2
                        // and 3 each have their own message, other codes are not logged, and no
                        // message box is shown on this route.
                        if (iret != 0)
                        {
                            if (iret == 1)
                            {
                                Log.SaveLogByBusiness(string.Format("操作人员:{0},打开打印机{1}句柄失败！", SysConfig.GetInstance().G_LoginStaff.StaffCode, strPrinter));
                            }
                            else if (iret == 2)
                            {
                                Log.SaveLogByBusiness(string.Format("操作人员:{0},创建打印机{1}任务文档失败！", SysConfig.GetInstance().G_LoginStaff.StaffCode, strPrinter));
                            }
                            else if (iret == 3)
                            {
                                Log.SaveLogByBusiness(string.Format("操作人员:{0},创建打印机{1}任务页面失败！", SysConfig.GetInstance().G_LoginStaff.StaffCode, strPrinter));
                            }
                        }
                        #endregion

                    }

                    return;
                }
                catch (Exception ex)
                {
                    // Logs the full exception text and rethrows, so this method, unlike
                    // PrintSalesLabel, passes failures to its caller after the document is
                    // disposed.
                    Log.SaveLogByError(string.Format("操作人员：{0},预包装打印，错误：{1}", GetCustomStoreName(), ex));
                    throw;
                }
            }
        }

        /// <summary>
        /// 商品标签打印
        /// </summary>
        /// <param name="lstSalesDetail">数据源</param>
        /// <param name="printerName">打印机名称</param>
        public static void doPrintTag(List<SalesDetailMaster> lstSalesDetail, bool IsPrintLable, string printerName, SalesHMaster salesH)
        {
            // This wrapper always passes a null template number, so innerDoPrintTag uses
            // PTemplateManager's default label template.
            innerDoPrintTag(lstSalesDetail, IsPrintLable, printerName, salesH, null);
        }

        /// <summary>
        /// 商品标签打印
        /// </summary>
        /// <param name="lstSalesDetail">数据源</param>
        /// <param name="printerName">打印机名称</param>
        public static void innerDoPrintTag(List<SalesDetailMaster> lstSalesDetail, bool IsPrintLable, string printerName, SalesHMaster salesH, string labTemplateNo)
        {
            // A null or empty list returns before any printer, template or header field is
            // touched.
            if (lstSalesDetail == null)
            {
                return;
            }
            if (lstSalesDetail.Count == 0)
            {
                return;
            }
            // Header fields start empty, so a null salesH leaves every header-based item
            // unprinted. Each of these items is guarded by a non-empty test or a salesH null test:
            // sales number, meal or pick-up number, table, customer, delivery type, sales QR and
            // x/y count.
            string salesNo = "";
            string mealNo = "";
            string tableNo = "";
            string tableName = "";
            string custName = "";
            string logisticsTypeName = "";
            string totalLabelCount = "";
            string pickUpNumber = "";
            if (salesH != null)
            {
                salesNo = salesH.SerialNum;
                mealNo = salesH.mealNo;
                tableNo = salesH.tableNo;
                tableName = salesH.tableName;
                custName = salesH.CustName;
                // When SalesmanName2 is set, it replaces logisticsTypeName as the delivery-type
                // text printed by the PSTYPE item.
                logisticsTypeName = string.IsNullOrEmpty(salesH.SalesmanName2) ? salesH.logisticsTypeName : salesH.SalesmanName2;


                // In retail trade, lines of ItemType G are dropped before counting and printing.
                // This filter runs only when salesH is supplied.
                if (SysConfig.GetInstance().TradeType == TradeTypeEnum.Lingshou)
                {
                    lstSalesDetail = lstSalesDetail.Where(p => p.ItemType != "G").ToList();
                }

                // If the caller left cLabelQtyStr empty, the count is the rounded-up quantity sum
                // of the remaining lines, so 1 and 1.5 give "3". Otherwise the caller's string is
                // used unchanged. If retail filtering emptied the list, the else arm copies
                // cLabelQtyStr as it is.
                if (string.IsNullOrEmpty(salesH.cLabelQtyStr) && lstSalesDetail != null && lstSalesDetail.Count > 0)
                {
                    decimal q = Math.Ceiling(lstSalesDetail.Sum(p => p.SalesQty));
                    totalLabelCount = q.ToString();
                }
                else
                {
                    totalLabelCount = salesH.cLabelQtyStr;
                }
                // A non-empty pickUpNumber takes priority over mealNo in the MEALNO and
                // MEALNOQRCODE items.
                pickUpNumber = salesH.pickUpNumber; ///取货码

            }

            using (PrintDocument pdoc = new PrintDocument())
            {
                // printerName is applied without any fallback. An invalid name shows the
                // set-printer message and returns before any template is loaded.
                pdoc.PrinterSettings.PrinterName = printerName;
                if (!pdoc.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置标签打印机！");
                    return;
                }

                Dictionary<string, PrintTemplateMaster> dict = null;
                //取具体的标签模板
                if (!string.IsNullOrEmpty(labTemplateNo))
                {
                    dict = PrintTpl.GetInstance().GetMapTplFromDB(labTemplateNo);
                }
                else
                {
                    dict = PTemplateManager.GetInstance().dictLabelTemplate;
                }
                // Only DEFINE1 to DEFINE6 are checked with ContainsKey. Every other field key is
                // read with the indexer, so a template that lacks a key reached on the current
                // path throws KeyNotFoundException out of this method.
                if (dict == null)
                {
                    return;
                }



                //获取标签模板，组装标签数据
                #region 组装表签数据
                TicketContent content = null;
                Ticket ticket;
                List<Ticket> lstTicket = new List<Ticket>();
                PropertyInfo[] properties = null;
                // str, labelNo, contentNo and strValue are reused for every label. str is later
                // reused again for the print-command setting.
                string str = "";
                string labelNo, contentNo;
                string strValue = null;

                #region 1.3.0 打印模板调整

                // The price format follows the same rule as doPrintAmt. labelCount, declared next,
                // numbers labels 1, 2, 3 across all lines and becomes the x in the x/y counter.
                string strPriceBit = SysConfig.GetInstance().SysINIData.PrintPrice;
                var priceFormat = string.Format("N{0}", string.IsNullOrEmpty(strPriceBit) ? "2" : strPriceBit);

                //begin 增加计数器 标记当前打印的张数
                int labelCount = 0;
                #endregion

                //销售明细条数 打印标签条数
                for (int i = 0; i < lstSalesDetail.Count; i++)
                {
                    // Per-quantity labels apply to store trade types HP and kc, and to restaurant
                    // or drink-store trade when OpenSalesPrintItemQty is "1". Every other case
                    // prints one label per line, whatever its quantity.
                    if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "HP", StringComparison.OrdinalIgnoreCase) == 0
                        || string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "kc", StringComparison.OrdinalIgnoreCase) == 0
                        || (SysConfig.GetInstance().SysINIData.OpenSalesPrintItemQty == "1"
                           && (SysConfig.GetInstance().TradeType == TradeTypeEnum.Restaurant
                           || SysConfig.GetInstance().TradeType == TradeTypeEnum.DrinkStore)))//标签配餐时，根据商品数量生成相应数量的标签
                    {
                        // One label per started unit: Math.Ceiling turns 2.5 into three labels,
                        // and zero or a negative quantity into none. Each copy is built from
                        // scratch, so copies of one line differ only in time-based and counter
                        // items.
                        for (int j = 0; j < Math.Ceiling(lstSalesDetail[i].SalesQty); j++)
                        {
                            #region 1.3.0 打印模板调整
                            labelCount++;
                            #endregion
                            // Each pass creates a fresh ticket, and items are appended in the
                            // order the checks run, which is the order handed to the printer.
                            ticket = new Ticket();
                            SalesDetailMaster sale = lstSalesDetail[i];
                            //顶部logo（如果有Logo才能打印LOGO，否则模板取消Logo）
                            if (dict["TOPLOGO"].IsPrint == 1)
                            {
                                // Logo items are copied from the template with no content set, so
                                // only the template entry decides what is drawn.
                                content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["TOPLOGO"]);
                                ticket.Content.Add(content);
                            }

                            //#商户名称
                            if (dict["SHOPNAME"].IsPrint == 1)
                            {
                                content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["SHOPNAME"]);

                                // When IsPrintTitleName is 1, the item prints the entry's Remark,
                                // a colon, then the value. Otherwise it prints the bare value.
                                // Most items follow this pattern; some use a space or put the
                                // value first in the format arguments.
                                if (content.IsPrintTitleName == 1)
                                {
                                    content.Content = string.Format("{0}:{1}", content.Remark,
                                        SysConfig.GetInstance().G_StoreInfo.StoreName);
                                }
                                else
                                {
                                    content.Content = SysConfig.GetInstance().G_StoreInfo.StoreName;
                                }
                                content.FixedMode = 4;
                                ticket.Content.Add(content);
                            }

                            //#商品名称
                            if (dict["COMMODITYNAME"].IsPrint == 1)
                            {
                                content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["COMMODITYNAME"]);

                                if (content.IsPrintTitleName == 1)
                                {
                                    // A line with ReturnKPrint "1" gets the return marker in front
                                    // of its name, in both title forms.
                                    content.Content = string.Format("{0}:{1}", content.Remark,
                                        sale.ReturnKPrint == "1" ? "【退】" + sale.ItemName : sale.ItemName);
                                }
                                else
                                {
                                    content.Content = sale.ReturnKPrint == "1" ? "【退】" + sale.ItemName : sale.ItemName;
                                }

                                content.FixedMode = 4;
                                ticket.Content.Add(content);
                            }

                            //口味
                            if (dict["KwRemark"].IsPrint == 1 && !string.IsNullOrEmpty(sale.Define1))
                            {
                                // The flavour item needs a non-empty Define1 on this route; the
                                // entry is converted only after that test.
                                content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["KwRemark"]);
                                var flavorText = sale.Define1 ?? "";
                                if (string.IsNullOrEmpty(flavorText))
                                {
                                    flavorText = sale.Define5 ?? "";
                                }
                                var kwremark = string.Empty;
                                // The flavour text is split on semicolons. Each part is reduced to
                                // the text after its first colon, or kept whole if it has none,
                                // and the parts are joined with commas. "Sweet:Low;Ice:None" gives
                                // "Low,None", and a part "a:b:c" contributes only "b".
                                var temp = flavorText.Split(';');
                                if (temp != null && temp.Count() > 0)
                                {
                                    for (int k = 0; k < temp.Length; k++)
                                    {
                                        var t = temp[k];
                                        // The last part gets no trailing comma; every other part
                                        // is followed by one.
                                        if (k == temp.Length - 1)
                                        {
                                            if (t.Contains(':'))
                                            {
                                                var nameValue = t.Split(':');
                                                kwremark += nameValue[1];
                                            }
                                            else
                                            {
                                                kwremark += t;
                                            }
                                        }
                                        else
                                        {
                                            t = temp[k];
                                            if (t.Contains(':'))
                                            {
                                                var nameValue = t.Split(':');
                                                kwremark += nameValue[1] + ",";
                                            }
                                            else
                                            {
                                                kwremark += t + ",";
                                            }
                                        }
                                    }
                                }
                                if (content.IsPrintTitleName == 1)
                                {
                                    content.Content = string.Format("{0}:{1}",
                                        content.Remark,
                                        kwremark.Trim(','));
                                }
                                else
                                {
                                    // Trim(',') strips commas left by empty parts at either end.
                                    // "Sweet:Low;" first builds "Low," and prints as "Low".
                                    content.Content = kwremark.Trim(',');
                                }
                                content.FixedMode = 4;
                                ticket.Content.Add(content);
                            }

                            //餐厅投喂
                            if (dict["FEEDING"].IsPrint == 1)
                            {
                                // The feeding text falls back to Define2 when feedingName is
                                // empty. The item is still added when both are empty, printing
                                // only the Remark and colon when titled.
                                var feedingName = sale.feedingName ?? "";
                                if (string.IsNullOrEmpty(feedingName))
                                {
                                    feedingName = sale.Define2 ?? "";
                                }

                                content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["FEEDING"]);
                                if (content.IsPrintTitleName == 1)
                                {
                                    content.Content = string.Format("{0}:{1}",
                                        content.Remark,
                                        feedingName);
                                }
                                else
                                {
                                    content.Content = feedingName;
                                }
                                content.FixedMode = 4;
                                ticket.Content.Add(content);

                            }

                            //#小票号
                            if (dict["SalesNo"].IsPrint == 1 && !string.IsNullOrEmpty(salesNo))
                            {
                                // salesNo is non-empty only when salesH was supplied, so salesH
                                // can be dereferenced here. Orders with waimaiType m, e or c show
                                // daySeq after a fixed platform prefix and #. These forms ignore
                                // IsPrintTitleName.
                                content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["SalesNo"]);
                                var shownNo = string.Empty;
                                if (salesH.waimaiType == "m" || salesH.waimaiType == "e" || salesH.waimaiType == "c")
                                {
                                    shownNo = salesH.daySeq;
                                    if (salesH.waimaiType == "m")
                                    {
                                        content.Content = string.Format("{0}:#{1}", "美团", shownNo);
                                    }
                                    else if (salesH.waimaiType == "e")
                                    {
                                        content.Content = string.Format("{0}:#{1}", "饿了么", shownNo);
                                    }
                                    else
                                    {
                                        // For type c, fromTypeName becomes the prefix only when
                                        // both fromType and fromTypeName are set; otherwise a
                                        // fixed prefix is used.
                                        if (!string.IsNullOrEmpty(salesH.fromType) && !string.IsNullOrEmpty(salesH.fromTypeName))
                                        {
                                            content.Content = salesH.fromTypeName + ":#" + salesH.daySeq.ToString();
                                        }
                                        else
                                        {
                                            content.Content = "餐道:#" + salesH.daySeq.ToString();
                                        }
                                    }

                                }
                                else
                                {
                                    shownNo = salesNo;
                                    // Other orders show only the last five characters of the
                                    // serial number, so "S0012345" prints as "12345". A number of
                                    // five characters or fewer prints whole.
                                    if (shownNo.Length >= 5)
                                    {
                                        shownNo = salesNo.Substring(salesNo.Length - 5, 5);
                                    }
                                    if (content.IsPrintTitleName == 1)
                                    {
                                        content.Content = string.Format("{0}:{1}", content.Remark,
                                           shownNo);
                                    }
                                    else
                                    {
                                        content.Content = shownNo;
                                    }
                                }
                                content.FixedMode = 4;
                                ticket.Content.Add(content);
                            }

                            //#商品CODE-条码
                            if (dict["BARCODE"].IsPrint == 1)
                            {

                                content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["BARCODE"]);
                                // BARCODE and BARCODETEXT both carry the line's ItemCode, each
                                // controlled by its own template entry.
                                content.Content = lstSalesDetail[i].ItemCode;
                                content.FixedMode = 4;
                                ticket.Content.Add(content);
                            }


                            //#商品CODE
                            if (dict["BARCODETEXT"].IsPrint == 1)
                            {
                                content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["BARCODETEXT"]);
                                content.Content = lstSalesDetail[i].ItemCode;
                                content.FixedMode = 4;
                                ticket.Content.Add(content);
                            }


                            // IsPrintLable true builds a sale-line label. The price includes
                            // add-ons, and a separate quantity or weight item may follow. False
                            // builds a price tag, where a weighed line carries its quantity inside
                            // the price text.
                            if (IsPrintLable)
                            {
                                //#实际价格
                                if (dict["PRICE"].IsPrint == 1)
                                {
                                    content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["PRICE"]);
                                    if (sale.LstAdditionSales != null && sale.LstAdditionSales.Count > 0)
                                    {
                                        // With add-ons, the price is SalesPrice plus each add-on's
                                        // SalesAmt, so 12.00 with add-ons of 2.00 and 3.00 prints
                                        // the Remark then 17.00. The Remark always comes first
                                        // here, whatever IsPrintTitleName says.
                                        var sumprice = sale.LstAdditionSales.Sum(p => p.SalesAmt) + sale.SalesPrice;
                                        content.Content = string.Format("{1} {0}",
                                           sumprice.ToString(priceFormat),
                                           content.Remark);
                                    }
                                    else
                                    {
                                        content.Content = string.Format("{1} {0}",
                                           sale.SalesPrice.ToString(priceFormat),
                                           content.Remark);
                                    }

                                    content.FixedMode = 4;
                                    ticket.Content.Add(content);
                                }

                                //#数量
                                if (dict["QTY"].IsPrint == 1 && sale.SalesQty != Decimal.Zero)
                                {
                                    // The QTY item is skipped for a zero quantity. MeasureFlag Z
                                    // marks a weighed line, so its text reads as a weight. The
                                    // decimal keeps its own scale, so 0.500 prints as 0.500.
                                    content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["QTY"]);
                                    if (sale.MeasureFlag == "Z")
                                    {
                                        content.Content = "重量:" + sale.SalesQty;
                                    }
                                    else
                                    {
                                        content.Content = "数量:" + sale.SalesQty;
                                    }
                                    content.FixedMode = 4;
                                    ticket.Content.Add(content);
                                }
                            }
                            else
                            {
                                //#实际价格
                                if (dict["PRICE"].IsPrint == 1)
                                {
                                    content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["PRICE"]);
                                    if (sale.MeasureFlag == "Z")
                                    {
                                        // On a tag, a weighed line prints Remark, price, a fixed
                                        // word and its quantity. Price 9.90 and quantity 0.35 give
                                        // the Remark, 9.90, the word, then 0.35.
                                        content.Content = string.Format("{2} {0} 数量 {1}",
                                            sale.SalesPrice.ToString(priceFormat),
                                            sale.SalesQty, content.Remark);
                                    }
                                    else
                                    {
                                        // On a tag, a counted line prints only the Remark and the
                                        // formatted price.
                                        content.Content = string.Format("{1} {0}",
                                            sale.SalesPrice.ToString(priceFormat),
                                            content.Remark);
                                    }
                                    content.FixedMode = 4;
                                    ticket.Content.Add(content);
                                }
                            }



                            // UNIT and the items after it, up to the sale-line-only block, are
                            // added in both layouts.
                            if (dict["UNIT"].IsPrint == 1)
                            {
                                content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["UNIT"]);

                                if (content.IsPrintTitleName == 1)
                                {
                                    content.Content = string.Format("{0}:{1}", content.Remark, sale.UnitName);
                                }
                                else
                                {
                                    content.Content = sale.UnitName;
                                }

                                content.FixedMode = 4;
                                ticket.Content.Add(content);
                            }

                            //#会员名称
                            if (custName != null && custName.Length > 0 && dict["CUSTNAME"].IsPrint == 1)
                            {
                                // The customer name prints only when salesH supplied a non-empty
                                // CustName. The length test runs first, so the CUSTNAME key is not
                                // read otherwise.
                                content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["CUSTNAME"]);

                                if (content.IsPrintTitleName == 1)
                                {
                                    content.Content = string.Format("{0}:{1}", content.Remark, custName);
                                }
                                else
                                {
                                    content.Content = custName;
                                }
                                content.FixedMode = 4;
                                ticket.Content.Add(content);
                            }

                            //vip价格
                            if (dict["VIPPRICE"].IsPrint == 1)
                            {
                                content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["VIPPRICE"]);

                                if (content.IsPrintTitleName == 1)
                                {
                                    // The VIP price uses the same decimal format as the sale
                                    // price, whether or not the line has a VIP price different
                                    // from zero.
                                    content.Content = string.Format("{0}:{1}", content.Remark, sale.VIPPrice.ToString(priceFormat));
                                }
                                else
                                {
                                    content.Content = sale.VIPPrice.ToString(priceFormat);
                                }
                                content.FixedMode = 4;
                                ticket.Content.Add(content);
                            }

                            //#规格
                            if (dict["SPECIAL"].IsPrint == 1)
                            {
                                content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["SPECIAL"]);

                                if (content.IsPrintTitleName == 1)
                                {
                                    // SPECIAL, PRODUCTADDR and SysTime pass the value first to the
                                    // format. The {1}:{0} pattern still prints Remark, colon,
                                    // value.
                                    content.Content = string.Format("{1}:{0}", sale.Specificateion, content.Remark);
                                }
                                else
                                {
                                    content.Content = sale.Specificateion;
                                }

                                content.FixedMode = 4;
                                ticket.Content.Add(content);
                            }

                            //#产地
                            if (dict["PRODUCTADDR"].IsPrint == 1)
                            {
                                content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["PRODUCTADDR"]);

                                if (content.IsPrintTitleName == 1)
                                {
                                    content.Content = string.Format("{1}:{0}", sale.PlaceOrigin, content.Remark);
                                }
                                else
                                {
                                    content.Content = sale.PlaceOrigin;
                                }
                                content.FixedMode = 4;
                                ticket.Content.Add(content);
                            }

                            //#日期
                            if (dict["SysTime"].IsPrint == 1)
                            {
                                content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["SysTime"]);

                                if (content.IsPrintTitleName == 1)
                                {
                                    // SysTime is read as each label is built, to the minute, as
                                    // yyyy-MM-dd HH:mm. Labels built across a minute boundary can
                                    // show different times.
                                    content.Content = string.Format("{1}:{0}",
                                        DateTime.Now.ToString("yyyy-MM-dd HH:mm"), content.Remark);
                                }
                                else
                                {
                                    content.Content = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                                }
                                content.FixedMode = 4;
                                ticket.Content.Add(content);
                            }

                            // The sequence number, meal or pick-up number, table items, QR codes,
                            // component, grade and extra-material fields appear only on sale-line
                            // labels.
                            if (IsPrintLable)
                            {
                                //#序号
                                content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["LineNo"]);
                                // The LineNo entry is converted before its print flag is read, and
                                // the null test guards the converted item rather than the
                                // dictionary entry.
                                if (content != null && content.IsPrint == 1)
                                {
                                    var colnumber = DataParse.GetInt(SysConfig.GetInstance().SysINIData.ColumnNumber);
                                    colnumber += 1;

                                    int iStartLineno = string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.PrintLabelStartLineNo) ? 1 : DataParse.GetInt(SysConfig.GetInstance().SysINIData.PrintLabelStartLineNo);
                                    int secbillno = (i + 1) / colnumber;
                                    if ((i + 1) % colnumber != 0)
                                    {
                                        secbillno++;
                                    }
                                    content.Content = (secbillno + iStartLineno - 1).ToString();
                                    content.FixedMode = 4;
                                    ticket.Content.Add(content);
                                }

                                // #牌号 /取货码
                                if (dict["MEALNO"].IsPrint == 1)
                                {
                                    // pickUpNumber wins over mealNo, and nothing is added when
                                    // both are empty. The titled form uses a fixed label word
                                    // instead of the entry's Remark.
                                    if (string.IsNullOrEmpty(pickUpNumber))
                                    {
                                        if (!string.IsNullOrEmpty(mealNo))
                                        {
                                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["MEALNO"]);
                                            if (content.IsPrintTitleName == 1)
                                            {
                                                content.Content = string.Format("{1}:{0}",
                                                    mealNo, "牌号");
                                            }
                                            else
                                            {
                                                content.Content = mealNo;
                                            }

                                            content.FixedMode = 4;
                                            ticket.Content.Add(content);
                                        }

                                    }
                                    else if (!string.IsNullOrEmpty(pickUpNumber))
                                    {
                                        // The pick-up form has its own fixed label word when
                                        // titled, so the label shows which kind of number it is.
                                        content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["MEALNO"]);
                                        if (content.IsPrintTitleName == 1)
                                        {
                                            content.Content = string.Format("{1}:{0}",
                                                pickUpNumber, "取货码");
                                        }
                                        else
                                        {
                                            content.Content = pickUpNumber;
                                        }
                                        content.FixedMode = 4;
                                        ticket.Content.Add(content);
                                    }
                                }

                                //#台号
                                if (dict["TABLENO"].IsPrint == 1 && !string.IsNullOrEmpty(tableNo))
                                {
                                    // The table number is prefixed with a fixed word and ignores
                                    // IsPrintTitleName.
                                    content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["TABLENO"]);
                                    content.Content = "桌号:" + tableNo;
                                    content.FixedMode = 4;
                                    ticket.Content.Add(content);
                                }

                                //#桌台名称
                                if (dict["TABLENAME"].IsPrint == 1 && !string.IsNullOrEmpty(tableNo))
                                {
                                    // The table-name item is added when tableNo is non-empty, and
                                    // prints tableName after a fixed word.
                                    content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["TABLENAME"]);
                                    content.Content = "桌台名称:" + tableName;
                                    content.FixedMode = 4;
                                    ticket.Content.Add(content);
                                }

                                //#小票号二维码
                                if (dict["SALESQRCODE"].IsPrint == 1 && salesH != null)
                                {
                                    // The QR code carries salesH.SalesNo, a different field from
                                    // the SerialNum behind the printed sales number.
                                    content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["SALESQRCODE"]);
                                    content.Content = salesH.SalesNo;
                                    content.FixedMode = 4;
                                    ticket.Content.Add(content);
                                }

                                //#牌号二维码
                                if (dict["MEALNOQRCODE"].IsPrint == 1)
                                {
                                    // The MEALNOQRCODE entry is converted first, but added only
                                    // when a pick-up or meal number exists, with the same priority
                                    // as the MEALNO item.
                                    content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["MEALNOQRCODE"]);
                                    if (string.IsNullOrEmpty(pickUpNumber))
                                    {
                                        if (!string.IsNullOrEmpty(mealNo))
                                        {
                                            content.Content = mealNo;
                                            content.FixedMode = 4;
                                            ticket.Content.Add(content);
                                        }

                                    }
                                    else if (!string.IsNullOrEmpty(pickUpNumber))
                                    {

                                        content.Content = pickUpNumber;
                                        content.FixedMode = 4;
                                        ticket.Content.Add(content);
                                    }

                                }

                                //规格
                                if (dict["COMPONENT"].IsPrint == 1)
                                {
                                    content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["COMPONENT"]);
                                    if (content.IsPrintTitleName == 1)
                                    {
                                        // COMPONENT, GRADE and PLUSMATERIAL print Remark, a space,
                                        // then the value when titled; no colon is used.
                                        content.Content = string.Format("{1} {0}",
                                            sale.Component, content.Remark);
                                    }
                                    else
                                        content.Content = sale.Component;
                                    content.FixedMode = 4;
                                    ticket.Content.Add(content);
                                }
                                //等级
                                if (dict["GRADE"].IsPrint == 1)
                                {
                                    content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["GRADE"]);
                                    if (content.IsPrintTitleName == 1)
                                    {
                                        content.Content = string.Format("{1} {0}",
                                            sale.Grade, content.Remark);
                                    }
                                    else
                                        content.Content = sale.Grade;
                                    content.FixedMode = 4;
                                    ticket.Content.Add(content);
                                }
                                //加料
                                if (dict["PLUSMATERIAL"].IsPrint == 1)
                                {
                                    content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["PLUSMATERIAL"]);
                                    if (content.IsPrintTitleName == 1)
                                    {
                                        content.Content = string.Format("{1} {0}",
                                            sale.PlusMaterial, content.Remark);
                                    }
                                    else
                                        content.Content = sale.PlusMaterial;
                                    content.FixedMode = 4;
                                    ticket.Content.Add(content);
                                }

                            }



                            //生产日期
                            if (dict["PRODUCTIONDATE"].IsPrint == 1)
                            {
                                content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["PRODUCTIONDATE"]);
                                if (content.IsPrintTitleName == 1)
                                {
                                    // ProductionDate and ValidityDaysName are printed as the line
                                    // holds them, with no date formatting.
                                    content.Content = string.Format("{1}:{0}",
                                        sale.ProductionDate, content.Remark);
                                }
                                else
                                    content.Content = sale.ProductionDate;
                                content.FixedMode = 4;
                                ticket.Content.Add(content);
                            }

                            //有效期
                            if (dict["EXPIREDDATE"].IsPrint == 1)
                            {
                                content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["EXPIREDDATE"]);
                                if (content.IsPrintTitleName == 1)
                                {
                                    content.Content = string.Format("{1}:{0}",
                                        sale.ValidityDaysName, content.Remark);
                                }
                                else
                                    content.Content = sale.ValidityDaysName;
                                content.FixedMode = 4;
                                ticket.Content.Add(content);
                            }

                            //商品二维码
                            if (dict["ItemQR"].IsPrint == 1)
                            {

                                content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["ItemQR"]);
                                // The item QR encodes ItemCode, the same value as the barcode
                                // items.
                                content.Content = sale.ItemCode;
                                content.FixedMode = 4;
                                ticket.Content.Add(content);
                            }

                            //配送类型
                            if (dict["PSTYPE"].IsPrint == 1 && !string.IsNullOrEmpty(logisticsTypeName))
                            {
                                // The delivery type prints only when it is non-empty, which can
                                // happen only with a supplied salesH.
                                content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["PSTYPE"]);
                                content.Content = logisticsTypeName;
                                content.FixedMode = 4;
                                ticket.Content.Add(content);
                            }

                            //打印张数x/y
                            if (dict["DDCOUNT"].IsPrint == 1 && !string.IsNullOrEmpty(totalLabelCount))
                            {
                                content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["DDCOUNT"]);
                                // The counter prints labelCount over totalLabelCount, so the
                                // second of four labels shows 2/4. Since cLabelQtyStr may cover a
                                // whole sale, one grouped printer can print 1/4 and 2/4 while the
                                // rest go to another printer.
                                content.Content = labelCount + "/" + totalLabelCount;
                                content.FixedMode = 4;
                                ticket.Content.Add(content);
                            }

                            //打印生成时间
                            if (dict["CREATEDTIME"].IsPrint == 1)
                            {
                                // ItemCreatedTime is printed as stored on the line.
                                content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["CREATEDTIME"]);

                                if (content.IsPrintTitleName == 1)
                                {
                                    content.Content = string.Format("{0}:{1}", content.Remark,
                                        sale.ItemCreatedTime);
                                }
                                else
                                {
                                    content.Content = sale.ItemCreatedTime;
                                }

                                content.FixedMode = 4;
                                ticket.Content.Add(content);
                            }


                            //底部图片（如果有图片才能打印Logo，否则模板取消Logo）
                            if (dict["BOTTOMLOGO"].IsPrint == 1)
                            {
                                content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["BOTTOMLOGO"]);
                                ticket.Content.Add(content);
                            }

                            // Reflection lists the public properties of the line's runtime type,
                            // so DEFINE items can print any property named in the mapping.
                            properties = lstSalesDetail[i].GetType().GetProperties();


                            //自定义内容
                            for (int defineNo = 1; defineNo <= 6; defineNo++)
                            {
                                // DEFINE1 to DEFINE6 are optional. A missing key, or a print flag
                                // other than 1, skips that slot.
                                labelNo = "DEFINE" + defineNo;
                                if (dict.ContainsKey(labelNo))
                                {
                                    if (dict[labelNo].IsPrint == 1)
                                    {
                                        contentNo = dict[labelNo].Content;
                                        content = PrintTpl.GetInstance().ConvertDB2Ticket(dict[labelNo]);

                                        //自定义内容，动态字段
                                        if (contentNo.Contains("#"))
                                        {
                                            // Content containing # is a field reference. Its first
                                            // character is dropped and the rest is looked up in
                                            // DictLabelMapSelfDefine for a property name, so
                                            // "#Weight" uses key "Weight". A key missing from the
                                            // map skips the slot through continue.
                                            contentNo = contentNo.Substring(1);
                                            if (!SysConfig.GetInstance().G_LabelConfig.DictLabelMapSelfDefine.ContainsKey(contentNo))
                                            {
                                                continue;
                                            }
                                            string strPropertyName = SysConfig.GetInstance().G_LabelConfig.DictLabelMapSelfDefine[contentNo];
                                            foreach (var pro in properties)
                                            {
                                                if (pro.Name == strPropertyName)
                                                {
                                                    if (IsPrintLable)
                                                    {
                                                        // On sale-line labels the value is prefixed with the
                                                        // key and a colon; on tags it prints alone.
                                                        // Convert.ToString turns a null property value into
                                                        // an empty string.
                                                        strValue = string.Format("{0}:{1}", contentNo, Convert.ToString(pro.GetValue(lstSalesDetail[i], null)));
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        strValue = string.Format("{0}", Convert.ToString(pro.GetValue(lstSalesDetail[i], null)));
                                                        break;
                                                    }

                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Content without # is printed as it is.
                                            strValue = contentNo;
                                        }

                                        content.Content = strValue;
                                        content.FixedMode = 4;
                                        ticket.Content.Add(content);
                                    }
                                }
                            }

                            // One ticket per label copy is appended, and list order is print
                            // order.
                            lstTicket.Add(ticket);

                        }
                    }
                    else
                    {
                        // Logs each time a line takes the one-label route, once per line.
                        Log.SaveLogByPrintData("标签打印走else分支");
                        #region 1.3.0 打印模板调整
                        // On this route labelCount rises once per line. totalLabelCount can still
                        // be a rounded quantity sum from cLabelQtyStr.
                        labelCount++;
                        #endregion
                        ticket = new Ticket();
                        // Each line is read by index, and the same line supplies every item on
                        // this single label.
                        SalesDetailMaster sale = lstSalesDetail[i];
                        //顶部logo（如果有Logo才能打印LOGO，否则模板取消Logo）
                        if (dict["TOPLOGO"].IsPrint == 1)
                        {
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["TOPLOGO"]);
                            ticket.Content.Add(content);
                        }

                        //#商户名称
                        if (dict["SHOPNAME"].IsPrint == 1)
                        {
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["SHOPNAME"]);

                            if (content.IsPrintTitleName == 1)
                            {
                                content.Content = string.Format("{0}:{1}", content.Remark,
                                    SysConfig.GetInstance().G_StoreInfo.StoreName);
                            }
                            else
                            {
                                content.Content = SysConfig.GetInstance().G_StoreInfo.StoreName;
                            }
                            content.FixedMode = 4;
                            ticket.Content.Add(content);
                        }

                        //#商品名称
                        if (dict["COMMODITYNAME"].IsPrint == 1)
                        {
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["COMMODITYNAME"]);

                            if (content.IsPrintTitleName == 1)
                            {
                                content.Content = string.Format("{0}:{1}", content.Remark,
                                    sale.ReturnKPrint == "1" ? "【退】" + sale.ItemName : sale.ItemName);
                            }
                            else
                            {
                                content.Content = sale.ReturnKPrint == "1" ? "【退】" + sale.ItemName : sale.ItemName;
                            }

                            content.FixedMode = 4;
                            ticket.Content.Add(content);
                        }

                        //口味
                        if (dict["KwRemark"].IsPrint == 1)
                        {
                            // On this route the flavour item is added whenever enabled, even for
                            // an empty Define1. Define5 is not consulted.
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["KwRemark"]);
                            var flavorText = sale.Define1 ?? "";
                            var kwremark = string.Empty;
                            // Text with no space prints whole. Otherwise each space-separated
                            // name:value token adds ",value", so "Sweet:Low Ice:None" gives
                            // "Low,None" after trimming. A token without exactly one colon resets
                            // the text to the whole Define1, and later tokens append to that.
                            var temp = flavorText.Trim().Split(' ');
                            if (!flavorText.Contains(' '))
                            {
                                kwremark = flavorText;
                            }
                            else
                            {
                                foreach (var t in temp)
                                {
                                    if (!string.IsNullOrEmpty(t))
                                    {
                                        var nameValue = t.Split(':');
                                        if (nameValue.Length == 2)
                                        {
                                            kwremark = kwremark + "," + nameValue[1];
                                        }
                                        else
                                        {
                                            kwremark = flavorText;
                                        }


                                    }
                                }
                            }


                            if (content.IsPrintTitleName == 1)
                            {
                                content.Content = string.Format("{0}:{1}",
                                    content.Remark,
                                    kwremark.Trim(','));
                            }
                            else
                            {
                                content.Content = kwremark.Trim(',');
                            }
                            content.FixedMode = 4;
                            ticket.Content.Add(content);
                        }

                        //餐厅投喂
                        if (dict["FEEDING"].IsPrint == 1)
                        {
                            // The feeding text uses the same Define2 fallback as the per-quantity
                            // route.
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["FEEDING"]);
                            var feedingName = sale.feedingName ?? "";
                            if (string.IsNullOrEmpty(feedingName))
                            {
                                feedingName = sale.Define2 ?? "";
                            }
                            if (content.IsPrintTitleName == 1)
                            {
                                content.Content = string.Format("{0}:{1}",
                                    content.Remark,
                                    feedingName);
                            }
                            else
                            {
                                content.Content = feedingName;
                            }
                            content.FixedMode = 4;
                            ticket.Content.Add(content);

                        }

                        //#小票号
                        if (dict["SalesNo"].IsPrint == 1 && !string.IsNullOrEmpty(salesNo))
                        {
                            // The sales-number forms match the per-quantity route: a platform
                            // prefix and daySeq for types m, e and c, otherwise the last five
                            // characters.
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["SalesNo"]);
                            str = string.Empty;
                            if (salesH.waimaiType == "m" || salesH.waimaiType == "e" || salesH.waimaiType == "c")
                            {
                                str = salesH.daySeq;
                                if (salesH.waimaiType == "m")
                                {
                                    content.Content = string.Format("{0}:#{1}", "美团", str);
                                }
                                else if (salesH.waimaiType == "e")
                                {
                                    content.Content = string.Format("{0}:#{1}", "饿了么", str);
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(salesH.fromType) && !string.IsNullOrEmpty(salesH.fromTypeName))
                                    {
                                        content.Content = salesH.fromTypeName + ":#" + salesH.daySeq.ToString();
                                    }
                                    else
                                    {
                                        content.Content = "餐道:#" + salesH.daySeq.ToString();
                                    }
                                }

                            }
                            else
                            {
                                str = salesNo;
                                if (str.Length >= 5)
                                {
                                    str = salesNo.Substring(salesNo.Length - 5, 5);
                                }
                                if (content.IsPrintTitleName == 1)
                                {
                                    content.Content = string.Format("{0}:{1}", content.Remark,
                                       str);
                                }
                                else
                                {
                                    content.Content = str;
                                }
                            }
                            content.FixedMode = 4;
                            ticket.Content.Add(content);
                        }

                        //#商品CODE-条码
                        if (dict["BARCODE"].IsPrint == 1)
                        {

                            // Both code items carry ItemCode, as on the per-quantity route.
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["BARCODE"]);
                            content.Content = lstSalesDetail[i].ItemCode;
                            content.FixedMode = 4;
                            ticket.Content.Add(content);
                        }

                        //#商品CODE
                        if (dict["BARCODETEXT"].IsPrint == 1)
                        {
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["BARCODETEXT"]);
                            content.Content = lstSalesDetail[i].ItemCode;
                            content.FixedMode = 4;
                            ticket.Content.Add(content);
                        }

                        if (IsPrintLable)
                        {
                            //#实际价格
                            if (dict["PRICE"].IsPrint == 1)
                            {
                                // On this route the sale-line price is SalesPrice alone; add-on
                                // amounts are not included.
                                content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["PRICE"]);
                                content.Content = string.Format("{1} {0}",
                                    sale.SalesPrice.ToString(priceFormat),
                                    content.Remark);

                                content.FixedMode = 4;
                                ticket.Content.Add(content);
                            }

                            //#数量
                            if (dict["QTY"].IsPrint == 1 && sale.SalesQty != Decimal.Zero)
                            {
                                // The quantity item is skipped at zero and reads as weight for
                                // MeasureFlag Z.
                                content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["QTY"]);
                                if (sale.MeasureFlag == "Z")
                                {
                                    content.Content = "重量:" + sale.SalesQty;
                                }
                                else
                                {
                                    content.Content = "数量:" + sale.SalesQty;
                                }
                                content.FixedMode = 4;
                                ticket.Content.Add(content);
                            }

                            //规格
                            if (dict["COMPONENT"].IsPrint == 1)
                            {
                                // Here COMPONENT, GRADE and PLUSMATERIAL follow quantity directly,
                                // so they are added before UNIT and sit earlier in the ticket than
                                // on the per-quantity route.
                                content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["COMPONENT"]);
                                if (content.IsPrintTitleName == 1)
                                {
                                    content.Content = string.Format("{1} {0}",
                                        sale.Component, content.Remark);
                                }
                                else
                                    content.Content = sale.Component;
                                content.FixedMode = 4;
                                ticket.Content.Add(content);
                            }
                            //等级
                            if (dict["GRADE"].IsPrint == 1)
                            {
                                content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["GRADE"]);
                                if (content.IsPrintTitleName == 1)
                                {
                                    content.Content = string.Format("{1} {0}",
                                        sale.Grade, content.Remark);
                                }
                                else
                                    content.Content = sale.Grade;
                                content.FixedMode = 4;
                                ticket.Content.Add(content);
                            }
                            //加料
                            if (dict["PLUSMATERIAL"].IsPrint == 1)
                            {
                                content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["PLUSMATERIAL"]);
                                if (content.IsPrintTitleName == 1)
                                {
                                    content.Content = string.Format("{1} {0}",
                                        sale.PlusMaterial, content.Remark);
                                }
                                else
                                    content.Content = sale.PlusMaterial;
                                content.FixedMode = 4;
                                ticket.Content.Add(content);
                            }
                        }
                        else
                        {
                            //#实际价格
                            if (dict["PRICE"].IsPrint == 1)
                            {
                                // The tag price text matches the per-quantity route: weighed lines
                                // include the quantity.
                                content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["PRICE"]);
                                if (sale.MeasureFlag == "Z")
                                {
                                    content.Content = string.Format("{2} {0} 数量 {1}",
                                        sale.SalesPrice.ToString(priceFormat),
                                        sale.SalesQty, content.Remark);
                                }
                                else
                                {
                                    content.Content = string.Format("{1} {0}",
                                        sale.SalesPrice.ToString(priceFormat),
                                        content.Remark);
                                }
                                content.FixedMode = 4;
                                ticket.Content.Add(content);
                            }
                        }


                        // From UNIT on, items follow the per-quantity order again.
                        if (dict["UNIT"].IsPrint == 1)
                        {
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["UNIT"]);

                            if (content.IsPrintTitleName == 1)
                            {
                                content.Content = string.Format("{0}:{1}", content.Remark, sale.UnitName);
                            }
                            else
                            {
                                content.Content = sale.UnitName;
                            }

                            content.FixedMode = 4;
                            ticket.Content.Add(content);
                        }

                        //#会员名称
                        if (custName != null && custName.Length > 0 && dict["CUSTNAME"].IsPrint == 1)
                        {
                            // Printed only when salesH supplied a customer name.
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["CUSTNAME"]);
                            if (content.IsPrintTitleName == 1)
                            {
                                content.Content = string.Format("{0}:{1}", content.Remark, custName);
                            }
                            else
                            {
                                content.Content = custName;
                            }
                            content.FixedMode = 4;
                            ticket.Content.Add(content);
                        }

                        //vip价格
                        if (dict["VIPPRICE"].IsPrint == 1)
                        {
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["VIPPRICE"]);
                            if (content.IsPrintTitleName == 1)
                            {
                                content.Content = string.Format("{0}:{1}", content.Remark, sale.VIPPrice.ToString(priceFormat));
                            }
                            else
                            {
                                content.Content = sale.VIPPrice.ToString(priceFormat);
                            }
                            content.FixedMode = 4;
                            ticket.Content.Add(content);
                        }

                        //#规格
                        if (dict["SPECIAL"].IsPrint == 1)
                        {
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["SPECIAL"]);

                            if (content.IsPrintTitleName == 1)
                            {
                                content.Content = string.Format("{1}:{0}", sale.Specificateion, content.Remark);
                            }
                            else
                            {
                                content.Content = sale.Specificateion;
                            }

                            content.FixedMode = 4;
                            ticket.Content.Add(content);
                        }

                        //#产地
                        if (dict["PRODUCTADDR"].IsPrint == 1)
                        {
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["PRODUCTADDR"]);

                            if (content.IsPrintTitleName == 1)
                            {
                                content.Content = string.Format("{1}:{0}", sale.PlaceOrigin, content.Remark);
                            }
                            else
                            {
                                content.Content = sale.PlaceOrigin;
                            }
                            content.FixedMode = 4;
                            ticket.Content.Add(content);
                        }

                        //#日期
                        if (dict["SysTime"].IsPrint == 1)
                        {
                            // The time is taken per label, to the minute.
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["SysTime"]);

                            if (content.IsPrintTitleName == 1)
                            {
                                content.Content = string.Format("{1}:{0}",
                                    DateTime.Now.ToString("yyyy-MM-dd HH:mm"), content.Remark);
                            }
                            else
                            {
                                content.Content = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                            }
                            content.FixedMode = 4;
                            ticket.Content.Add(content);
                        }

                        if (IsPrintLable)
                        {
                            //#序号
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["LineNo"]);
                            if (content != null && content.IsPrint == 1)
                            {
                                // The same sequence rule as the per-quantity route, and here each
                                // line yields exactly one label.
                                var colnumber = DataParse.GetInt(SysConfig.GetInstance().SysINIData.ColumnNumber);
                                colnumber += 1;

                                int iStartLineno = string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.PrintLabelStartLineNo) ? 1 : DataParse.GetInt(SysConfig.GetInstance().SysINIData.PrintLabelStartLineNo);
                                int secbillno = (i + 1) / colnumber;
                                if ((i + 1) % colnumber != 0)
                                {
                                    secbillno++;
                                }
                                content.Content = (secbillno + iStartLineno - 1).ToString();
                                content.FixedMode = 4;
                                ticket.Content.Add(content);
                            }

                            // #牌号 /取货码
                            if (dict["MEALNO"].IsPrint == 1)
                            {
                                // A pick-up number again takes priority over the meal number.
                                if (string.IsNullOrEmpty(pickUpNumber))
                                {
                                    if (!string.IsNullOrEmpty(mealNo))
                                    {
                                        content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["MEALNO"]);
                                        if (content.IsPrintTitleName == 1)
                                        {
                                            content.Content = string.Format("{1}:{0}",
                                                mealNo, "牌号");
                                        }
                                        else
                                        {
                                            content.Content = mealNo;
                                        }

                                        content.FixedMode = 4;
                                        ticket.Content.Add(content);
                                    }

                                }
                                else if (!string.IsNullOrEmpty(pickUpNumber))
                                {
                                    content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["MEALNO"]);
                                    if (content.IsPrintTitleName == 1)
                                    {
                                        content.Content = string.Format("{1}:{0}",
                                            pickUpNumber, "取货码");
                                    }
                                    else
                                    {
                                        content.Content = pickUpNumber;
                                    }
                                    content.FixedMode = 4;
                                    ticket.Content.Add(content);
                                }
                            }

                            //#台号
                            if (dict["TABLENO"].IsPrint == 1 && !string.IsNullOrEmpty(tableNo))
                            {
                                content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["TABLENO"]);
                                content.Content = "桌号:" + tableNo;
                                content.FixedMode = 4;
                                ticket.Content.Add(content);
                            }

                            //#桌台名称
                            if (dict["TABLENAME"].IsPrint == 1 && !string.IsNullOrEmpty(tableName))
                            {
                                // On this route the table-name item depends on tableName itself
                                // being non-empty.
                                content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["TABLENAME"]);
                                content.Content = "桌台名称:" + tableName;
                                content.FixedMode = 4;
                                ticket.Content.Add(content);
                            }

                            //#小票号二维码
                            if (dict["SALESQRCODE"].IsPrint == 1 && salesH != null)
                            {
                                // The QR code again holds SalesNo, and only a supplied salesH
                                // allows it.
                                content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["SALESQRCODE"]);
                                content.Content = salesH.SalesNo;
                                content.FixedMode = 4;
                                ticket.Content.Add(content);
                            }

                            //#牌号二维码
                            if (dict["MEALNOQRCODE"].IsPrint == 1)
                            {
                                // Converted first, and added only when a pick-up or meal number
                                // exists.
                                content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["MEALNOQRCODE"]);
                                if (string.IsNullOrEmpty(pickUpNumber))
                                {
                                    if (!string.IsNullOrEmpty(mealNo))
                                    {
                                        content.Content = mealNo;
                                        content.FixedMode = 4;
                                        ticket.Content.Add(content);
                                    }

                                }
                                else if (!string.IsNullOrEmpty(pickUpNumber))
                                {

                                    content.Content = pickUpNumber;
                                    content.FixedMode = 4;
                                    ticket.Content.Add(content);
                                }

                            }


                        }

                        //#生产日期
                        if (dict["PRODUCTIONDATE"].IsPrint == 1)
                        {
                            // Production and validity text print unformatted, as on the
                            // per-quantity route.
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["PRODUCTIONDATE"]);
                            if (content.IsPrintTitleName == 1)
                            {
                                content.Content = string.Format("{1}:{0}",
                                    sale.ProductionDate, content.Remark);
                            }
                            else
                                content.Content = sale.ProductionDate;
                            content.FixedMode = 4;
                            ticket.Content.Add(content);
                        }

                        //有效期
                        if (dict["EXPIREDDATE"].IsPrint == 1)
                        {
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["EXPIREDDATE"]);
                            if (content.IsPrintTitleName == 1)
                            {
                                content.Content = string.Format("{1}:{0}",
                                    sale.ValidityDaysName, content.Remark);
                            }
                            else
                                content.Content = sale.ValidityDaysName;
                            content.FixedMode = 4;
                            ticket.Content.Add(content);
                        }

                        //商品二维码
                        if (dict["ItemQR"].IsPrint == 1)
                        {
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["ItemQR"]);
                            content.Content = sale.ItemCode;
                            content.FixedMode = 4;
                            ticket.Content.Add(content);
                        }

                        //配送类型
                        if (dict["PSTYPE"].IsPrint == 1 && !string.IsNullOrEmpty(logisticsTypeName))
                        {
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["PSTYPE"]);
                            content.Content = logisticsTypeName;
                            content.FixedMode = 4;
                            ticket.Content.Add(content);
                        }

                        //打印张数x/y
                        if (dict["DDCOUNT"].IsPrint == 1 && !string.IsNullOrEmpty(totalLabelCount))
                        {
                            // The x/y counter here counts lines against the stored total.
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["DDCOUNT"]);
                            content.Content = labelCount + "/" + totalLabelCount;
                            content.FixedMode = 4;
                            ticket.Content.Add(content);
                        }

                        //打印生成时间
                        if (dict["CREATEDTIME"].IsPrint == 1)
                        {
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["CREATEDTIME"]);

                            if (content.IsPrintTitleName == 1)
                            {
                                content.Content = string.Format("{0}:{1}", content.Remark,
                                    sale.ItemCreatedTime);
                            }
                            else
                            {
                                content.Content = sale.ItemCreatedTime;
                            }

                            content.FixedMode = 4;
                            ticket.Content.Add(content);
                        }


                        //底部图片（如果有图片才能打印Logo，否则模板取消Logo）
                        if (dict["BOTTOMLOGO"].IsPrint == 1)
                        {
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dict["BOTTOMLOGO"]);
                            ticket.Content.Add(content);
                        }

                        // Properties are listed per line so the DEFINE slots can read mapped
                        // values.
                        properties = lstSalesDetail[i].GetType().GetProperties();


                        //自定义内容
                        for (int j = 1; j <= 6; j++)
                        {
                            labelNo = "DEFINE" + j;
                            if (dict.ContainsKey(labelNo))
                            {
                                if (dict[labelNo].IsPrint == 1)
                                {
                                    contentNo = dict[labelNo].Content;
                                    content = PrintTpl.GetInstance().ConvertDB2Ticket(dict[labelNo]);

                                    //自定义内容，动态字段
                                    if (contentNo.Contains("#"))
                                    {
                                        // Drops the first character and looks up the rest in the
                                        // mapping; an unmapped key skips the slot.
                                        contentNo = contentNo.Substring(1);
                                        if (!SysConfig.GetInstance().G_LabelConfig.DictLabelMapSelfDefine.ContainsKey(contentNo))
                                        {
                                            continue;
                                        }
                                        string strPropertyName = SysConfig.GetInstance().G_LabelConfig.DictLabelMapSelfDefine[contentNo];
                                        foreach (var pro in properties)
                                        {
                                            if (pro.Name == strPropertyName)
                                            {
                                                if (IsPrintLable)
                                                {
                                                    // Label form prefixes the key; tag form prints the
                                                    // value alone.
                                                    strValue = string.Format("{0}:{1}", contentNo, Convert.ToString(pro.GetValue(lstSalesDetail[i], null)));
                                                    break;
                                                }
                                                else
                                                {
                                                    strValue = string.Format("{0}", Convert.ToString(pro.GetValue(lstSalesDetail[i], null)));
                                                    break;
                                                }

                                            }
                                        }
                                    }
                                    else
                                    {
                                        strValue = contentNo;
                                    }

                                    content.Content = strValue;
                                    content.FixedMode = 4;
                                    ticket.Content.Add(content);
                                }
                            }
                        }

                        // Appends this line's single ticket.
                        lstTicket.Add(ticket);

                    }

                }
                #endregion



                // IsLableGap is the left offset used by the command route.
                // IsLableDriveInstructions 0 selects printing through the PrintDocument.
                int leftPrint = SysConfig.GetInstance().SysINIData.IsLableGap;
                int openPort = SysConfig.GetInstance().SysINIData.IsLableDriveInstructions;
                // str now holds PrintZhiLing; the value "2" selects the YK command route further
                // down.
                str = SysConfig.GetInstance().SysINIData.PrintZhiLing;

                #region   标签打印
                if (openPort == 0)
                {
                    int formalWidth = 157, formalHeight = 118;
                    // Label size starts from ItemLabelWidth and ItemLabelHeight in millimetres.
                    int labelWidth = 30, labelHeight = 40;
                    labelWidth = (int)SysConfig.GetInstance().G_LabelConfig.ItemLabelWidth;
                    labelHeight = (int)SysConfig.GetInstance().G_LabelConfig.ItemLabelHeight;
                    //自定义模板
                    if (!string.IsNullOrEmpty(labTemplateNo))
                    {
                        // A template number picks its own size setting. L99 and L99_1 to L99_4
                        // each have a custom width and height, and L0 uses ItemLabelWidth1 and
                        // ItemLabelHeight1. Any other number leaves both strings at "0", and those
                        // replace the configured item size.
                        string itemLabelWidth = "0", itemLabelHeight = "0";
                        if (labTemplateNo == "L99")
                        {
                            itemLabelWidth = SysConfig.GetInstance().SysINIData.ItemLabelCustomWidth;
                            itemLabelHeight = SysConfig.GetInstance().SysINIData.ItemLabelCustomHeight;
                        }
                        else if (labTemplateNo == "L99_1")
                        {
                            itemLabelWidth = SysConfig.GetInstance().SysINIData.ItemLabelCustomWidth1;
                            itemLabelHeight = SysConfig.GetInstance().SysINIData.ItemLabelCustomHeight1;
                        }
                        else if (labTemplateNo == "L99_2")
                        {
                            itemLabelWidth = SysConfig.GetInstance().SysINIData.ItemLabelCustomWidth2;
                            itemLabelHeight = SysConfig.GetInstance().SysINIData.ItemLabelCustomHeight2;
                        }
                        else if (labTemplateNo == "L99_3")
                        {
                            itemLabelWidth = SysConfig.GetInstance().SysINIData.ItemLabelCustomWidth3;
                            itemLabelHeight = SysConfig.GetInstance().SysINIData.ItemLabelCustomHeight3;
                        }
                        else if (labTemplateNo == "L99_4")
                        {
                            itemLabelWidth = SysConfig.GetInstance().SysINIData.ItemLabelCustomWidth4;
                            itemLabelHeight = SysConfig.GetInstance().SysINIData.ItemLabelCustomHeight4;
                        }
                        else if (labTemplateNo == "L0")
                        {
                            itemLabelWidth = SysConfig.GetInstance().SysINIData.ItemLabelWidth1;
                            itemLabelHeight = SysConfig.GetInstance().SysINIData.ItemLabelHeight1;
                        }
                        labelWidth = DataParse.GetInt(itemLabelWidth);
                        labelHeight = DataParse.GetInt(itemLabelHeight);
                    }
                    // Same millimetre to display-unit conversion as doPrintAmt: 50 mm is 500
                    // tenths and becomes 197.
                    formalWidth = PrinterUnitConvert.Convert(labelWidth * 10, PrinterUnit.TenthsOfAMillimeter, PrinterUnit.Display);
                    formalHeight = PrinterUnitConvert.Convert(labelHeight * 10, PrinterUnit.TenthsOfAMillimeter, PrinterUnit.Display);

                    // Sale-line labels follow LabelCompatibleMode, and tags follow
                    // TagLabelCompatibleMode. Outside compatibility mode, the page is the label
                    // size plus 10 in width.
                    if (IsPrintLable)
                    {
                        if (!SysConfig.GetInstance().G_LabelConfig.LabelCompatibleMode)
                        {
                            PaperSize psize = new PaperSize("DrasariaPage", formalWidth + 10, formalHeight) { RawKind = 299 };
                            pdoc.DefaultPageSettings.PaperSize = psize;
                        }
                    }
                    else
                    {
                        if (!SysConfig.GetInstance().G_LabelConfig.TagLabelCompatibleMode)
                        {
                            PaperSize psize = new PaperSize("DrasariaPage", formalWidth + 10, formalHeight) { RawKind = 299 };
                            pdoc.DefaultPageSettings.PaperSize = psize;
                        }
                    }
                    // Margins are cleared whichever compatibility mode applies.
                    pdoc.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);

                    // The template name passed on is labTemplateNo when given, otherwise
                    // CurSelectLabelTemplate.
                    var labelTemplate = string.IsNullOrEmpty(labTemplateNo) ?
                        SysConfig.GetInstance().G_LabelConfig.CurSelectLabelTemplate
                        : labTemplateNo;

                    // Barcode type and barcode-text switch come from label or tag settings by
                    // IsPrintLable. The converted size sets the page. The millimetre size passed
                    // last is the item size on labels, but TagLabelWidth and TagLabelHeight on
                    // tags, which a template number does not change.
                    string strError = Printer.GetInstance().DoPrintByPosition(pdoc,
                                 lstTicket,
                                 SysConfig.GetInstance().G_LabelConfig.TagLabelFontType,
                                 formalWidth, formalHeight,
                                 (BARCODETYPE)(IsPrintLable ? SysConfig.GetInstance().G_LabelConfig.LabelBarcodeType : SysConfig.GetInstance().G_LabelConfig.TagBarcodeType),
                                 IsPrintLable ? SysConfig.GetInstance().G_LabelConfig.ShowLabelBarcodeLabel : SysConfig.GetInstance().G_LabelConfig.ShowTagBarcodeLabel,
                                 DataParse.GetInt(SysConfig.GetInstance().SysINIData.ColumnNumber) + 1,
                                 DataParse.GetInt(SysConfig.GetInstance().SysINIData.ColumnClearance), IsPrintLable, IsPrintLable ? labelWidth : (int)SysConfig.GetInstance().G_LabelConfig.TagLabelWidth, IsPrintLable ? labelHeight : (int)SysConfig.GetInstance().G_LabelConfig.TagLabelHeight,
                                 labelTemplate);

                    // An error string is shown, and the status check is skipped.
                    if (!String.IsNullOrEmpty(strError))
                    {
                        DrasaRiaMessageBox.ShowMsg(strError, "提示");
                        return;
                    }
                    // The same status check as doPrintAmt, by printer name, after a successful
                    // hand-off.
                    if (!Printer.GetInstance().GetPrintStatus(pdoc.PrinterSettings.PrinterName))
                    {
                        DrasaRiaMessageBox.ShowMsg("请检查---其他--参数设置--硬件设置 中的标签打印是否开启或检查打印机是否有纸张..");
                        return;
                    }
                }
                else
                {
                    #region  TSC标签打印机处理
                    // On the command route, PrintZhiLing "2" prints through the YK library after
                    // making sure its DLL sits in the startup folder; other values send position
                    // commands to printerName. Both use ItemLabelWidth and ItemLabelHeight
                    // directly, so a template number's own size is not applied.
                    int iRet = 0;
                    //check 打印机类型
                    if (str == "2")
                    {
                        //copy 最新的打印机dll
                        CopyLabelPrintYKDllFile();
                        // The YK call receives the tickets and settings but no printer name.
                        iRet = Printer.GetInstance().DoPrintByYKItemLabelCmd(lstTicket,
                        (int)SysConfig.GetInstance().G_LabelConfig.ItemLabelWidth,
                        (int)SysConfig.GetInstance().G_LabelConfig.ItemLabelHeight, SysConfig.GetInstance().G_LabelConfig.TagLabelFontType, leftPrint,
                        1, (BARCODETYPE)(IsPrintLable ? SysConfig.GetInstance().G_LabelConfig.LabelBarcodeType : SysConfig.GetInstance().G_LabelConfig.TagBarcodeType),
                        IsPrintLable ? SysConfig.GetInstance().G_LabelConfig.ShowLabelBarcodeLabel : SysConfig.GetInstance().G_LabelConfig.ShowTagBarcodeLabel, 1, SysConfig.GetInstance().SysINIData.PrinterBrand);
                    }
                    else
                    {
                        iRet = Printer.GetInstance().DoPrintByPositionCmd(printerName,
                                  lstTicket,
                                  (int)SysConfig.GetInstance().G_LabelConfig.ItemLabelWidth,
                                  (int)SysConfig.GetInstance().G_LabelConfig.ItemLabelHeight, leftPrint,
                                  1, (BARCODETYPE)(IsPrintLable ? SysConfig.GetInstance().G_LabelConfig.LabelBarcodeType : SysConfig.GetInstance().G_LabelConfig.TagBarcodeType),
                                  IsPrintLable ? SysConfig.GetInstance().G_LabelConfig.ShowLabelBarcodeLabel : SysConfig.GetInstance().G_LabelConfig.ShowTagBarcodeLabel, 1, SysConfig.GetInstance().SysINIData.PrinterBrand);
                    }

                    #region 打印收尾
                    // Any non-zero result shows a failure message. Codes 1, 2 and 3 are also
                    // logged with the staff code and printer name.
                    if (iRet != 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("销售标签打印失败，请检查！");
                        if (iRet == 1)
                        {
                            Log.SaveLogByBusiness(string.Format("操作人员:{0},销售标签打开打印机{1}句柄失败！", SysConfig.GetInstance().G_LoginStaff.StaffCode, printerName));
                        }
                        else if (iRet == 2)
                        {
                            Log.SaveLogByBusiness(string.Format("操作人员:{0},销售标签创建打印机{1}任务文档失败！", SysConfig.GetInstance().G_LoginStaff.StaffCode, printerName));
                        }
                        else if (iRet == 3)
                        {
                            Log.SaveLogByBusiness(string.Format("操作人员:{0},销售标签创建打印机{1}任务页面失败！", SysConfig.GetInstance().G_LoginStaff.StaffCode, printerName));
                        }
                    }
                    #endregion
                    #endregion
                }
                #endregion
            }

        }

        /// <summary>
        /// Chooses the store name for the pre-packaged label. LocalPrintStoreName from the local
        /// INI wins if set, then BasePrintSName from the base parameters, then the store's own
        /// name. The outer test only decides whether either override exists.
        /// </summary>
        public static string GetCustomStoreName()
        {
            string strCusmStoreName = string.Empty;
            if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_BaseParamConfig.BasePrintSName) || !string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.LocalPrintStoreName))
            {
                if (!string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.LocalPrintStoreName))
                {
                    strCusmStoreName = SysConfig.GetInstance().SysINIData.LocalPrintStoreName;
                }
                else
                {
                    strCusmStoreName = SysConfig.GetInstance().G_BaseParamConfig.BasePrintSName;
                }
            }
            else
            {
                strCusmStoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
            }

            return strCusmStoreName;

        }

        /// <summary>
        /// 拷贝打印机打印标签YK 的dll文件
        /// </summary>
        public static void CopyLabelPrintYKDllFile()
        {
            // The startup path is lower-cased; Windows paths ignore case, so the existence checks
            // still match.
            string strPath = Application.StartupPath.ToLower();
            // The DLL is copied only when missing from the startup folder and present under
            // ComDll\YKDll. An existing copy is never replaced.
            if (!System.IO.File.Exists($@"{strPath}\YkPosdll.dll"))
            {
                if (System.IO.File.Exists($@"{strPath}\ComDll\YKDll\YkPosdll.dll"))
                {
                    System.IO.File.Copy($@"{strPath}\ComDll\YKDll\YkPosdll.dll", $@"{strPath}\YkPosdll.dll");
                }
            }
        }

        /// <summary>
        /// 打印热敏标签
        /// </summary>
        /// <param name="salePrintList"></param>
        public static void PrintRLItemLabelTep(List<SalesDetailMaster> salePrintList)
        {
            // Turns each sale record into an ItemMaster for the .grf print form. Each item starts
            // from the stored record for its ItemCode, or a blank one if none is found. Sale
            // values then overwrite name, quantity, prices, unit, specification, origin, dates and
            // the Define5 attribute, and returned lines get the return marker.
            List<ItemMaster> itemPrintList = new List<ItemMaster>();
            foreach (SalesDetailMaster sale in salePrintList)
            {

                // One lookup per record, so after unit expansion a line of 3 is looked up three
                // times.
                ItemMaster item = ItemBLL.getInstance().GetModelByKeyword(sale.ItemCode);
                if (item == null)
                {
                    // A code with no stored item still prints, filled only from the sale's values.
                    item = new ItemMaster();
                }
                //小票号
                item.SalesNo = sale.SalesNo;
                //商品编号
                item.ItemCode = sale.ItemCode;
                //商品名称
                item.ItemName = sale.ReturnKPrint == "1" ? "【退】" + sale.ItemName : sale.ItemName;
                //动态属性
                item.dynamicAttr = sale.Define5;
                //数量
                item.SalesQty = sale.SalesQty;
                //零售价
                item.RetailPrice = sale.RetailPrice;
                //单位
                item.UnitName = sale.UnitName;
                //市场价
                item.VipPrice1 = sale.VIPPrice;
                //规格
                item.Specification = sale.Specificateion;
                //产地
                item.PlaceOrigin = sale.PlaceOrigin;
                //生产日期
                item.ProductionDate = sale.ProductionDate;
                //有效期
                item.ValidityDays = DataParse.GetDecimal(sale.ValidityDays);

                // Each sale record maps to exactly one ItemMaster, so the list keeps the unit
                // expansion and order made by PrintSalesLabel.
                itemPrintList.Add(item);
            }
            // The form receives the list through its constructor and is disposed when the empty
            // using block ends; nothing else is called on it here.
            using (FrmCommonPrint frm = new FrmCommonPrint(itemPrintList))
            {
            }
        }
    }
}
