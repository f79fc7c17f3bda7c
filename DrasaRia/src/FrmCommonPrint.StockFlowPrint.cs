/*
 * Builds receipt-style stock vouchers and sends them to the front-desk printer: transfer or
 * receiving orders from a DoStockFlowMgrMaster, reprints of a recordAllocating, and loss or
 * overflow adjustments from a Stockadjh. Each print method follows the same path: load the storage
 * template dictionary, resolve and validate the printer, then append TicketContent entries to a
 * Ticket. Each entry comes from PrintTpl.ConvertDB2Ticket on one of the templates keyed
 * TICKETNAME, TICKETNO, TIME or CSPLIT, and then has its text and layout fields overwritten. The
 * finished ticket is printed PrintTickerNum times through the Printer singleton. Each copy that
 * passes the status check is logged with the form's PrintNo member. The two constructors check the
 * printer first and then call their builder, so the printing happens while the form is being
 * constructed.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Device;
using DrasaRia.Device.Printer;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using DrasaRia.TData;
using DrasaRia.SysManage.Entity;

namespace DrasaRia
{
    public partial class FrmCommonPrint : BaseForm
    {
        /// <summary>
        /// 公共打印
        /// </summary>
        /// <param name="AllocatingNo">单号</param>
        /// <param name="storeName">制单门店</param>
        /// <param name="createdTime">创建时间</param>
        /// <param name="doStockFlowMgrMaster">单据</param>
        private void doStoragePrint(string AllocatingNo, string storeName, string createdTime, DoStockFlowMgrMaster doStockFlowMgrMaster)
        {
            // The dictionary only has to be non-null and non-empty to pass this check. Each later
            // dic["..."] lookup still throws KeyNotFoundException if that template key is absent.
            Dictionary<string, PrintTemplateMaster> dic = PTemplateManager.GetInstance().dictStorageTemplate;
            if (dic == null || dic.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("公共打印模板数据有误，请检查！");
                return;
            }

            using (PrintDocument doc = new PrintDocument())
            {
                string printerName = SysConfig.GetInstance().SysINIData.SalePrinter;
                // An empty configured SalePrinter falls back to the default printer's name, taken
                // from the document's own DefaultPageSettings.
                doc.PrinterSettings.PrinterName = string.IsNullOrEmpty(printerName) ? doc.DefaultPageSettings.PrinterSettings.PrinterName : printerName;
                // An unknown or unavailable printer name makes IsValid false. The method then
                // shows a message and returns, and the using block disposes the document.
                if (!doc.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
                // All four margins are zeroed before the content is laid out, so the ticket lines
                // start at the paper edge instead of at the driver's default offsets.
                doc.PrinterSettings.DefaultPageSettings.Margins.Left = 0;
                doc.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
                doc.PrinterSettings.DefaultPageSettings.Margins.Right = 0;
                doc.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;
                TicketContent ctx;
                Ticket ticket = new Ticket();
                if (ticket == null)
                    return;
                //title
                ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["TICKETNAME"]);
                // Only the exact, case-sensitive values "CTrans" and "CIn" replace the title. Any
                // other order type keeps whatever Content ConvertDB2Ticket produced from the
                // template.
                if (doStockFlowMgrMaster.orderType == "CTrans")
                {
                    ctx.Content = "调 货 凭 证";
                }
                else if (doStockFlowMgrMaster.orderType == "CIn")
                {
                    ctx.Content = "进 货 凭 证";
                }
                // The title and the document number both use FixedMode 3, while the store, time
                // and remark lines below use FixedMode 4.
                ctx.FixedMode = 3;
                ticket.Content.Add(ctx);

                //单号
                ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["TICKETNO"]);
                ctx.Content = "单号:" + AllocatingNo;
                ctx.FixedMode = 3;
                ticket.Content.Add(ctx);

                // The store lines reuse the TICKETNO template for its formatting and only change
                // the text and FixedMode.
                ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["TICKETNO"]);
                ctx.Content = "制单门店:" + storeName;
                ctx.FixedMode = 4;
                ticket.Content.Add(ctx);

                ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["TICKETNO"]);
                ctx.Content = "收货门店:" + doStockFlowMgrMaster.inStoreName;
                ctx.FixedMode = 4;
                ticket.Content.Add(ctx);

                // 时间
                ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["TIME"]);
                // Only the first ten characters of createdTime are kept. A string shorter than ten
                // characters throws ArgumentOutOfRangeException, and a null one throws
                // NullReferenceException, before anything is printed.
                ctx.Content = "调货时间:" + createdTime.Substring(0, 10);
                ctx.FixedMode = 4;
                ticket.Content.Add(ctx);

                ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["TIME"]);
                ctx.Content = "打印时间:" + SysConfig.CurrentDateTimeString;
                ctx.FixedMode = 4;
                ticket.Content.Add(ctx);

                ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["TIME"]);
                ctx.Content = "备注:" + doStockFlowMgrMaster.remark;
                ctx.FixedMode = 4;
                ticket.Content.Add(ctx);

                //分割
                ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["CSPLIT"]);
                ticket.Content.Add(ctx);
                // The POS/IsPrintNum setting is read once here. Only the exact string "0" selects
                // item names; any other value selects selfNum in the first column of transfer
                // orders.
                string isPrintNum = INIFile.GetInstance().IniReadValue("POS", INIType.IsPrintNum.ToString());
                // When the detail list is null, the column header and item rows are skipped. For
                // CTrans the subtotal and total sections further down are still added.
                if (doStockFlowMgrMaster.stockFlowDetails != null)
                {
                    ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["TICKETNAME"]);
                    // The first column heading follows the same rule as the row values below: for
                    // CTrans it depends on isPrintNum, and every other order type always shows the
                    // item name.
                    if (doStockFlowMgrMaster.orderType == "CTrans")
                    {
                        if (isPrintNum == "0")
                        {
                            ctx.Content = "品名";
                        }
                        else
                        {
                            ctx.Content = "货号";
                        }
                    }
                    else
                    {
                        ctx.Content = "品名";
                    }
                    ctx.FixedMode = 1;
                    ctx.IsLineHead = 1;
                    ctx.IsWrap = 0;
                    ctx.TextAlign = 0;
                    ctx.WidthPercent = 50;
                    ctx.FontSize = 9;
                    ticket.Content.Add(ctx);

                    ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["TICKETNAME"]);
                    // The price heading defaults to "单价", and transfer orders replace it with
                    // "销价".
                    ctx.Content = "单价";
                    if (doStockFlowMgrMaster.orderType == "CTrans")
                    {
                        ctx.Content = "销价";
                    }
                    ctx.IsLineHead = 0;
                    ctx.IsWrap = 0;
                    ctx.FixedMode = 1;
                    ctx.WidthPercent = 20;
                    ctx.FontSize = 9;
                    ticket.Content.Add(ctx);

                    ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["TICKETNAME"]);
                    // As with the title, an order type other than CTrans or CIn keeps the
                    // template's own text for the quantity heading.
                    if (doStockFlowMgrMaster.orderType == "CTrans")
                    {
                        ctx.Content = "调货数量";
                    }
                    else if (doStockFlowMgrMaster.orderType == "CIn")
                    {
                        ctx.Content = "进货数量";
                    }

                    ctx.WidthPercent = 30;
                    ctx.IsLineHead = 0;
                    ctx.IsWrap = 0;
                    ctx.TextAlign = 2;
                    ctx.FixedMode = 1;
                    ctx.FontSize = 9;
                    ticket.Content.Add(ctx);

                    ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["CSPLIT"]);
                    ticket.Content.Add(ctx);

                    // The row counter starts at 1 and prefixes each barcode line, so the first
                    // item prints as "1.条码:" followed by its itemCode.
                    int i = 1;
                    foreach (stockFlowDetails stockFlowDetails in doStockFlowMgrMaster.stockFlowDetails)
                    {
                        ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["TICKETNAME"]);
                        // The barcode takes a full-width line of its own above the three-column
                        // name, price and quantity row for the same item.
                        ctx.Content = i + ".条码:" + stockFlowDetails.itemCode;
                        ctx.WidthPercent = 100;
                        ctx.FontSize = 9;
                        ctx.TextAlign = 0;
                        ticket.Content.Add(ctx);

                        ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["TICKETNAME"]);
                        if (doStockFlowMgrMaster.orderType == "CTrans")
                        {
                            if (isPrintNum == "0")
                            {
                                // The ToString call throws NullReferenceException if itemName (or
                                // selfNum below) is null, which aborts the whole print before any
                                // copy is sent.
                                ctx.Content = stockFlowDetails.itemName.ToString();
                            }
                            else
                            {
                                ctx.Content = stockFlowDetails.selfNum.ToString();
                            }
                        }
                        else
                        {
                            ctx.Content = stockFlowDetails.itemName.ToString();
                        }
                        ctx.FixedMode = 1;
                        ctx.IsLineHead = 1;
                        ctx.IsWrap = 0;
                        ctx.TextAlign = 0;
                        ctx.WidthPercent = 50;
                        ctx.FontSize = 9;
                        ticket.Content.Add(ctx);

                        ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["TICKETNAME"]);
                        // decimal.Round with two places uses banker's rounding. For example 12.345
                        // becomes 12.34 and 12.355 becomes 12.36.
                        ctx.Content = decimal.Round(DataParse.GetDecimal(stockFlowDetails.salesPrice), 2).ToString();
                        ctx.IsLineHead = 0;
                        ctx.IsWrap = 0;
                        ctx.FixedMode = 1;
                        ctx.WidthPercent = 20;
                        ctx.FontSize = 9;
                        ticket.Content.Add(ctx);

                        ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["TICKETNAME"]);
                        // Quantity is printed exactly as DataParse.GetDecimal returns it, with no
                        // rounding or fixed number of decimals.
                        ctx.Content = DataParse.GetDecimal(stockFlowDetails.transQty).ToString();
                        ctx.WidthPercent = 30;
                        ctx.IsLineHead = 0;
                        ctx.IsWrap = 0;
                        ctx.FixedMode = 1;
                        ctx.TextAlign = 2;
                        ctx.FontSize = 9;
                        ticket.Content.Add(ctx);

                        i++;
                    }
                }

                // The subtotal prints the master's ttlQty field as stored. It is not recomputed
                // from the detail rows, so the two can differ.
                if (doStockFlowMgrMaster.orderType == "CTrans")
                {
                    ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["CSPLIT"]);
                    ticket.Content.Add(ctx);
                    ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["TICKETNAME"]);
                    ctx.Content = "小计：" + doStockFlowMgrMaster.ttlQty;
                    ctx.WidthPercent = 100;
                    ctx.IsLineHead = 0;
                    ctx.IsWrap = 0;
                    ctx.FixedMode = 1;
                    ctx.TextAlign = 2;
                    ctx.FontSize = 9;
                    ticket.Content.Add(ctx);
                }

                if (doStockFlowMgrMaster.orderType == "CTrans")
                {

                    ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["CSPLIT"]);
                    ticket.Content.Add(ctx);

                    ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["TIME"]);
                    // The total sums the two-place rounded price times the unrounded quantity, and
                    // the result itself is not rounded. For example prices 12.345 and 2.50 with
                    // quantities 3 and 1.5 give 12.34×3 + 2.50×1.5 = 37.02 + 3.750 = 40.770. A
                    // null list prints 0.
                    ctx.Content = "总金额:" + (doStockFlowMgrMaster.stockFlowDetails == null ? 0m : doStockFlowMgrMaster.stockFlowDetails.Sum(p => decimal.Round(DataParse.GetDecimal(p.salesPrice), 2) * DataParse.GetDecimal(p.transQty)));
                    ctx.FixedMode = 4;
                    ticket.Content.Add(ctx);
                }


                // The copy count is cast to short. A count of zero or less means the loop body
                // never runs, so nothing is printed and no message appears.
                short printNum = (short)(SysConfig.GetInstance().G_PrintSettingConfig.PrintTickerNum);
                string result = null;
                for (int i = 0; i < printNum; i++)
                {
                    // A non-empty string from DoPrint is shown to the user as the error for that
                    // copy. The loop then moves on to the next copy rather than stopping.
                    result = Printer.GetInstance().DoPrint(doc, ticket, SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType,
                        SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace, SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow);
                    if (!string.IsNullOrEmpty(result))
                    {
                        DrasaRiaMessageBox.ShowMsg(result, "提示");
                    }
                    else
                    {
                        // After DoPrint reports no error, the printer status is queried by name. A
                        // false result shows the paper/power hint and skips the log entry for that
                        // copy.
                        bool isPrintSuccess = Printer.GetInstance().GetPrintStatus(doc.PrinterSettings.PrinterName);
                        if (!isPrintSuccess)
                        {
                            DrasaRiaMessageBox.ShowMsg("请检查打印机是否开启或无纸张.");
                            continue;
                        }
                        // One business log entry is written per successful copy. It records the
                        // logged-in staff code and the form's PrintNo value.
                        Log.SaveLogByBusiness(string.Format("操作人员:{0},单据号:[{1}]打印成功", SysConfig.GetInstance().G_LoginStaff.StaffCode, PrintNo));
                    }
                }
            }
        }

        /// <summary>
        /// 公共打印
        /// </summary>
        /// <param name="AllocatingNo">单号</param>
        /// <param name="storeName">制单门店</param>
        /// <param name="createdTime">创建时间</param>
        /// <param name="doStockFlowMgrMaster">单据</param>
        public FrmCommonPrint(string AllocatingNo, string storeName, string createdTime, recordAllocating doStockFlowMgrMaster)
        {
            // The printer check here only guards the print call. When it fails, the constructor
            // returns early, but the form object is still created.
            InitializeComponent();
            // This temporary PrintDocument exists only to validate the printer and is disposed
            // right away. doStorageRePrint repeats the same check on its own document.
            using (PrintDocument doc = new PrintDocument())
            {
                string printerName = SysConfig.GetInstance().SysINIData.SalePrinter;
                doc.PrinterSettings.PrinterName = string.IsNullOrEmpty(printerName) ? doc.DefaultPageSettings.PrinterSettings.PrinterName : printerName;
                if (!doc.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
            }

            doStorageRePrint(AllocatingNo, storeName, createdTime, doStockFlowMgrMaster);
        }

        /// <summary>
        /// This method mirrors doStoragePrint but reads a recordAllocating and its
        /// posStockflowdetailList. It differs in several places: the title test, the number label,
        /// the column headings, quantity rounding and quantity alignment.
        /// </summary>
        private void doStorageRePrint(string AllocatingNo, string storeName, string createdTime, recordAllocating doStockFlowMgrMaster)
        {
            Dictionary<string, PrintTemplateMaster> dic = PTemplateManager.GetInstance().dictStorageTemplate;
            if (dic == null || dic.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("公共打印模板数据有误，请检查！");
                return;
            }

            using (PrintDocument doc = new PrintDocument())
            {
                string printerName = SysConfig.GetInstance().SysINIData.SalePrinter;
                doc.PrinterSettings.PrinterName = string.IsNullOrEmpty(printerName) ? doc.DefaultPageSettings.PrinterSettings.PrinterName : printerName;
                if (!doc.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
                doc.PrinterSettings.DefaultPageSettings.Margins.Left = 0;
                doc.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
                doc.PrinterSettings.DefaultPageSettings.Margins.Right = 0;
                doc.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;
                TicketContent ctx;
                Ticket ticket = new Ticket();
                if (ticket == null)
                    return;
                //title
                ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["TICKETNAME"]);
                // The title test ignores case, so "cin" or "CIN" also print the receiving title.
                // Every other value, including null, prints the transfer title.
                ctx.Content = string.Compare(doStockFlowMgrMaster.orderType, "CIn", true) == 0 ? "进 货 凭 证" : "调 货 凭 证";
                ctx.FixedMode = 3;
                ticket.Content.Add(ctx);

                //单号
                ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["TICKETNO"]);
                // Receiving orders label the number "进货单号" and every other type labels it "订货单号",
                // using the same case-insensitive test as the title.
                ctx.Content = string.Compare(doStockFlowMgrMaster.orderType, "CIn", true) == 0 ? "进货单号:" + AllocatingNo : "订货单号:" + AllocatingNo;
                ctx.FixedMode = 3;
                ticket.Content.Add(ctx);

                ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["TICKETNO"]);
                ctx.Content = "制单门店:" + storeName;
                ctx.FixedMode = 4;
                ticket.Content.Add(ctx);

                ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["TICKETNO"]);
                ctx.Content = "收货门店:" + doStockFlowMgrMaster.inStoreName;
                ctx.FixedMode = 4;
                ticket.Content.Add(ctx);

                // 时间
                ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["TIME"]);
                // The same ten-character Substring rule applies. A shorter or null createdTime
                // throws before printing.
                ctx.Content = "调货时间:" + createdTime.Substring(0, 10);
                ctx.FixedMode = 4;
                ticket.Content.Add(ctx);

                ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["TIME"]);
                ctx.Content = "打印时间:" + SysConfig.CurrentDateTimeString;
                ctx.FixedMode = 4;
                ticket.Content.Add(ctx);

                ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["TIME"]);
                ctx.Content = "备注:" + doStockFlowMgrMaster.remark;
                ctx.FixedMode = 4;
                ticket.Content.Add(ctx);

                //分割
                ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["CSPLIT"]);
                ticket.Content.Add(ctx);
                string isPrintNum = INIFile.GetInstance().IniReadValue("POS", INIType.IsPrintNum.ToString());
                // A null detail list skips the header and rows. For CTrans the subtotal and total
                // sections below are still added.
                if (doStockFlowMgrMaster.posStockflowdetailList != null)
                {
                    ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["TICKETNAME"]);
                    // Unlike the case-insensitive title test above, the column choices compare
                    // "CTrans" exactly. An order type written in different case gets item names
                    // and no subtotal or total.
                    if (doStockFlowMgrMaster.orderType == "CTrans")
                    {
                        if (isPrintNum == "0")
                        {
                            ctx.Content = "品名";
                        }
                        else
                        {
                            ctx.Content = "货号";
                        }
                    }
                    else
                    {
                        ctx.Content = "品名";
                    }
                    ctx.FixedMode = 1;
                    ctx.IsLineHead = 1;
                    ctx.IsWrap = 0;
                    ctx.TextAlign = 0;
                    ctx.WidthPercent = 50;
                    ctx.FontSize = 9;
                    ticket.Content.Add(ctx);

                    ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["TICKETNAME"]);
                    // Here the price heading is always "单价", with no transfer-specific label.
                    ctx.Content = "单价";
                    ctx.IsLineHead = 0;
                    ctx.IsWrap = 0;
                    ctx.FixedMode = 1;
                    ctx.WidthPercent = 20;
                    ctx.FontSize = 9;
                    ticket.Content.Add(ctx);

                    ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["TICKETNAME"]);
                    // The quantity heading is fixed to "出货数量" whatever the order type.
                    ctx.Content = "出货数量";
                    ctx.WidthPercent = 30;
                    ctx.IsLineHead = 0;
                    ctx.IsWrap = 0;
                    // Both the quantity heading and the quantity values use TextAlign 1, where
                    // doStoragePrint uses 2 for that column.
                    ctx.TextAlign = 1;
                    ctx.FixedMode = 1;
                    ctx.FontSize = 9;
                    ticket.Content.Add(ctx);

                    ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["CSPLIT"]);
                    ticket.Content.Add(ctx);

                    int i = 1;
                    // Rows are numbered from 1 in list order, with the barcode line first and then
                    // the three-column row, as in doStoragePrint.
                    foreach (recordAllocatingDetail stockFlowDetails in doStockFlowMgrMaster.posStockflowdetailList)
                    {
                        ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["TICKETNAME"]);
                        ctx.Content = i + ".条码:" + stockFlowDetails.itemCode;
                        ctx.WidthPercent = 100;
                        ctx.FontSize = 9;
                        ctx.TextAlign = 0;
                        ticket.Content.Add(ctx);

                        ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["TICKETNAME"]);
                        if (doStockFlowMgrMaster.orderType == "CTrans")
                        {
                            if (isPrintNum == "0")
                            {
                                ctx.Content = stockFlowDetails.itemName.ToString();
                            }
                            else
                            {
                                // This record type exposes the self number as SelfNum. It is
                                // chosen only for CTrans when IsPrintNum is not "0".
                                ctx.Content = stockFlowDetails.SelfNum.ToString();
                            }
                        }
                        else
                        {
                            ctx.Content = stockFlowDetails.itemName.ToString();
                        }
                        ctx.FixedMode = 1;
                        ctx.IsLineHead = 1;
                        ctx.IsWrap = 0;
                        ctx.TextAlign = 0;
                        ctx.WidthPercent = 50;
                        ctx.FontSize = 9;
                        ticket.Content.Add(ctx);

                        ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["TICKETNAME"]);
                        ctx.Content = decimal.Round(DataParse.GetDecimal(stockFlowDetails.salesPrice), 2).ToString();
                        ctx.IsLineHead = 0;
                        ctx.IsWrap = 0;
                        ctx.FixedMode = 1;
                        ctx.WidthPercent = 20;
                        ctx.FontSize = 9;
                        ticket.Content.Add(ctx);

                        ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["TICKETNAME"]);
                        // Quantity is rounded to two places with midpoint away from zero. For
                        // example 1.005 prints as 1.01 and 2.5 prints as 2.5.
                        ctx.Content = Math.Round(DataParse.GetDecimal(stockFlowDetails.transQty), 2, MidpointRounding.AwayFromZero).ToString();
                        ctx.WidthPercent = 30;
                        ctx.IsLineHead = 0;
                        ctx.IsWrap = 0;
                        ctx.FixedMode = 1;
                        ctx.TextAlign = 1;
                        ctx.FontSize = 9;
                        ticket.Content.Add(ctx);

                        i++;
                    }
                }

                // The subtotal again prints ttlQty directly and does not recompute it from the
                // rows.
                if (doStockFlowMgrMaster.orderType == "CTrans")
                {
                    ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["CSPLIT"]);
                    ticket.Content.Add(ctx);
                    ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["TICKETNAME"]);
                    ctx.Content = "小计：" + doStockFlowMgrMaster.ttlQty;
                    ctx.WidthPercent = 100;
                    ctx.IsLineHead = 0;
                    ctx.IsWrap = 0;
                    ctx.FixedMode = 1;
                    ctx.TextAlign = 2;
                    ctx.FontSize = 9;
                    ticket.Content.Add(ctx);
                }

                if (doStockFlowMgrMaster.orderType == "CTrans")
                {

                    ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["CSPLIT"]);
                    ticket.Content.Add(ctx);

                    ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["TIME"]);
                    // Same total rule as doStoragePrint: two-place banker's-rounded price times
                    // raw quantity, summed and not rounded again. A null list prints 0.
                    ctx.Content = "总金额:" + (doStockFlowMgrMaster.posStockflowdetailList == null ? 0m : doStockFlowMgrMaster.posStockflowdetailList.Sum(p => decimal.Round(DataParse.GetDecimal(p.salesPrice), 2) * DataParse.GetDecimal(p.transQty)));
                    ctx.FixedMode = 4;
                    ticket.Content.Add(ctx);
                }


                // The print loop matches the other methods. Errors and failed status checks are
                // reported per copy, and only successful copies are logged.
                short printNum = (short)(SysConfig.GetInstance().G_PrintSettingConfig.PrintTickerNum);
                string result = null;
                for (int i = 0; i < printNum; i++)
                {
                    result = Printer.GetInstance().DoPrint(doc, ticket, SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType,
                        SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace, SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow);
                    if (!string.IsNullOrEmpty(result))
                    {
                        DrasaRiaMessageBox.ShowMsg(result, "提示");
                    }
                    else
                    {
                        bool isPrintSuccess = Printer.GetInstance().GetPrintStatus(doc.PrinterSettings.PrinterName);
                        if (!isPrintSuccess)
                        {
                            DrasaRiaMessageBox.ShowMsg("请检查打印机是否开启或无纸张.");
                            continue;
                        }
                        Log.SaveLogByBusiness(string.Format("操作人员:{0},单据号:[{1}]打印成功", SysConfig.GetInstance().G_LoginStaff.StaffCode, PrintNo));
                    }
                }
            }
        }

        /// <summary>
        /// This constructor checks the printer and then builds the loss or overflow voucher
        /// straight from the Stockadjh. An invalid printer stops before printing, but the form is
        /// still constructed.
        /// </summary>
        public FrmCommonPrint(Stockadjh stockadjh)
        {
            InitializeComponent();
            using (PrintDocument doc = new PrintDocument())
            {
                string printerName = SysConfig.GetInstance().SysINIData.SalePrinter;
                doc.PrinterSettings.PrinterName = string.IsNullOrEmpty(printerName) ? doc.DefaultPageSettings.PrinterSettings.PrinterName : printerName;
                if (!doc.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
            }
            doReportLossPrint(stockadjh);
        }

        /// <summary>
        /// Builds a loss or overflow voucher: a header with store, date, reason and remark,
        /// two-line entries for each item, and a total quantity line, then prints it.
        /// </summary>
        private void doReportLossPrint(Stockadjh stockadjh)
        {
            Dictionary<string, PrintTemplateMaster> dic = PTemplateManager.GetInstance().dictStorageTemplate;
            if (dic == null || dic.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("公共打印模板数据有误，请检查！");
                return;
            }
            using (PrintDocument doc = new PrintDocument())
            {
                string printerName = SysConfig.GetInstance().SysINIData.SalePrinter;
                doc.PrinterSettings.PrinterName = string.IsNullOrEmpty(printerName) ? doc.DefaultPageSettings.PrinterSettings.PrinterName : printerName;
                if (!doc.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
                doc.PrinterSettings.DefaultPageSettings.Margins.Left = 0;
                doc.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
                doc.PrinterSettings.DefaultPageSettings.Margins.Right = 0;
                doc.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;
                TicketContent ctx;
                Ticket ticket = new Ticket();
                if (ticket == null)
                    return;
                // A case-insensitive match on "GD" selects the loss wording, and every other value
                // selects overflow. This word then prefixes the date and reason labels below.
                string transType = string.Compare(stockadjh.transType, "GD", true) == 0 ? "报损" : "报溢";
                //title
                ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["TICKETNAME"]);
                // The title uses the same "GD" test as transType, so the title and the labels
                // always agree.
                ctx.Content = string.Compare(stockadjh.transType, "GD", true) == 0 ? "报 损 凭 证" : "报 溢 凭 证";
                ctx.FixedMode = 3;
                ticket.Content.Add(ctx);

                ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["TICKETNO"]);
                // The store name comes from CommonLablePrint, not from the Stockadjh record.
                ctx.Content = "店铺名称:" + CommonLablePrint.GetCustomStoreName();
                ctx.FixedMode = 4;
                ticket.Content.Add(ctx);

                // 时间
                ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["TIME"]);
                // createTime keeps only its first ten characters. A shorter or null value throws
                // before printing.
                ctx.Content = string.Format("{0}日期:{1}", transType, stockadjh.createTime.Substring(0, 10));
                ctx.FixedMode = 4;
                ticket.Content.Add(ctx);

                ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["TIME"]);
                // The reason line prints the record's vendorName field after the loss or overflow
                // prefix.
                ctx.Content = string.Format("{0}原因:{1}", transType, stockadjh.vendorName);
                ctx.FixedMode = 4;
                ticket.Content.Add(ctx);

                ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["TIME"]);
                ctx.Content = "备注:" + stockadjh.remark;
                ctx.FixedMode = 4;
                ticket.Content.Add(ctx);

                ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["TIME"]);
                ctx.Content = "打印时间:" + SysConfig.CurrentDateTimeString;
                ctx.FixedMode = 4;
                ticket.Content.Add(ctx);

                //分割
                ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["CSPLIT"]);
                ticket.Content.Add(ctx);
                // A null detail list skips the column header and rows, but the separator and the
                // total line below are still printed, with a total of 0.
                if (stockadjh.reimburseDetails != null)
                {
                    ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["TICKETNAME"]);
                    ctx.Content = "品名";
                    ctx.FixedMode = 1;
                    ctx.IsLineHead = 1;
                    ctx.IsWrap = 0;
                    ctx.TextAlign = 0;
                    ctx.WidthPercent = 50;
                    ctx.FontSize = 9;
                    ticket.Content.Add(ctx);

                    ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["TICKETNAME"]);
                    ctx.Content = "数量";
                    // The header widths here are 50 and 40, while the detail rows use 100 for the
                    // name line and 90 for the quantity line.
                    ctx.WidthPercent = 40;
                    ctx.IsLineHead = 0;
                    ctx.IsWrap = 0;
                    ctx.TextAlign = 2;
                    ctx.FixedMode = 1;
                    ctx.FontSize = 9;
                    ticket.Content.Add(ctx);

                    ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["CSPLIT"]);
                    ticket.Content.Add(ctx);

                    foreach (reimburseDetails details in stockadjh.reimburseDetails)
                    {
                        ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["TICKETNAME"]);
                        // Each item prints its name followed by its code in parentheses on a
                        // full-width line. A null itemName throws NullReferenceException.
                        ctx.Content = details.itemName.ToString()+"("+details.itemCode+ ")";
                        ctx.FixedMode = 1;
                        ctx.IsLineHead = 1;
                        ctx.IsWrap = 0;
                        ctx.TextAlign = 0;
                        ctx.WidthPercent = 100;
                        ctx.FontSize = 9;
                        ticket.Content.Add(ctx);

                        ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["TICKETNAME"]);
                        // The quantity uses the "N" format with QtyNumber decimals. For example,
                        // with QtyNumber 2 a quantity of 1234.5 prints as "1,234.50", with the
                        // group separator taken from the current culture.
                        ctx.Content = details.qty.ToString("N"+SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                        ctx.WidthPercent = 90;
                        ctx.IsLineHead = 0;
                        // The quantity cell uses FixedMode 0 and WidthPercent 90 with right
                        // alignment, unlike the FixedMode 1 name cell above it.
                        ctx.FixedMode = 0;
                        ctx.TextAlign = 2;
                        ctx.FontSize = 9;
                        ticket.Content.Add(ctx);
                    }
                }
                // The closing separator is added whether or not there are detail rows.
                ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["CSPLIT"]);
                ticket.Content.Add(ctx);

                ctx = PrintTpl.GetInstance().ConvertDB2Ticket(dic["TIME"]);
                // The total sums the raw qty values without the QtyNumber format. It can therefore
                // show a different number of decimals than the item lines, and it is 0 when the
                // list is null.
                ctx.Content ="总数量:"+ (stockadjh.reimburseDetails == null ? 0m : stockadjh.reimburseDetails.Sum(p=>p.qty));
                ctx.FixedMode = 4;
                ticket.Content.Add(ctx);
          
                // The copy loop behaves as in the other methods: DoPrint errors and failed status
                // checks are shown per copy, and each successful copy writes one log entry with
                // PrintNo.
                short printNum = (short)(SysConfig.GetInstance().G_PrintSettingConfig.PrintTickerNum);
                string result = null;
                for (int i = 0; i < printNum; i++)
                {
                    result = Printer.GetInstance().DoPrint(doc, ticket, SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType,
                        SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace, SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow);
                    if (!string.IsNullOrEmpty(result))
                    {
                        DrasaRiaMessageBox.ShowMsg(result, "提示");
                    }
                    else
                    {
                        bool isPrintSuccess = Printer.GetInstance().GetPrintStatus(doc.PrinterSettings.PrinterName);
                        if (!isPrintSuccess)
                        {
                            DrasaRiaMessageBox.ShowMsg("请检查打印机是否开启或无纸张.");
                            continue;
                        }
                        Log.SaveLogByBusiness(string.Format("操作人员:{0},单据号:[{1}]打印成功", SysConfig.GetInstance().G_LoginStaff.StaffCode, PrintNo));
                    }
                }
            }
        }
    }
}
