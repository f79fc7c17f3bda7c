/*
 * Builds an appointment voucher and prints it on the front-desk receipt printer, with each of the
 * three constructor overloads of the partial FrmCommonPrint form doing the whole job. Each
 * overload reads the shared print templates from PTemplateManager and picks the printer from
 * SalePrinter or the system default. It then appends TicketContent rows to a Ticket in print
 * order: title, order number, store, date and time, print time, deposit, optional customer lines,
 * remark, a separator, and an item table when details is not null. The finished ticket is sent
 * PrintTickerNum times through Printer.DoPrint, and each copy is either reported as a failure or
 * logged. The first overload prints every detail of a SalesAdvanceOrderH, while the other two take
 * an API record, print only rows whose isPresent is "0", and the third also nests gift rows under
 * their parent item.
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
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DrasaRia
{
    /// <summary>
    /// 公共打印
    /// </summary>
    public partial class FrmCommonPrint : BaseForm
    {
        /// <summary>
        /// 打印预约
        /// </summary>
        public FrmCommonPrint(string advanceNo,SalesAdvanceOrderH salesAdvanceOrderH)
        {
            // InitializeComponent runs first, so the form object is fully built even when a check
            // below returns early; the entire print job happens inside the constructor rather than
            // on a later call.
            InitializeComponent();

            //获取打印模板
            Dictionary<string, PrintTemplateMaster> dictTemp = PTemplateManager.GetInstance().dictStorageTemplate;
            // Only a null or empty dictionary is rejected here. The code below indexes the keys
            // TICKETNAME, TICKETNO, TIME and CSPLIT directly, so a non-empty dictionary lacking
            // any of them throws KeyNotFoundException at the first lookup of that key.
            if (dictTemp == null || dictTemp.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("公共打印模板数据有误,请检查!"); return;
            }
            // The using block disposes the PrintDocument once all copies are sent, and also on the
            // early return taken when the printer is invalid.
            using (PrintDocument pd = new PrintDocument())
            {
                string printer_name = SysConfig.GetInstance().SysINIData.SalePrinter;
                // A null or empty SalePrinter falls back to the printer name reported by a new
                // PrintDocument's default page settings, which is the system default printer; a
                // configured name is used exactly as stored.
                pd.PrinterSettings.PrinterName = string.IsNullOrEmpty(printer_name) ? pd.DefaultPageSettings.PrinterSettings.PrinterName : printer_name;
                // IsValid is false when the chosen name matches no installed printer, so a stale
                // configured name stops the job here with a message instead of reaching DoPrint.
                if (!pd.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机!"); return;
                }
                // All four margins of the printer's default page settings are set to zero before
                // any content is laid out.
                pd.PrinterSettings.DefaultPageSettings.Margins.Left = 0;
                pd.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
                pd.PrinterSettings.DefaultPageSettings.Margins.Right = 0;
                pd.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;

                TicketContent tc;
                Ticket ticket = new Ticket();
                if (ticket == null) { return; }
                // Each row starts from a named template through ConvertDB2Ticket, and only the
                // fields written after the call are changed; every other field keeps the
                // template's value. Rows are appended to ticket.Content in the order they appear
                // on paper.
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TICKETNAME"]);
                tc.Content = "预 约 凭 证";
                // The title and order number use FixedMode 3, the information lines after them use
                // 4, and every cell of the item table below uses 1.
                tc.FixedMode = 3;
                ticket.Content.Add(tc);
                // The TICKETNO template serves the order number, store, deposit and customer
                // lines, and the TIME template serves the date, time slot, print time and remark
                // lines; on these only Content and FixedMode are overridden.
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TICKETNO"]);
                tc.Content = "预约单号:" + advanceNo;
                tc.FixedMode = 3;
                ticket.Content.Add(tc);
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TICKETNO"]);
                tc.Content = "预约门店:" + salesAdvanceOrderH.storeName;
                tc.FixedMode = 4;
                ticket.Content.Add(tc);
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TIME"]);
                tc.Content = "预约日期:" + salesAdvanceOrderH.appointDate;
                tc.FixedMode = 4;
                ticket.Content.Add(tc);
                // The time-slot line is added only when startTime has text. endTime is appended as
                // it is, so an empty endTime yields a line ending in a dash, for example
                // "预约时间:10:00-".
                if (!string.IsNullOrEmpty(salesAdvanceOrderH.startTime))
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TIME"]);
                    tc.Content = "预约时间:" + salesAdvanceOrderH.startTime + "-" + salesAdvanceOrderH.endTime;
                    tc.FixedMode = 4;
                    ticket.Content.Add(tc);
                }
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TIME"]);
                // The print time is read once while the ticket is built, so every copy sent by the
                // loop below carries the same timestamp.
                tc.Content = "打印时间:" + SysConfig.CurrentDateTimeString;
                tc.FixedMode = 4;
                ticket.Content.Add(tc);
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TICKETNO"]);
                // N2 gives two decimals with the culture's group separators; for example 1234.5
                // becomes 1,234.50 under a culture that groups with commas.
                tc.Content = "预约金:" + salesAdvanceOrderH.payAmt.ToString("N2");
                tc.FixedMode = 4;
                ticket.Content.Add(tc);
                // The phone and name lines are skipped when their field is null or empty, whereas
                // the remark line below is always added and shows only its label when remark is
                // empty.
                if (!string.IsNullOrEmpty(salesAdvanceOrderH.custPhone))
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TICKETNO"]);
                    tc.Content = "顾客电话:" + salesAdvanceOrderH.custPhone;
                    tc.FixedMode = 4;
                    ticket.Content.Add(tc);
                }
                if (!string.IsNullOrEmpty(salesAdvanceOrderH.custName))
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TICKETNO"]);
                    tc.Content = "顾客名称:" + salesAdvanceOrderH.custName;
                    tc.FixedMode = 4;
                    ticket.Content.Add(tc);
                }
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TIME"]);
                tc.Content = "备注:" + salesAdvanceOrderH.remark;
                tc.FixedMode = 4;
                ticket.Content.Add(tc);
                // The CSPLIT template row is added without changes and closes the information
                // block ahead of the item table.
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["CSPLIT"]);
                ticket.Content.Add(tc);
                //表头
                if (salesAdvanceOrderH.details != null)
                {
                    // The header and all item rows appear only when details is not null; an empty
                    // list still prints the header and its separator with no items under them. The
                    // header widths 18, 32, 25 and 25 sum to 100, with IsLineHead 1 on the first
                    // cell and 0 on the three that follow it.
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TICKETNAME"]);
                    tc.Content = "品名";
                    tc.FixedMode = 1;
                    tc.IsLineHead = 1;
                    tc.IsWrap = 0;
                    tc.TextAlign = 0;
                    tc.WidthPercent = 18;
                    tc.FontSize = 9;
                    ticket.Content.Add(tc);
                
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TICKETNAME"]);
                    tc.Content = "单价";
                    tc.IsLineHead = 0;
                    tc.IsWrap = 0;
                    tc.FixedMode = 1;
                    tc.WidthPercent = 32;
                    tc.TextAlign = 0;
                    tc.FontSize = 9;
                    ticket.Content.Add(tc);
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TICKETNAME"]);
                
                    tc.Content = "数量";
                    tc.WidthPercent = 25;
                    tc.IsLineHead = 0;
                    tc.IsWrap = 0;
                    tc.TextAlign = 0;
                    tc.FixedMode = 1;
                    tc.FontSize = 9;
                    ticket.Content.Add(tc);
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TICKETNAME"]);
                    // The subtotal header sets no TextAlign, so it keeps whatever the TICKETNAME
                    // template supplies, while the other three header cells force 0.
                    tc.Content = "小计";
                    tc.IsLineHead = 0;
                    tc.IsWrap = 0;
                    tc.FixedMode = 1;
                    tc.WidthPercent = 25;
                    tc.FontSize = 9;
                    ticket.Content.Add(tc);
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["CSPLIT"]);
                    ticket.Content.Add(tc);
                    //打印明细
                    foreach (SalesAdvanceOrderDetail objDetail in salesAdvanceOrderH.details)
                    {
                        // Every detail is printed, with no filter. Each item takes three rows: the
                        // bracketed code at full width, the name at full width, and a row of
                        // price, quantity and subtotal whose widths 33, 33 and 34 sum to 100. That
                        // row has three cells against the header's four.
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TICKETNAME"]);
                        // ToString is called on itemCode and itemName, so a null reference in
                        // either field throws here and stops the whole print.
                        tc.Content = "[" + objDetail.itemCode.ToString() + "]";
                        tc.FixedMode = 1;
                        tc.IsLineHead = 1;
                        tc.IsWrap = 0;
                        tc.TextAlign = 0;
                        tc.WidthPercent = 100;
                        tc.FontSize = 9;
                        ticket.Content.Add(tc);

                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TICKETNAME"]);
                        tc.Content = objDetail.itemName.ToString();
                        tc.FixedMode = 1;
                        tc.IsLineHead = 1;
                        tc.IsWrap = 0;
                        tc.TextAlign = 0;
                        tc.WidthPercent = 100;
                        tc.FontSize = 9;
                        ticket.Content.Add(tc);
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TICKETNAME"]);
                        // GetDecimal turns the stored price into a decimal. Math.Round with two
                        // digits and no mode rounds half to even, so 3.145 prints as 3.14 and
                        // 3.155 as 3.16.
                        tc.Content = Math.Round(DataParse.GetDecimal(objDetail.itemRetailPrice), 2).ToString();
                        tc.IsLineHead = 0;
                        tc.IsWrap = 0;
                        tc.FixedMode = 1;
                        tc.WidthPercent = 33;
                        tc.TextAlign = 2;
                        tc.FontSize = 9;
                        ticket.Content.Add(tc);
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TICKETNAME"]);
                        // The quantity rounds half away from zero, so 2.005 prints as 2.01 and
                        // -2.005 as -2.01.
                        tc.Content = Math.Round(DataParse.GetDecimal(objDetail.itemQty), 2, MidpointRounding.AwayFromZero).ToString();
                        tc.WidthPercent = 33;
                        tc.IsLineHead = 0;
                        tc.IsWrap = 0;
                        tc.FixedMode = 1;
                        tc.TextAlign = 2;
                        tc.FontSize = 9;
                        ticket.Content.Add(tc);
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TICKETNAME"]);
                        // The subtotal multiplies the unrounded price by the already rounded
                        // quantity, then rounds to two places half to even. For example, price
                        // 12.5 and quantity 2.005 give 12.5 × 2.01 = 25.125, which prints as
                        // 25.12.
                        tc.Content = Math.Round(DataParse.GetDecimal(objDetail.itemRetailPrice) * Math.Round(DataParse.GetDecimal(objDetail.itemQty), 2, MidpointRounding.AwayFromZero), 2).ToString();  
                        tc.IsLineHead = 0;
                        tc.IsWrap = 0;
                        tc.FixedMode = 1;
                        tc.WidthPercent = 34;
                        tc.FontSize = 9;
                        tc.TextAlign = 2;
                        ticket.Content.Add(tc);
                    }
                }
                // PrintTickerNum sets how many copies are sent; zero or a negative value skips the
                // loop, so nothing prints and no message appears.
                int printCount = SysConfig.GetInstance().G_PrintSettingConfig.PrintTickerNum;
                string printError = null;
                for (int c = 0; c < printCount; c++)
                {
                    // The same Ticket is passed to DoPrint for every copy, together with the font,
                    // row spacing and footer blank-row settings read from the print config on each
                    // pass. A null or empty string returned from DoPrint counts as success.
                    printError = Printer.GetInstance().DoPrint(pd, ticket, SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType, SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace,
                        SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow, null);
                    // Each copy is judged on its own. A returned error is shown; otherwise a false
                    // GetPrintStatus for the printer name shows the power-or-paper message;
                    // otherwise a success line is logged with the staff code and PrintNo. The loop
                    // keeps going after a failure, so one message can appear per copy.
                    if (!string.IsNullOrEmpty(printError)) { DrasaRiaMessageBox.ShowMsg(printError, "提示"); }
                    else if (!Printer.GetInstance().GetPrintStatus(pd.PrinterSettings.PrinterName))
                    { DrasaRiaMessageBox.ShowMsg("请检查打印机是否开启或无纸张."); }
                    else
                    { Log.SaveLogByBusiness(string.Format("操作人员:{0},单据号:[{1}]打印成功", SysConfig.GetInstance().G_LoginStaff.StaffCode, PrintNo)); }
                }
            }
        }

        /// <summary>
        /// 打印预约
        /// </summary>
        public FrmCommonPrint(DrasaRia.API.recordAdvanceOrderH salesAdvanceOrderH)
        {
            // The flow is the same as in the overload above, except that the order number comes
            // from the record itself and gift rows are kept out of the item table.
            InitializeComponent();

            //获取打印模板
            Dictionary<string, PrintTemplateMaster> dictTemp = PTemplateManager.GetInstance().dictStorageTemplate;
            if (dictTemp == null || dictTemp.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("公共打印模板数据有误，请检查！"); return;
            }
            // The printer lookup, validity check and margin setup match the first overload step
            // for step.
            using (PrintDocument pd = new PrintDocument())
            {
                string printer_name = SysConfig.GetInstance().SysINIData.SalePrinter;
                pd.PrinterSettings.PrinterName = string.IsNullOrEmpty(printer_name) ? pd.DefaultPageSettings.PrinterSettings.PrinterName : printer_name;
                if (!pd.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！"); return;
                }
                pd.PrinterSettings.DefaultPageSettings.Margins.Left = 0;
                pd.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
                pd.PrinterSettings.DefaultPageSettings.Margins.Right = 0;
                pd.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;

                TicketContent tc;
                Ticket ticket = new Ticket();
                if (ticket == null) { return; }
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TICKETNAME"]);
                tc.Content = "预 约 凭 证";
                tc.FixedMode = 3;
                ticket.Content.Add(tc);
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TICKETNO"]);
                // advanceNo is read from the record here, whereas the first overload receives it
                // as a separate argument.
                tc.Content = "预约单号:" + salesAdvanceOrderH.advanceNo;
                tc.FixedMode = 3;
                ticket.Content.Add(tc);
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TICKETNO"]);
                tc.Content = "预约门店:" + salesAdvanceOrderH.storeName;
                tc.FixedMode = 4;
                ticket.Content.Add(tc);
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TIME"]);
                tc.Content = "预约日期:" + salesAdvanceOrderH.appointDate;
                tc.FixedMode = 4;
                ticket.Content.Add(tc);
                // As before, the slot line needs a non-empty startTime and appends endTime as it
                // is.
                if (!string.IsNullOrEmpty(salesAdvanceOrderH.startTime))
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TIME"]);
                    tc.Content = "预约时间:" + salesAdvanceOrderH.startTime + "-" + salesAdvanceOrderH.endTime;
                    tc.FixedMode = 4;
                    ticket.Content.Add(tc);
                }
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TIME"]);
                tc.Content = "打印时间:" + SysConfig.CurrentDateTimeString;
                tc.FixedMode = 4;
                ticket.Content.Add(tc);
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TICKETNO"]);
                tc.Content = "预约金:" + salesAdvanceOrderH.payAmt.ToString("N2");
                tc.FixedMode = 4;
                ticket.Content.Add(tc);
                if (!string.IsNullOrEmpty(salesAdvanceOrderH.custPhone))
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TICKETNO"]);
                    tc.Content = "顾客电话:" + salesAdvanceOrderH.custPhone;
                    tc.FixedMode = 4;
                    ticket.Content.Add(tc);
                }
                if (!string.IsNullOrEmpty(salesAdvanceOrderH.custName))
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TICKETNO"]);
                    tc.Content = "顾客名称:" + salesAdvanceOrderH.custName;
                    tc.FixedMode = 4;
                    ticket.Content.Add(tc);
                }
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TIME"]);
                tc.Content = "备注:" + salesAdvanceOrderH.remark;
                tc.FixedMode = 4;
                ticket.Content.Add(tc);
                // The separator is added even when details is null, so a ticket without items ends
                // right after it.
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["CSPLIT"]);
                ticket.Content.Add(tc);
                //表头
                if (salesAdvanceOrderH.details != null)
                {
                    // The header cells, widths and alignments repeat the first overload, apart
                    // from the subtotal cell below.
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TICKETNAME"]);
                    tc.Content = "品名";
                    tc.FixedMode = 1;
                    tc.IsLineHead = 1;
                    tc.IsWrap = 0;
                    tc.TextAlign = 0;
                    tc.WidthPercent = 18;
                    tc.FontSize = 9;
                    ticket.Content.Add(tc);
                
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TICKETNAME"]);
                    tc.Content = "单价";
                    tc.IsLineHead = 0;
                    tc.IsWrap = 0;
                    tc.FixedMode = 1;
                    tc.WidthPercent = 32;
                    tc.TextAlign = 0;
                    tc.FontSize = 9;
                    ticket.Content.Add(tc);
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TICKETNAME"]);
                
                    tc.Content = "数量";
                    tc.WidthPercent = 25;
                    tc.IsLineHead = 0;
                    tc.IsWrap = 0;
                    tc.TextAlign = 0;
                    tc.FixedMode = 1;
                    tc.FontSize = 9;
                    ticket.Content.Add(tc);
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TICKETNAME"]);
                    tc.Content = "小计";
                    tc.IsLineHead = 0;
                    tc.IsWrap = 0;
                    tc.FixedMode = 1;
                    tc.WidthPercent = 25;
                    // Unlike the first overload, the subtotal header forces TextAlign 1 instead of
                    // keeping the template value.
                    tc.TextAlign = 1;
                    tc.FontSize = 9;
                    ticket.Content.Add(tc);
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["CSPLIT"]);
                    ticket.Content.Add(tc);
                    //打印明细
                    foreach (DrasaRia.API.recordAdvanceOrderDetail objDetail in salesAdvanceOrderH.details.FindAll(p => { return (p.isPresent ?? "") == "0"; }))
                    {
                        // Only details whose isPresent is "0" reach this loop. The ?? turns a null
                        // isPresent into "", so rows whose value is null, "1" or anything else are
                        // left out entirely, gift rows included. Each printed row keeps the same
                        // three-row layout and rounding as the first overload.
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TICKETNAME"]);
                        tc.Content = "[" + objDetail.itemCode.ToString() + "]";
                        tc.FixedMode = 1;
                        tc.IsLineHead = 1;
                        tc.IsWrap = 0;
                        tc.TextAlign = 0;
                        tc.WidthPercent = 100;
                        tc.FontSize = 9;
                        ticket.Content.Add(tc);

                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TICKETNAME"]);
                        tc.Content = objDetail.itemName.ToString();
                        tc.FixedMode = 1;
                        tc.IsLineHead = 1;
                        tc.IsWrap = 0;
                        tc.TextAlign = 0;
                        tc.WidthPercent = 100;
                        tc.FontSize = 9;
                        ticket.Content.Add(tc);
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TICKETNAME"]);
                        // The price rounds half to even while the quantity below rounds half away
                        // from zero, so the two columns can treat a value of 2.005 differently.
                        tc.Content = Math.Round(DataParse.GetDecimal(objDetail.itemRetailPrice), 2).ToString();
                        tc.IsLineHead = 0;
                        tc.IsWrap = 0;
                        tc.FixedMode = 1;
                        tc.WidthPercent = 33;
                        tc.TextAlign = 2;
                        tc.FontSize = 9;
                        ticket.Content.Add(tc);
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TICKETNAME"]);
                        tc.Content = Math.Round(DataParse.GetDecimal(objDetail.itemQty), 2, MidpointRounding.AwayFromZero).ToString();
                        tc.WidthPercent = 33;
                        tc.IsLineHead = 0;
                        tc.IsWrap = 0;
                        tc.FixedMode = 1;
                        tc.TextAlign = 2;
                        tc.FontSize = 9;
                        ticket.Content.Add(tc);
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TICKETNAME"]);
                        // Example: price 9.99 and quantity 3 give 9.99 × 3 = 29.97; as before, the
                        // price is not rounded before it is multiplied.
                        tc.Content = Math.Round(DataParse.GetDecimal(objDetail.itemRetailPrice) * Math.Round(DataParse.GetDecimal(objDetail.itemQty), 2, MidpointRounding.AwayFromZero), 2).ToString();  
                        tc.IsLineHead = 0;
                        tc.IsWrap = 0;
                        tc.FixedMode = 1;
                        tc.WidthPercent = 34;
                        tc.FontSize = 9;
                        tc.TextAlign = 2;
                        ticket.Content.Add(tc);
                    }
                }
                // Copy count, per-copy checks and the log line behave as in the first overload;
                // the log records PrintNo, not the advanceNo printed on the ticket.
                int printCount = SysConfig.GetInstance().G_PrintSettingConfig.PrintTickerNum;
                string printError = null;
                for (int c = 0; c < printCount; c++)
                {
                    printError = Printer.GetInstance().DoPrint(pd, ticket, SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType, SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace,
                        SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow, null);
                    if (!string.IsNullOrEmpty(printError)) { DrasaRiaMessageBox.ShowMsg(printError, "提示"); }
                    else if (!Printer.GetInstance().GetPrintStatus(pd.PrinterSettings.PrinterName))
                    { DrasaRiaMessageBox.ShowMsg("请检查打印机是否开启或无纸张."); }
                    else
                    { Log.SaveLogByBusiness(string.Format("操作人员:{0},单据号:[{1}]打印成功", SysConfig.GetInstance().G_LoginStaff.StaffCode, PrintNo)); }
                }
            }
        }
        /// <summary>
        /// 前台打印
        /// </summary>
        public FrmCommonPrint(DrasaRia.API.recordAdvanceOrderH salesAdvanceOrderH,bool reprint)
        {
            InitializeComponent();
            // The reprint flag is stored on the form; nothing later in this constructor reads it,
            // so the ticket is identical whether it is true or false.
            Reprint = reprint;
            //获取打印模板
            Dictionary<string, PrintTemplateMaster> dictTemp = PTemplateManager.GetInstance().dictStorageTemplate;
            if (dictTemp == null || dictTemp.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("公共打印模板数据有误，请检查！"); return;
            }
            using (PrintDocument pd = new PrintDocument())
            {
                string printer_name = SysConfig.GetInstance().SysINIData.SalePrinter;
                pd.PrinterSettings.PrinterName = string.IsNullOrEmpty(printer_name) ? pd.DefaultPageSettings.PrinterSettings.PrinterName : printer_name;
                if (!pd.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！"); return;
                }
                pd.PrinterSettings.DefaultPageSettings.Margins.Left = 0;
                pd.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
                pd.PrinterSettings.DefaultPageSettings.Margins.Right = 0;
                pd.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;

                TicketContent tc;
                Ticket ticket = new Ticket();
                if (ticket == null) { return; }
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TICKETNAME"]);
                tc.Content = "预 约 凭 证";
                tc.FixedMode = 3;
                ticket.Content.Add(tc);
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TICKETNO"]);
                tc.Content = "预约单号:" + salesAdvanceOrderH.advanceNo;
                tc.FixedMode = 3;
                ticket.Content.Add(tc);
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TICKETNO"]);
                tc.Content = "预约门店:" + salesAdvanceOrderH.storeName;
                tc.FixedMode = 4;
                ticket.Content.Add(tc);
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TIME"]);
                tc.Content = "预约日期:" + salesAdvanceOrderH.appointDate;
                tc.FixedMode = 4;
                ticket.Content.Add(tc);
                // Both time fields are checked separately, so a record with startTime and
                // appointTime both filled prints two lines, each labelled "预约时间".
                if (!string.IsNullOrEmpty(salesAdvanceOrderH.startTime))
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TIME"]);
                    tc.Content = "预约时间:" + salesAdvanceOrderH.startTime + "-" + salesAdvanceOrderH.endTime;
                    tc.FixedMode = 4;
                    ticket.Content.Add(tc);
                }
                if (!string.IsNullOrEmpty(salesAdvanceOrderH.appointTime))
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TIME"]);
                    tc.Content = "预约时间:" + salesAdvanceOrderH.appointTime;
                    tc.FixedMode = 4;
                    ticket.Content.Add(tc);
                }
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TIME"]);
                tc.Content = "打印时间:" + SysConfig.CurrentDateTimeString;
                tc.FixedMode = 4;
                ticket.Content.Add(tc);
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TICKETNO"]);
                tc.Content = "预约金:" + salesAdvanceOrderH.payAmt.ToString("N2");
                tc.FixedMode = 4;
                ticket.Content.Add(tc);
                if (!string.IsNullOrEmpty(salesAdvanceOrderH.custPhone))
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TICKETNO"]);
                    tc.Content = "顾客电话:" + salesAdvanceOrderH.custPhone;
                    tc.FixedMode = 4;
                    ticket.Content.Add(tc);
                }
                if (!string.IsNullOrEmpty(salesAdvanceOrderH.custName))
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TICKETNO"]);
                    tc.Content = "顾客名称:" + salesAdvanceOrderH.custName;
                    tc.FixedMode = 4;
                    ticket.Content.Add(tc);
                }
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TIME"]);
                tc.Content = "备注:" + salesAdvanceOrderH.remark;
                tc.FixedMode = 4;
                ticket.Content.Add(tc);
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["CSPLIT"]);
                ticket.Content.Add(tc);
                //表头
                if (salesAdvanceOrderH.details != null)
                {
                    // This overload uses three header columns, name 50, price 20 and quantity 30,
                    // which sum to 100, and has no subtotal column. The price header keeps the
                    // template's TextAlign while the quantity header forces 1.
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TICKETNAME"]);
                    tc.Content = "品名";
                    tc.FixedMode = 1;
                    tc.IsLineHead = 1;
                    tc.IsWrap = 0;
                    tc.TextAlign = 0;
                    tc.WidthPercent = 50;
                    tc.FontSize = 9;
                    ticket.Content.Add(tc);

                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TICKETNAME"]);
                    tc.Content = "单价";
                    tc.IsLineHead = 0;
                    tc.IsWrap = 0;
                    tc.FixedMode = 1;
                    tc.WidthPercent = 20;
                    tc.FontSize = 9;
                    ticket.Content.Add(tc);
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TICKETNAME"]);

                    tc.Content = "数量";
                    tc.WidthPercent = 30;
                    tc.IsLineHead = 0;
                    tc.IsWrap = 0;
                    tc.TextAlign = 1;
                    tc.FixedMode = 1;
                    tc.FontSize = 9;
                    ticket.Content.Add(tc);
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["CSPLIT"]);
                    ticket.Content.Add(tc);
                    //打印明细
                    foreach (DrasaRia.API.recordAdvanceOrderDetail objDetail in salesAdvanceOrderH.details.FindAll(p => { return (p.isPresent ?? "") == "0"; }))
                    {
                        // Here the item code prints without brackets on its own full-width row.
                        // The name then shares a row with price and quantity, using the same 50,
                        // 20 and 30 split as the header.
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TICKETNAME"]);
                        tc.Content = objDetail.itemCode.ToString();
                        tc.FixedMode = 1;
                        tc.IsLineHead = 1;
                        tc.IsWrap = 0;
                        tc.TextAlign = 0;
                        tc.WidthPercent = 100;
                        tc.FontSize = 9;
                        ticket.Content.Add(tc);

                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TICKETNAME"]);
                        tc.Content = objDetail.itemName.ToString();
                        tc.FixedMode = 1;
                        tc.IsLineHead = 1;
                        tc.IsWrap = 0;
                        tc.TextAlign = 0;
                        tc.WidthPercent = 50;
                        tc.FontSize = 9;
                        ticket.Content.Add(tc);

                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TICKETNAME"]);
                        // The price rounds half to even to two places, as in the other overloads,
                        // but its TextAlign is left at the template's value.
                        tc.Content = Math.Round(DataParse.GetDecimal(objDetail.itemRetailPrice), 2).ToString();
                        tc.IsLineHead = 0;
                        tc.IsWrap = 0;
                        tc.FixedMode = 1;
                        tc.WidthPercent = 20;
                        tc.FontSize = 9;
                        ticket.Content.Add(tc);
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TICKETNAME"]);
                        // The quantity is not rounded to two places here. For a numeric itemQty
                        // the custom pattern 0.### drops trailing zeros and keeps at most three
                        // decimals, so 2.5000 prints 2.5, 3 prints 3 and 1.23456 prints 1.235.
                        tc.Content = string.Format("{0:0.###}",objDetail.itemQty);
                        tc.WidthPercent = 30;
                        tc.IsLineHead = 0;
                        tc.IsWrap = 0;
                        tc.FixedMode = 1;
                        tc.TextAlign = 1;
                        tc.FontSize = 9;
                        ticket.Content.Add(tc);
                        // For each printed parent, the whole details list is scanned again for
                        // rows whose isPresent is "1" and whose parentId equals this row's id, so
                        // each gift prints directly under its parent. A gift whose parentId
                        // matches no row with isPresent "0" never prints, and a row with a null
                        // isPresent is skipped by both filters.
                        var presents = salesAdvanceOrderH.details.FindAll(p => { return (p.isPresent ?? "") == "1" && p.parentId == objDetail.id; });
                        if (presents != null && presents.Count > 0)
                        {
                            foreach (var preentItem in presents)
                            {
                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemp["TICKETNAME"]);
                                // Each gift takes one full-width row in the form "|_name * qty",
                                // using the same 0.### pattern; a gift named Cup with quantity
                                // 2.000 prints "|_Cup * 2".
                                tc.Content = string.Format("|_{0} * {1}", preentItem.itemName,string.Format("{0:0.###}", preentItem.itemQty));
                                tc.FixedMode = 1;
                                tc.IsLineHead = 1;
                                tc.IsWrap = 0;
                                tc.TextAlign = 0;
                                tc.WidthPercent = 100;
                                tc.FontSize = 9;
                                ticket.Content.Add(tc);
                            }
                        }
                    }
                }
                // Copies, per-copy checks and logging follow the same pattern as in the other two
                // overloads.
                int printCount = SysConfig.GetInstance().G_PrintSettingConfig.PrintTickerNum;
                string printError = null;
                for (int c = 0; c < printCount; c++)
                {
                    printError = Printer.GetInstance().DoPrint(pd, ticket, SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType, SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace,
                        SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow, null);
                    if (!string.IsNullOrEmpty(printError)) { DrasaRiaMessageBox.ShowMsg(printError, "提示"); }
                    else if (!Printer.GetInstance().GetPrintStatus(pd.PrinterSettings.PrinterName))
                    { DrasaRiaMessageBox.ShowMsg("请检查打印机是否开启或无纸张."); }
                    else
                    { Log.SaveLogByBusiness(string.Format("操作人员:{0},单据号:[{1}]打印成功", SysConfig.GetInstance().G_LoginStaff.StaffCode, PrintNo)); }
                }
            }
        }
    }
}
