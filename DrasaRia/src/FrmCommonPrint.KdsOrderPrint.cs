/*
 * Builds and prints three kinds of small receipt on the printer named by SysINIData.SalePrinter,
 * or on the system default when that setting is empty: a production slip for a production request,
 * a customer slip for a scan-code table order with its side dishes and totals, and a prepaid-card
 * sale slip. The two public constructors first test the printer with a short-lived PrintDocument,
 * and only then pass their arguments to the matching private builder. Each builder checks its
 * template set from PTemplateManager, opens its own PrintDocument with zeroed margins, and fills a
 * Ticket row by row by converting named templates through PrintTpl and then overriding their text
 * and layout fields. The finished Ticket is sent to Printer once per copy, using font, row spacing
 * and footer settings from the shared SysConfig singleton. A copy is logged with the staff code
 * only when it prints without error and passes the status check.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.Device.Printer;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.BLL;

namespace DrasaRia
{
    public partial class FrmCommonPrint : BaseForm
    {
        /// <summary>
        /// KDS商品制作小单打印
        /// </summary>
        /// <param name="storeName"></param>
        /// <param name="POSId"></param>
        /// <param name="doProductionMaster"></param>
        public FrmCommonPrint(string storeName,string POSId, CloubProductionRequestMaster doProductionMaster )
        {

            // The form's controls are built before the printer check. If the check below fails,
            // the constructor ends after showing the message, so the form exists but
            // doProductionRePrint is never called and nothing prints.
            InitializeComponent();
            #region 检查打印机是否连上
            // This PrintDocument serves only the check and is disposed when the block ends.
            // doProductionRePrint opens its own document and repeats the same lookup, so a printer
            // that becomes invalid in between is still caught there.
            using (var printDoc = new PrintDocument())
            {
                string PrinterName = SysConfig.GetInstance().SysINIData.SalePrinter;
                // An empty configured name falls back to the system default printer.
                printDoc.PrinterSettings.PrinterName = string.IsNullOrEmpty(PrinterName) ? printDoc.DefaultPageSettings.PrinterSettings.PrinterName : PrinterName;
                // PrinterSettings.IsValid is false when PrinterName does not name an installed
                // printer, which covers a misspelled configured name.
                if (!printDoc.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
            }
            #endregion

            // Reached only after a valid printer was found. storeName, POSId and the production
            // request are passed through unchanged.
            doProductionRePrint(storeName, POSId, doProductionMaster);

        }

        /// <summary>
        /// 商品制作（小单补打）
        /// </summary>
        private void doProductionRePrint(string storeName,string POSid, CloubProductionRequestMaster doProductionMaster)
        {
            // The storage template set gives every row its base format. Only null and empty sets
            // are rejected here. Later lookups index the set by TICKETNAME, TICKETNO, TIME and
            // CSPLIT, so a set missing any of those keys throws KeyNotFoundException while the
            // slip is being built.
            Dictionary<string, PrintTemplateMaster> dictTemplates = DrasaRia.Device.Printer.PTemplateManager.GetInstance().dictStorageTemplate;
            if (dictTemplates == null || dictTemplates.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("公共打印模板数据有误，请检查！");
                return;
            }
            // This document stays open across every copy sent in the loop at the end. It is
            // disposed when the using block exits, after the last copy.
            using (var printDoc = new PrintDocument())
            {
                string PrinterName = SysConfig.GetInstance().SysINIData.SalePrinter;
                printDoc.PrinterSettings.PrinterName = string.IsNullOrEmpty(PrinterName) ? printDoc.DefaultPageSettings.PrinterSettings.PrinterName : PrinterName;
                if (!printDoc.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
                // Margins are zeroed on the printer's default page settings so the receipt can use
                // the full paper width.
                printDoc.PrinterSettings.DefaultPageSettings.Margins.Left = 0;
                printDoc.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
                printDoc.PrinterSettings.DefaultPageSettings.Margins.Right = 0;
                printDoc.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;
                //开始拼装打印信息
                Ticket ticket = new Ticket();
                // new never returns null, so this check never returns.
                if (ticket == null) { return; }

                // ticketContent is reused for every row. Each ConvertDB2Ticket result gets its
                // Content and any layout fields overridden and is then appended, and the order of
                // the Add calls is the order the rows appear on the slip.
                TicketContent ticketContent;
                //打印标题
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["TICKETNAME"]);
                ticketContent.Content = "商品制作凭证";
                ticketContent.FixedMode = 3;
                ticket.Content.Add(ticketContent);
                //门店
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["TICKETNO"]);
                // The store and POS rows both start from the TICKETNO template and override only
                // Content and FixedMode. Every other field is whatever ConvertDB2Ticket returns
                // for that template.
                ticketContent.Content = "制单门店:" + storeName;
                ticketContent.FixedMode = 4;
                ticket.Content.Add(ticketContent);

                //pos机编号
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["TICKETNO"]);
                ticketContent.Content = "收银机编号:" + POSid;
                ticketContent.FixedMode = 4;
                ticket.Content.Add(ticketContent);

                //打印时间
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["TIME"]);
                // The print time comes from SysConfig.CurrentDateTimeString, the same source the
                // scan-order slip uses.
                ticketContent.Content = "打印时间:" + SysConfig.CurrentDateTimeString;
                ticketContent.FixedMode = 4;
                ticket.Content.Add(ticketContent);

                //备注
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["TIME"]);
                // The remark row is added even when remark is null or empty. String concatenation
                // treats null as empty, so the slip then shows only the label. A null
                // doProductionMaster throws here, because the parameter is dereferenced without a
                // check.
                ticketContent.Content = "备注:" + doProductionMaster.remark;
                ticketContent.FixedMode = 4;
                ticket.Content.Add(ticketContent);

                //分割线
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["CSPLIT"]);
                // This separator is added whether or not there are formula entries. With a null
                // posFormulahList the slip ends here. An empty list still prints the column header
                // and its separator with no rows under them.
                ticket.Content.Add(ticketContent);
                //配方
                if (doProductionMaster.posFormulahList != null)
                {
                    // The three header columns split the row 50/20/30, and each detail row below
                    // uses the same widths so the columns line up.
                    ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["TICKETNAME"]);
                    ticketContent.Content = "配方";
                    ticketContent.FixedMode = 1;
                    ticketContent.IsLineHead = 1;
                    ticketContent.IsWrap = 0;
                    // TextAlign is set to 0 on the name cell and 1 on the quantity cell, and is
                    // left as converted on the price cell. The detail rows below make the same
                    // three choices.
                    ticketContent.TextAlign = 0;
                    ticketContent.WidthPercent = 50;
                    ticketContent.FontSize = 9;
                    ticket.Content.Add(ticketContent);

                    ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["TICKETNAME"]);
                    ticketContent.Content = "单价";
                    ticketContent.IsLineHead = 0;
                    ticketContent.IsWrap = 0;
                    ticketContent.FixedMode = 1;
                    ticketContent.WidthPercent = 20;
                    ticketContent.FontSize = 9;
                    ticket.Content.Add(ticketContent);

                    ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["TICKETNAME"]);
                    ticketContent.Content = "制作数量";
                    ticketContent.WidthPercent = 30;
                    ticketContent.IsLineHead = 0;
                    ticketContent.IsWrap = 0;
                    ticketContent.TextAlign = 1;
                    ticketContent.FixedMode = 1;
                    ticketContent.FontSize = 9;
                    ticket.Content.Add(ticketContent);
                    //分割线
                    ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["CSPLIT"]);
                    // This separator sits between the column header and the first formula row. No
                    // closing separator follows the last row.
                    ticket.Content.Add(ticketContent);


                    //配方明细
                    foreach (FormulahMaster item in doProductionMaster.posFormulahList)
                    {
                        // Each formula entry yields three cells, name, price and quantity, added
                        // in the same order as the header.
                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["TICKETNAME"]);
                        // itemName must not be null, or ToString throws. The same applies to
                        // itemName on the scan-order items.
                        ticketContent.Content = item.itemName.ToString();
                        ticketContent.FixedMode = 1;
                        ticketContent.IsLineHead = 1;
                        ticketContent.IsWrap = 0;
                        ticketContent.TextAlign = 0;
                        ticketContent.WidthPercent = 50;
                        ticketContent.FontSize = 9;
                        ticket.Content.Add(ticketContent);

                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["TICKETNAME"]);
                        // Price is rounded with the default banker's rounding, while quantity uses
                        // away-from-zero rounding. For example, 2.345 prints as 2.34 here.
                        ticketContent.Content = Math.Round(DataParse.GetDecimal(item.retailPrice), 2).ToString();
                        ticketContent.IsLineHead = 0;
                        ticketContent.IsWrap = 0;
                        ticketContent.FixedMode = 1;
                        ticketContent.WidthPercent = 20;
                        ticketContent.FontSize = 9;
                        ticket.Content.Add(ticketContent);

                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["TICKETNAME"]);
                        // Quantity rounds half away from zero. For example, 1.005 becomes 1.01 and
                        // 0.125 becomes 0.13, where the default rounding used for price would give
                        // 1.00 and 0.12.
                        ticketContent.Content = Math.Round(DataParse.GetDecimal(item.itemQty), 2, MidpointRounding.AwayFromZero).ToString();
                        ticketContent.WidthPercent = 30;
                        ticketContent.IsLineHead = 0;
                        ticketContent.IsWrap = 0;
                        ticketContent.FixedMode = 1;
                        ticketContent.TextAlign = 1;
                        ticketContent.FontSize = 9;
                        ticket.Content.Add(ticketContent);

                    }
                }

                //打印份数
                short printTimes = (short)SysConfig.GetInstance().G_PrintSettingConfig.PrintTickerNum;
                // The copy count comes from PrintTickerNum in G_PrintSettingConfig, cast to short.
                // A value of zero or below runs the loop no times, so nothing prints and no
                // message appears. result holds DoPrint's return for the current copy: a non-empty
                // string is treated as error text and shown, and null or empty counts as sent.
                string result = null;
                // Each copy is sent and checked separately, so a failure shows one message per
                // copy and logging happens only for copies that succeed.
                for (int i = 0; i < printTimes; i++)
                {
                    #region 打印
                    //开始打印
                    result = Printer.GetInstance().DoPrint(printDoc, ticket, SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType, SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace, SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow, null);
                    // Each pass sends the same ticket with the same settings, so all copies are
                    // identical. A failing copy does not stop the loop, and the next copy is still
                    // attempted.
                    if (!string.IsNullOrEmpty(result))
                    {
                        //打印异常
                        DrasaRiaMessageBox.ShowMsg(result, "提示");
                    }
                    else
                    {
                        //检测打印机是否有纸张
                        if (!Printer.GetInstance().GetPrintStatus(printDoc.PrinterSettings.PrinterName))
                        {
                            // The status check runs only after DoPrint returned no error. When
                            // GetPrintStatus is false this message is shown and nothing is logged.
                            // When it is true, a success line with the staff code and PrintNo is
                            // logged, which needs G_LoginStaff to be set.
                            DrasaRiaMessageBox.ShowMsg("请检查打印机是否开启或无纸张.");
                        }
                        else
                        {
                            //打印成功
                            Log.SaveLogByBusiness(string.Format("操作人员:{0},单据号:[{1}]打印成功", SysConfig.GetInstance().G_LoginStaff.StaffCode, PrintNo));
                        }
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// KDS扫码点单客户单打印
        /// </summary>
        public FrmCommonPrint(string storeName, string POSId, string tableCode, string tableName, string areaName, string remark, int printNum, APIExtraJson extraJson, List<PreSalesDetailMaster> lstSalesDetail)
        {

            // Uses the same printer check as the production-slip constructor. On failure the
            // message is shown and doSVScanCodePrint is never called.
            InitializeComponent();
            #region 检查打印机是否连上
            using (var printDoc = new PrintDocument())
            {
                string PrinterName = SysConfig.GetInstance().SysINIData.SalePrinter;
                printDoc.PrinterSettings.PrinterName = string.IsNullOrEmpty(PrinterName) ? printDoc.DefaultPageSettings.PrinterSettings.PrinterName : PrinterName;
                if (!printDoc.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
            }
            #endregion

            // Table, remark and customer data pass straight through. Here printNum, not the
            // configured copy count, sets how many copies print.
            doSVScanCodePrint(storeName, POSId, tableCode, tableName,areaName, remark, printNum, extraJson, lstSalesDetail);

        }

        /// <summary>
        /// KDS扫码点单客户单
        /// </summary>
        private void doSVScanCodePrint(string storeName, string POSid, string tableCode, string tableName,string areaName,string remark,int printNum, APIExtraJson extraJson, List<PreSalesDetailMaster> lstSalesDetail)
        {
            // Uses the same storage template set as the production slip and needs the same four
            // keys: TICKETNAME, TICKETNO, TIME and CSPLIT.
            Dictionary<string, PrintTemplateMaster> dictTemplates = DrasaRia.Device.Printer.PTemplateManager.GetInstance().dictStorageTemplate;
            if (dictTemplates == null || dictTemplates.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("公共打印模板数据有误，请检查！");
                return;
            }
            // Printer lookup and margin setup match the production slip. The differences lie in
            // the rows built below and in where the copy count comes from.
            using (var printDoc = new PrintDocument())
            {
                string PrinterName = SysConfig.GetInstance().SysINIData.SalePrinter;
                printDoc.PrinterSettings.PrinterName = string.IsNullOrEmpty(PrinterName) ? printDoc.DefaultPageSettings.PrinterSettings.PrinterName : PrinterName;
                if (!printDoc.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
                printDoc.PrinterSettings.DefaultPageSettings.Margins.Left = 0;
                printDoc.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
                printDoc.PrinterSettings.DefaultPageSettings.Margins.Right = 0;
                printDoc.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;
                //开始拼装打印信息
                Ticket ticket = new Ticket();
                if (ticket == null) { return; }

                TicketContent ticketContent;
                //打印标题
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["TICKETNAME"]);
                ticketContent.Content = "扫码点单客户单";
                ticketContent.FixedMode = 3;
                ticket.Content.Add(ticketContent);
                //门店
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["TICKETNO"]);
                ticketContent.Content = "店铺:" + storeName;
                ticketContent.FixedMode = 4;
                ticket.Content.Add(ticketContent);

                //pos机编号
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["TICKETNO"]);
                ticketContent.Content = "收银机编号:" + POSid;
                ticketContent.FixedMode = 4;
                ticket.Content.Add(ticketContent);

                //桌号
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["TICKETNO"]);
                // The table code is followed by the name in parentheses. With tableName null or
                // empty this prints as, for example, 桌号:A1().
                ticketContent.Content = "桌号:" + tableCode + "(" + tableName + ")";
                ticketContent.FixedMode = 4;
                // The table and area rows override FontSize to 16 after conversion. The other
                // header rows keep whatever size ConvertDB2Ticket set.
                ticketContent.FontSize = 16;
                ticket.Content.Add(ticketContent);

                //桌台区域
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["TICKETNO"]);
                ticketContent.Content = "桌台区域:" + areaName;
                ticketContent.FixedMode = 4;
                ticketContent.FontSize = 16;
                ticket.Content.Add(ticketContent);

                //备注
                if(!string.IsNullOrEmpty(remark))
                {
                    // Unlike the production slip, the remark row is skipped when remark is null or
                    // empty, so no bare label prints.
                    ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["TIME"]);
                    ticketContent.Content = "桌台备注:" + remark;
                    ticketContent.FixedMode = 4;
                    ticket.Content.Add(ticketContent);
                }

                //客户电话
                if(extraJson != null && !string.IsNullOrEmpty(extraJson.recipientPhone))
                {
                    // Each customer row checks extraJson for null on its own. With a null
                    // extraJson all three rows are skipped, and with a partly filled one only the
                    // non-empty fields print, in the order phone, name, description.
                    ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["TIME"]);
                    ticketContent.Content = "客户电话:" + extraJson.recipientPhone;
                    ticketContent.FixedMode = 4;
                    ticket.Content.Add(ticketContent);
                }
                //客户姓名
                if (extraJson != null && !string.IsNullOrEmpty(extraJson.recipientName))
                {
                    ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["TIME"]);
                    ticketContent.Content = "客户姓名:" + extraJson.recipientName;
                    ticketContent.FixedMode = 4;
                    ticket.Content.Add(ticketContent);
                }

                //客户备注
                if (extraJson != null && !string.IsNullOrEmpty(extraJson.description))
                {
                    ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["TIME"]);
                    ticketContent.Content = "备注:" + extraJson.description;
                    ticketContent.FixedMode = 4;
                    ticket.Content.Add(ticketContent);
                }


                //开单人
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["TIME"]);
                // G_LoginStaff must be set, or this throws. The log lines in every method
                // dereference it too.
                ticketContent.Content = "开单人:" + SysConfig.GetInstance().G_LoginStaff.StaffName;
                ticketContent.FixedMode = 4;
                ticket.Content.Add(ticketContent);

                //打印时间
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["TIME"]);
                ticketContent.Content = "打印时间:" + SysConfig.CurrentDateTimeString;
                ticketContent.FixedMode = 4;
                ticket.Content.Add(ticketContent);

                //分割线
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["CSPLIT"]);
                ticket.Content.Add(ticketContent);
                //商品
                if (lstSalesDetail != null)
                {
                    // The header has four cells of 25% each: name, price, quantity and amount.
                    // TextAlign is set to 0 on the name cell and 1 on the quantity and amount
                    // cells, and left as converted on the price cell.
                    ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["TICKETNAME"]);
                    ticketContent.Content = "品名";
                    ticketContent.FixedMode = 1;
                    ticketContent.IsLineHead = 1;
                    ticketContent.IsWrap = 0;
                    ticketContent.TextAlign = 0;
                    ticketContent.WidthPercent = 25;
                    ticketContent.FontSize = 9;
                    ticket.Content.Add(ticketContent);

                    ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["TICKETNAME"]);
                    ticketContent.Content = "单价";
                    ticketContent.IsLineHead = 0;
                    ticketContent.IsWrap = 0;
                    ticketContent.FixedMode = 1;
                    ticketContent.WidthPercent = 25;
                    ticketContent.FontSize = 9;
                    ticket.Content.Add(ticketContent);

                    ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["TICKETNAME"]);
                    ticketContent.Content = "数量";
                    ticketContent.WidthPercent = 25;
                    ticketContent.IsLineHead = 0;
                    ticketContent.IsWrap = 0;
                    ticketContent.TextAlign = 1;
                    ticketContent.FixedMode = 1;
                    ticketContent.FontSize = 9;
                    ticket.Content.Add(ticketContent);

                    ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["TICKETNAME"]);
                    ticketContent.Content = "金额";
                    ticketContent.WidthPercent = 25;
                    ticketContent.IsLineHead = 0;
                    ticketContent.IsWrap = 0;
                    ticketContent.TextAlign = 1;
                    ticketContent.FixedMode = 1;
                    ticketContent.FontSize =9;
                    ticket.Content.Add(ticketContent);

                    //分割线
                    ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["CSPLIT"]);
                    ticket.Content.Add(ticketContent);

                    // qty and amt accumulate across all items for the totals row after the loop.
                    // afterAmt holds one item's amount.
                    decimal qty = 0;
                    decimal amt = 0;
                    decimal afterAmt = 0;
                    //商品明细
                    foreach (PreSalesDetailMaster item in lstSalesDetail)
                    {
                        // Reset per item so that neither branch below can leave an earlier item's
                        // amount behind.
                        afterAmt = 0;
                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["TICKETNAME"]);
                        ticketContent.Content = item.itemName.ToString();
                        ticketContent.FixedMode = 1;
                        ticketContent.IsLineHead = 1;
                        ticketContent.IsWrap = 0;
                        ticketContent.TextAlign = 0;
                        // The item name takes a full row. The price cell (46%) and quantity cell
                        // (25%) that follow begin a new line, because each has IsLineHead 0 after
                        // a full-width head.
                        ticketContent.WidthPercent = 100;
                        ticketContent.FontSize = 9;
                        ticket.Content.Add(ticketContent);

                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["TICKETNAME"]);
                        // The price prints through DataParse.GetDecimal with a second argument of
                        // 2. That is the same call the fallback amount below uses, so the printed
                        // price is the figure that enters that product.
                        ticketContent.Content = DataParse.GetDecimal(item.salesPrice ,2).ToString();
                        ticketContent.IsLineHead = 0;
                        ticketContent.IsWrap = 0;
                        ticketContent.FixedMode = 1;
                        ticketContent.WidthPercent = 46;
                        ticketContent.FontSize = 9;
                        ticketContent.TextAlign = 2;
                        ticket.Content.Add(ticketContent);

                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["TICKETNAME"]);
                        ticketContent.Content = DataParse.GetDecimal(item.salesQty,2).ToString();
                        ticketContent.WidthPercent = 25;
                        ticketContent.IsLineHead = 0;
                        ticketContent.IsWrap = 0;
                        ticketContent.FixedMode = 1;
                        ticketContent.TextAlign = 1;
                        ticketContent.FontSize = 9;
                        ticket.Content.Add(ticketContent);

                        // The quantity total sums each line rounded half away from zero to two
                        // places. It is computed independently of the two-place figure printed in
                        // the quantity column.
                        qty += Math.Round(DataParse.GetDecimal(item.salesQty), 2, MidpointRounding.AwayFromZero);

                        // A null or zero stored amount falls back to price times quantity, each
                        // rounded to two places first. For example, price 12.345 and quantity 1.5
                        // become 12.35 and 1.50, giving 18.53.
                        if (item.salesAmt == null || item.salesAmt == 0)
                        {
                            // This branch is also taken when salesAmt is exactly 0, not only when
                            // it is null. For example, a line with price 8, quantity 2 and
                            // salesAmt 0 prints and totals the product of 8 and 2 rather than 0.
                            afterAmt = DataParse.GetDecimal(DataParse.GetDecimal(item.salesPrice, 2) * DataParse.GetDecimal(item.salesQty, 2), 2);
                        }
                        else
                        {
                            // A non-zero stored amount is used as given, through GetDecimal with
                            // 2, even when it differs from price times quantity. For example,
                            // salesAmt 15 with price 8 and quantity 2 prints the 15 and adds it to
                            // amt.
                            afterAmt = DataParse.GetDecimal(item.salesAmt, 2);
                        }
                            
                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["TICKETNAME"]);
                        ticketContent.Content = afterAmt.ToString();
                        ticketContent.WidthPercent = 25;
                        ticketContent.IsLineHead = 0;
                        ticketContent.IsWrap = 0;
                        ticketContent.FixedMode = 1;
                        ticketContent.TextAlign = 1;
                        ticketContent.FontSize = 9;
                        ticket.Content.Add(ticketContent);
                        // The amount total adds the same figure printed on the line, so the
                        // printed total always equals the sum of the printed line amounts.
                        amt += afterAmt;

                        //加载配菜
                        List<ItemCommealMaster> lst = ItemCommealBLL.GetInstance().ItemCommeal(item.itemId);
                        // Side dishes are fetched by itemId through ItemCommealBLL, with one
                        // lookup per sale line. A null or empty result adds nothing. Side dishes
                        // add rows only and change neither qty nor amt.
                        if (lst != null && lst.Count > 0)
                        {
                            foreach (ItemCommealMaster itemCom in lst)
                            {
                                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["TICKETNAME"]);
                                // The leading spaces and bar indent each side dish under its
                                // parent item. It takes 75% of the row and its count takes the
                                // remaining 25%.
                                string content = string.Format("  |_{0} ", itemCom.ItemName);

                                ticketContent.Content = content;
                                ticketContent.FixedMode = 1;
                                ticketContent.IsLineHead = 1;
                                ticketContent.IsWrap = 0;
                                ticketContent.TextAlign = 0;
                                ticketContent.WidthPercent = 75;
                                ticketContent.FontSize = 9;
                                ticket.Content.Add(ticketContent);

                                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["TICKETNAME"]);
                                // The count prints through GetDecimal with 2, followed by the unit
                                // 份. It is not multiplied by the parent item's quantity.
                                ticketContent.Content = DataParse.GetDecimal(itemCom.ItemQty, 2).ToString() + "份";
                                ticketContent.WidthPercent = 25;
                                ticketContent.IsLineHead = 0;
                                ticketContent.IsWrap = 0;
                                ticketContent.FixedMode = 1;
                                ticketContent.TextAlign = 1;
                                ticketContent.FontSize = 9;
                                ticket.Content.Add(ticketContent);
                            }
                        }
                    }
                    //分割线
                    ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["CSPLIT"]);
                    // The closing separator and totals row sit inside the null check on
                    // lstSalesDetail. An empty list still prints the header, this separator and a
                    // totals row with qty and amt still at 0.
                    ticket.Content.Add(ticketContent);

                    ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["TIME"]);
                    // The totals concatenate decimals directly, so they show their stored scale,
                    // for example "数量:3.00".
                    ticketContent.Content ="合计:  数量:"+qty+"  金额:"+amt;
                    ticketContent.FixedMode = 4;
                    ticket.Content.Add(ticketContent);
                }

                //打印份数
                short printTimes = (short)printNum;
                // The copy count is printNum cast to short, so zero or a negative value prints
                // nothing and shows no message. The loop then works as in the production slip,
                // with one DoPrint and one status check per copy.
                string result = null;
                for (int i = 0; i < printTimes; i++)
                {
                    #region 打印
                    //开始打印
                    result = Printer.GetInstance().DoPrint(printDoc, ticket, SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType, SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace, SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow, null);
                    if (!string.IsNullOrEmpty(result))
                    {
                        //打印异常
                        DrasaRiaMessageBox.ShowMsg(result, "提示");
                    }
                    else
                    {
                        //检测打印机是否有纸张
                        if (!Printer.GetInstance().GetPrintStatus(printDoc.PrinterSettings.PrinterName))
                        {
                            // Shown once for each copy whose status check fails. The success log
                            // for a copy is written only when its check passes.
                            DrasaRiaMessageBox.ShowMsg("请检查打印机是否开启或无纸张.");
                        }
                        else
                        {
                            //打印成功
                            Log.SaveLogByBusiness(string.Format("操作人员:{0},单据号:[{1}]打印成功", SysConfig.GetInstance().G_LoginStaff.StaffCode, PrintNo));
                        }
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// 预付卡销售打印小票
        /// </summary>
        /// <param name="cpd"></param>
        /// <param name="printTickerNum"></param>
        private void doBuyPerCardPrint(buyPreCardMaster cpd, string printTickerNum)
        {
            // Prepaid card slips use the charge template set, which must contain SHOPNAME as well
            // as TICKETNAME, TIME and CSPLIT.
            Dictionary<string, PrintTemplateMaster> dictTemplates = DrasaRia.Device.Printer.PTemplateManager.GetInstance().dictChargeTemplate;
            // doBuyPerCardPrint is private, so it is reached only from code in this class. Only
            // null and empty template sets are rejected here, so a set lacking a required key
            // throws KeyNotFoundException at that row's lookup.
            if (dictTemplates == null || dictTemplates.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("打印模板数据有误，请检查！");
                return;
            }
            using (var printDoc = new PrintDocument())
            {
                string PrinterName = SysConfig.GetInstance().SysINIData.SalePrinter;
                printDoc.PrinterSettings.PrinterName = string.IsNullOrEmpty(PrinterName) ? printDoc.DefaultPageSettings.PrinterSettings.PrinterName : PrinterName;
                if (!printDoc.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
                printDoc.PrinterSettings.DefaultPageSettings.Margins.Left = 0;
                printDoc.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
                printDoc.PrinterSettings.DefaultPageSettings.Margins.Right = 0;
                printDoc.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;
                //开始拼装打印信息
                Ticket ticket = new Ticket();
                if (ticket == null) { return; }

                TicketContent ticketContent;
                //打印标题
                string title = dictTemplates["TICKETNAME"].Content;
                // The title row overrides only Content, so its FixedMode stays whatever
                // ConvertDB2Ticket set for TICKETNAME. The other two slips set their title to 3.
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["TICKETNAME"]);
                ticketContent.Content = "预付卡销售";
                ticket.Content.Add(ticketContent);
                //打印门店
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["SHOPNAME"]);
                // The shop row takes its text from CommonLablePrint.GetCustomStoreName instead of
                // a parameter. Its FixedMode is 3, the value the other slips give their title row.
                ticketContent.Content = CommonLablePrint.GetCustomStoreName();
                ticketContent.FixedMode = 3;
                ticket.Content.Add(ticketContent);
                //打印POSID
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["TIME"]);
                ticketContent.Content = "收银机:" + cpd.posId;
                ticketContent.FixedMode = 4;
                ticket.Content.Add(ticketContent);
                //打印收银员
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["TIME"]);
                // The cashier row prints the logged-in staff code from SysConfig, not a field of
                // cpd. A null G_LoginStaff throws here.
                ticketContent.Content = "收银员:" + SysConfig.GetInstance().G_LoginStaff.StaffCode;
                ticketContent.FixedMode = 4;
                ticket.Content.Add(ticketContent);
                //导购员
                if (!string.IsNullOrEmpty(cpd.salesManId))
                {
                    // This row is added only when salesManId is non-empty, but it prints
                    // salesManName. An id with an empty name therefore prints the label alone.
                    ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["TIME"]);
                    ticketContent.Content = "导购员:" + cpd.salesManName;
                    ticketContent.FixedMode = 4;
                    ticket.Content.Add(ticketContent);
                }
                //会员编号
                if (!string.IsNullOrEmpty(cpd.custCode))
                {
                    ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["TIME"]);
                    // The member row appears only when custCode is non-empty and prints the code
                    // as given. The masking flag below applies only to card numbers.
                    ticketContent.Content = "会员:" + cpd.custCode;
                    ticketContent.FixedMode = 4;
                    ticket.Content.Add(ticketContent);
                }
                //购买时间
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["TIME"]);
                // The purchase time comes from Utils.CurrentDateTimeToString, whereas the other
                // two slips use SysConfig.CurrentDateTimeString.
                ticketContent.Content = "购买时间:" + Utils.CurrentDateTimeToString;
                ticketContent.FixedMode = 4;
                ticket.Content.Add(ticketContent);
                //打印分隔符
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["CSPLIT"]);
                ticket.Content.Add(ticketContent);
                //购买明细
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["TIME"]);
                // This label row prints even when there are no card details, so it is then
                // followed directly by the separator.
                ticketContent.Content = "购买预付卡如下:";
                ticketContent.FixedMode = 4;
                ticket.Content.Add(ticketContent);
                if (cpd.preCardDetailList != null && cpd.preCardDetailList.Count> 0 )
                {
                    // Adds one TIME row per card, in list order, each showing the card number and
                    // face value.
                    for (var i = 0; i < cpd.preCardDetailList.Count; i++)
                    {
                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["TIME"]);

                        var prtcode = cpd.preCardDetailList[i].prepaidNo;
                        // The card number is masked only when the INI flag is exactly "1"; any
                        // other value prints it in full.
                        if (SysConfig.GetInstance().SysINIData.PrtCardBuyPrintHideCode == "1")
                        {
                            // GetHideCustCode receives the raw prepaidNo and "1". Its result
                            // replaces only the local prtcode, so the prepaidNo in the list is
                            // unchanged.
                            prtcode = DrasaRia.Common.Utils.GetHideCustCode(prtcode, "1");
                        }
                        // parAmt is formatted with its default ToString, so it appears with
                        // whatever scale the value carries, for example 100 or 100.00.
                        ticketContent.Content = string.Format("卡号:{0},面值:{1}", prtcode, cpd.preCardDetailList[i].parAmt);
                        ticketContent.FixedMode = 4;
                        ticket.Content.Add(ticketContent);
                    }
                }
                //打印分隔符
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["CSPLIT"]);
                ticket.Content.Add(ticketContent);
                //购买总数量和总金额
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["TIME"]);
                // This reads the list's Count outside the null check above, so a null
                // preCardDetailList throws here even though the detail loop skipped it.
                ticketContent.Content = "总数:" + cpd.preCardDetailList.Count;
                ticketContent.FixedMode = 4;
                ticket.Content.Add(ticketContent);

                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["TIME"]);
                // The printed total is cpd.payAmt as given, not a sum of the parAmt values above,
                // so the two figures are independent of each other.
                ticketContent.Content = "总额: ¥" + cpd.payAmt;
                ticketContent.FixedMode = 4;
                ticket.Content.Add(ticketContent);

                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplates["TIME"]);
                ticketContent.Content = "支付方式: " + cpd.payName ;
                ticketContent.FixedMode = 4;
                ticket.Content.Add(ticketContent);

                //打印份数
                if (printTickerNum == "" || printTickerNum == null)
                {
                    // A null or empty copy count defaults to one copy. Any other text, including
                    // whitespace, goes to DataParse.GetInt unchanged.
                    printTickerNum = "1";
                }
                // The parsed count bounds the loop as an int. A result of zero or below prints
                // nothing and shows no message.
                int printTimes = DataParse.GetInt(printTickerNum);
                string result = null;
                for (int i = 0; i < printTimes; i++)
                {
                    #region 打印
                    //开始打印
                    result = Printer.GetInstance().DoPrint(printDoc, ticket, SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType, SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace, SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow, null);
                    // Each copy is handled as in the other slips: an error string is shown and the
                    // loop moves on. Otherwise the printer status decides between the paper
                    // message and the success log.
                    if (!string.IsNullOrEmpty(result))
                    {
                        //打印异常
                        DrasaRiaMessageBox.ShowMsg(result, "提示");
                    }
                    else
                    {
                        //检测打印机是否有纸张
                        if (!Printer.GetInstance().GetPrintStatus(printDoc.PrinterSettings.PrinterName))
                        {
                            DrasaRiaMessageBox.ShowMsg("请检查打印机是否开启或无纸张.");
                        }
                        else
                        {
                            //打印成功
                            Log.SaveLogByBusiness(string.Format("操作人员:{0},单据号:[{1}]打印成功", SysConfig.GetInstance().G_LoginStaff.StaffCode, PrintNo));
                        }
                    }
                    #endregion
                }
            }
        }
    }
}
