/*
 * Builds receipt-printer tickets for three kinds of documents and sends them to the front-desk
 * printer: a takeout payment voucher, a cashier summary over a date range, and a goods-order
 * voucher. Each print method loads its own template dictionary from PTemplateManager, picks a
 * printer name, and stops with a message box if the printer is not valid. It then appends
 * TicketContent lines to a Ticket; each line is styled by converting a named template entry
 * through PrintTpl and then given its text. The finished ticket is printed PrintTickerNum times
 * through Printer, and each copy ends with an error message, a status warning or a business log
 * entry. The public constructors check the printer before calling the matching print method, so
 * printing happens while the form is being constructed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.Device.Printer;
using DrasaRia.SysManage;
using DrasaRia.TData;
using DrasaRia.TLog;
using DrasaRia.SysManage.Entity;
using System.Drawing.Printing;
using DrasaRia.ItemManage.Entity;
using DrasaRia.API;

namespace DrasaRia
{
    /// <summary>
    /// 功能：公共打印类
    /// </summary>
    public partial class FrmCommonPrint : BaseForm
    {
        /// <summary>
        /// 外卖单-打印
        /// </summary>
        private void doWDPrint(WaimaiMaster wmItem, List<WaimaiDetailMaster> listWm, string payName, decimal payAmt)
        {
            //1-9-2-7外卖(非立即送)打印-重印切换                
            Dictionary<string, PrintTemplateMaster> PrintTemplate = PTemplateManager.GetInstance().dictTakeoutTemplate;

            //1-9-3-0数据检查--根据dictionary获取模板
            if (PrintTemplate == null || PrintTemplate.Count == 0)
            {
                //打印模板数据有误，请检查
                DrasaRiaMessageBox.ShowMsg("外卖单打印模板数据有误，请检查！");
                // An empty or missing takeout template stops here, before any printer is touched.
                // Every key read below (TITLE, MSHOPNAME, MSERIALNO and so on) must still exist,
                // because the dictionary indexer throws KeyNotFoundException for an absent key;
                // the count check does not guard against that.
                return;
            }

            // The PrintDocument is disposed at the end of the using block, after all copies have
            // been sent, so every DoPrint call in the loop below shares this one instance and its
            // printer settings.
            using (PrintDocument pd = new PrintDocument())
            {
                //1-9-4-3增加打印参数-获取前台打印机名字
                string loginFTPrinter = string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.OrderPrinter) ? SysConfig.GetInstance().SysINIData.SalePrinter : SysConfig.GetInstance().SysINIData.OrderPrinter;
                // The printer is chosen in three steps: OrderPrinter if it is set, otherwise
                // SalePrinter, otherwise the printer name the new PrintDocument reports by
                // default. For example, with OrderPrinter empty and SalePrinter "POS58", the
                // ticket goes to "POS58".
                pd.PrinterSettings.PrinterName = string.IsNullOrEmpty(loginFTPrinter) ? pd.DefaultPageSettings.PrinterSettings.PrinterName : loginFTPrinter;

                //1-9-5-9检测打印机是否正常
                if (!pd.PrinterSettings.IsValid)
                {
                    // IsValid is false when the chosen name matches no installed printer, so the
                    // voucher is abandoned with this message and nothing is queued.
                    DrasaRiaMessageBox.ShowMsg("打印机出错:请先设置前台打印机！");
                    return;
                }

                // Zero margins let the ticket use the full width of the paper roll; the other
                // print methods set the same zeros through PrinterSettings.DefaultPageSettings
                // instead.
                pd.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                TicketContent TContent;
                // Lines print in the order they are added to Ticket.Content, so the order of the
                // blocks below is the layout of the voucher.
                Ticket Ticket = new Ticket();

                //2.打印小票标题
                TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["TITLE"]);
                TContent.Content = ((Reprint == false) ? PrintTemplate["MTICKETNAME"].Content ?? "" : PrintTemplate["MTICKETNAME"].Content + "-重印单").Replace("rn", "\r\n");
                // The final title depends only on Reprint and waimaiType: "f" selects the
                // fan-expert payment voucher, and any other value, including null, selects the
                // micro-store one. On a reprint each title gets the reprint suffix.
                if (Reprint) { if (wmItem.waimaiType == "f") { TContent.Content = "粉丝达人支付凭证-重印单"; } else { TContent.Content = "微店支付凭证-重印单"; } }
                else { if (wmItem.waimaiType == "f") { TContent.Content = "粉丝达人支付凭证"; } else { TContent.Content = "微店支付凭证"; } }
                // TContent is reassigned from ConvertDB2Ticket before every line, so each added
                // line starts from its own template entry's style rather than from the previous
                // line's settings.
                Ticket.Content.Add(TContent);

                //3.打印门店名称
                TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["MSHOPNAME"]);
                // The store name comes from CommonLablePrint instead of the template text, so only
                // the MSHOPNAME entry's style is used here.
                TContent.Content = CommonLablePrint.GetCustomStoreName();
                Ticket.Content.Add(TContent);

                //4.前台/取餐号
                if (!string.IsNullOrEmpty(wmItem.pickUpNumber))
                {
                    // The pickup-number line is added only when the order has a pickup number; for
                    // an empty or null value the voucher goes straight to the cashier line.
                    TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["PICKUPNUMBER"]);
                    TContent.Content = "#:" + wmItem.pickUpNumber;
                    TContent.FixedMode = 4;
                    Ticket.Content.Add(TContent);
                }

                //4.小票收银员编号
                TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["MCASHIERNO"]);
                // The template Content acts as a composite format string, and StaffName fills its
                // {0} slot. A template with no placeholder prints unchanged.
                TContent.Content = string.Format(PrintTemplate["MCASHIERNO"].Content, StaffName);
                TContent.FixedMode = 4;
                Ticket.Content.Add(TContent);

                //5.小票流水单号
                TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["MSERIALNO"]);
                // The formatted serial line is split on ':' and the part at index 1 is kept. For
                // example, a template producing "No:A1234" yields "A1234", printed as "订单号:A1234".
                // Formatted text with no colon makes strArr hold one element, and reading index 1
                // throws IndexOutOfRangeException.
                TContent.Content = string.Format(PrintTemplate["MSERIALNO"].Content, wmItem.orderId);
                string ftOrderId = "";//处理取小票2342Checkout:100 订单id
                string[] strArr = TContent.Content.Split(':');
                for (int i = (strArr.Length - 1); i <= (strArr.Length - 1); i++)
                {
                    ftOrderId = strArr[1];
                }
                TContent.Content = "订单号:" + ftOrderId;
                TContent.FixedMode = 4;
                Ticket.Content.Add(TContent);

                //6.打印收银机打印时间
                TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["MRECVTIME"]);
                // createdTime is passed to the template's format string as it stands, so any date
                // layout comes from the template's placeholder or from the value itself.
                TContent.Content = string.Format(PrintTemplate["MRECVTIME"].Content, wmItem.createdTime);
                TContent.FixedMode = 4;
                Ticket.Content.Add(TContent);

                //7.打印多行符号
                TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["MSPLIT1"]);
                // MSPLIT1 is added without setting Content, so the separator prints whatever text
                // its template entry holds; the same entry closes the column header and opens the
                // payment block.
                Ticket.Content.Add(TContent);

                //8.打印头部分
                TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["MTITLENAME"]);
                // The four column headers (name, unit price, quantity, amount) each take their
                // label through their own template's {0} slot, so column widths and alignment come
                // from the MTITLE* entries.
                TContent.Content = string.Format(PrintTemplate["MTITLENAME"].Content, "品名");
                TContent.FixedMode = 4;
                Ticket.Content.Add(TContent);

                TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["MTITLEPRICE"]);
                TContent.Content = string.Format(PrintTemplate["MTITLEPRICE"].Content, "单价");
                TContent.FixedMode = 4;
                Ticket.Content.Add(TContent);

                TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["MTITLEQTY"]);
                TContent.Content = string.Format(PrintTemplate["MTITLEQTY"].Content, "数量");
                TContent.FixedMode = 4;
                Ticket.Content.Add(TContent);

                TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["MTITLEAMT"]);
                TContent.Content = string.Format(PrintTemplate["MTITLEAMT"].Content, "金额");
                TContent.FixedMode = 4;
                Ticket.Content.Add(TContent);

                TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["MSPLIT1"]);
                Ticket.Content.Add(TContent);

                decimal ttlAmt = 0;
                int ttlQty = 0;
                // Both branches add the same four cells per item from MITEMNAME, MITEMPRICE,
                // MITEMQTY and MITEMAMT; the loop in the else branch also handles a one-item list.
                // An empty list goes to the else branch, adds no item lines and leaves ttlQty at
                // 0.
                if (listWm.Count == 1)
                {
                    TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["MITEMNAME"]);
                    TContent.Content = listWm[0].goodsName;
                    TContent.FixedMode = 4;
                    Ticket.Content.Add(TContent);

                    TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["MITEMPRICE"]);
                    TContent.Content = listWm[0].price.ToString();
                    TContent.FixedMode = 4;
                    Ticket.Content.Add(TContent);

                    TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["MITEMQTY"]);
                    if (!string.IsNullOrEmpty(listWm[0].unitName))
                    {
                        // The quantity cell shows "quantity/unit" when a unit name exists, for
                        // example 2 and "cup" give "2/cup"; without a unit only the number is
                        // printed.
                        TContent.Content = listWm[0].quantity.ToString() + "/" + listWm[0].unitName.ToString();
                    }
                    else
                    {
                        TContent.Content = listWm[0].quantity.ToString();
                    }
                    TContent.FixedMode = 4;
                    Ticket.Content.Add(TContent);

                    TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["MITEMAMT"]);
                    TContent.Content = listWm[0].total.ToString();
                    TContent.FixedMode = 4;
                    Ticket.Content.Add(TContent);
                    ttlAmt = listWm[0].total;
                    // ttlQty feeds the quantity total line below; each quantity is converted with
                    // DataParse.GetInt before it is added.
                    ttlQty = (DataParse.GetInt(listWm[0].quantity));
                }
                else
                {
                    for (int i = 0; i < listWm.Count; i++)
                    {

                        TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["MITEMNAME"]);
                        TContent.Content = listWm[i].goodsName;
                        TContent.FixedMode = 4;
                        Ticket.Content.Add(TContent);

                        TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["MITEMPRICE"]);
                        TContent.Content = listWm[i].price.ToString();
                        TContent.FixedMode = 4;
                        Ticket.Content.Add(TContent);

                        TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["MITEMQTY"]);
                        if (!string.IsNullOrEmpty(listWm[i].unitName))
                        {
                            TContent.Content = listWm[i].quantity.ToString() + "/" + listWm[i].unitName.ToString();
                        }
                        else
                        {
                            TContent.Content = listWm[i].quantity.ToString();
                        }
                        TContent.FixedMode = 4;
                        Ticket.Content.Add(TContent);

                        TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["MITEMAMT"]);
                        TContent.Content = listWm[i].total.ToString();
                        //合计加入当前条目
                        TContent.FixedMode = 4;
                        Ticket.Content.Add(TContent);
                        ttlAmt += listWm[i].price * DataParse.GetDecimal(listWm[i].quantity);
                        // The quantity total sums DataParse.GetInt of each line, so three lines of
                        // 1, 2 and 2 give 5 on the MTOTALQTY line.
                        ttlQty += DataParse.GetInt(listWm[i].quantity);

                    }
                }

                //打印合计行-数量
                TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["MTOTALQTY"]);
                TContent.Content = string.Format(PrintTemplate["MTOTALQTY"].Content, ttlQty);
                TContent.FixedMode = 4;
                Ticket.Content.Add(TContent);

                TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["MBOXFEE"]);
                // The box fee and delivery fee lines are always printed, even when the values are
                // zero, each through its own template's {0} slot.
                TContent.Content = string.Format(PrintTemplate["MBOXFEE"].Content, wmItem.boxPrice);
                TContent.FixedMode = 4;
                Ticket.Content.Add(TContent);

                TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["MDELIVERYFEE"]);
                TContent.Content = string.Format(PrintTemplate["MDELIVERYFEE"].Content, wmItem.deliverFee);
                TContent.FixedMode = 4;
                Ticket.Content.Add(TContent);

                //根茶金额大于0，打印茶位费行
                if (wmItem.ttlTeaAmt > 0)
                {
                    TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["TTLTEAAMT"]);
                    // The tea-fee line appears only for a positive ttlTeaAmt and shows the amount
                    // followed by the head count, for example 6 and 3 people print as "6(3人)" in
                    // the {0} slot.
                    TContent.Content = string.Format(PrintTemplate["TTLTEAAMT"].Content, wmItem.ttlTeaAmt + "(" + wmItem.personNum + "人)");
                    TContent.FixedMode = 4;
                    Ticket.Content.Add(TContent);
                }

                //打印合计行-金额
                TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["MSPLIT1"]);
                Ticket.Content.Add(TContent);

                TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["MRECVTIME"]);
                // The payment name and amount reuse the MRECVTIME entry only for its style; their
                // text is built here from the method's payName and payAmt arguments.
                TContent.Content = "支付名称:" + payName;
                TContent.FixedMode = 4;
                Ticket.Content.Add(TContent);

                TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["MRECVTIME"]);
                TContent.Content = "支付金额:" + payAmt;
                TContent.FixedMode = 4;
                Ticket.Content.Add(TContent);

                decimal decdiscountFee = 0;
                // userExtraInfo is parsed only when it is non-empty and is not the literal "[]",
                // so an empty JSON array never reaches the DataTable conversion.
                if (!string.IsNullOrEmpty(wmItem.userExtraInfo) && wmItem.userExtraInfo != "[]")
                {
                    DataTable dt = new DataTable();
                    // Every row's reduceFee is summed into decdiscountFee through
                    // DataParse.GetDecimal; the parsed table must therefore contain a reduceFee
                    // column.
                    dt = JsonFile<WaimaiDetailReturnData>.JsonToDataTable(wmItem.userExtraInfo);
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        decdiscountFee += DataParse.GetDecimal(dt.Rows[i]["reduceFee"]);
                    }
                }

                // The discount line is printed only when the summed reduce fees are non-zero. When
                // payAmt differs from income, the difference is folded into the amount below.
                if (decdiscountFee != 0)
                {
                    if (payAmt != wmItem.income)
                    {
                        decimal decJisuan = 0;
                        // Both branches add income minus payAmt to the discount. For example,
                        // reduce fees of 5 with income 30 and payAmt 28 print 7; with payAmt 32
                        // they print 3.
                        if (payAmt > wmItem.income) { decJisuan = DataParse.GetDecimal(payAmt - wmItem.income); decdiscountFee -= decJisuan; }
                        else { decJisuan = DataParse.GetDecimal(wmItem.income - payAmt); decdiscountFee += decJisuan; }
                    }
                    TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["DISCOUNT"]);
                    TContent.Content = string.Format(PrintTemplate["DISCOUNT"].Content, decdiscountFee);
                    TContent.FixedMode = 4;
                    Ticket.Content.Add(TContent);
                }

                string sErrorMsg = null;

                // The copy count comes from PrintTickerNum cast to short. A count of zero or less
                // runs the loop zero times, so nothing prints and nothing is logged.
                var ftPrintNum = (short)SysConfig.GetInstance().G_PrintSettingConfig.PrintTickerNum;
                for (int i = 0; i < ftPrintNum; i++) //1-9-12-3循环 
                {
                    // DoPrint returns an error text or an empty value. The font type, row spacing
                    // and number of blank footer rows all come from the shared print settings.
                    sErrorMsg = Printer.GetInstance().DoPrint(pd, Ticket, SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType,
                       SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace,
                       SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow, null);
                    if (!string.IsNullOrEmpty(sErrorMsg))
                    {
                        DrasaRiaMessageBox.ShowMsg(sErrorMsg, "提示");
                    }
                    else
                    {
                        // GetPrintStatus is consulted only after DoPrint reports no error. A false
                        // result shows the power-or-paper warning for that copy, and the loop then
                        // moves on to the next copy.
                        if (!Printer.GetInstance().GetPrintStatus(pd.PrinterSettings.PrinterName))
                        {
                            DrasaRiaMessageBox.ShowMsg("请检查打印机是否开启或无纸张.");
                        }
                        else
                        {
                            // A business log entry is written once for each copy that passes both
                            // checks, recording the login staff code and the form's PrintNo.
                            Log.SaveLogByBusiness(string.Format("操作人员:{0},单据号:[{1}]打印成功", SysConfig.GetInstance().G_LoginStaff.StaffCode, PrintNo));
                        }
                    }
                }
            };
        }
        //重载2进行报表打印
        public FrmCommonPrint(DataTable saleHDataTablePrint, string startTime, string endTime)
        {
            // The printer check in this constructor uses only SalePrinter, with the default
            // printer as fallback. When it fails, the constructor returns before the summary is
            // printed.
            InitializeComponent();
            using (PrintDocument pd = new PrintDocument())
            {
                //1.3增加打印参数-获取前台打印机名字
                string loginFTPrinter = SysConfig.GetInstance().SysINIData.SalePrinter;
                pd.PrinterSettings.PrinterName = string.IsNullOrEmpty(loginFTPrinter) ? pd.DefaultPageSettings.PrinterSettings.PrinterName : loginFTPrinter;

                //1.4检测打印机是否正常
                if (!pd.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
            }
            // doSaleHDataTablePrint repeats the printer lookup and validity check with its own
            // PrintDocument, because the one above is disposed when its using block ends.
            doSaleHDataTablePrint(saleHDataTablePrint, startTime, endTime);
        }
        /// <summary>
        /// 打印收银汇总单
        /// </summary>
        /// <param name="saleHDataTablePrint"></param>
        private void doSaleHDataTablePrint(DataTable saleHDataTablePrint,string startTime,string endTime)
        {
            //1.打印数据检查--根据dictionary获取模板
            Dictionary<string, PrintTemplateMaster> PrintTemplate = PTemplateManager.GetInstance().dictReceiveTemplate;
            // The summary reads dictReceiveTemplate, so a missing or empty receive template stops
            // this print even when the takeout templates are loaded.
            if (PrintTemplate == null || PrintTemplate.Count == 0)
            {
                //打印模板数据有误，请检查
                DrasaRiaMessageBox.ShowMsg("公共打印模板数据有误，请检查！");
                return;
            }

            using (PrintDocument pd = new PrintDocument())
            {
                //1.2增加打印参数-获取前台打印机名字
                string loginFTPrinter = SysConfig.GetInstance().SysINIData.SalePrinter;
                pd.PrinterSettings.PrinterName = string.IsNullOrEmpty(loginFTPrinter) ? pd.DefaultPageSettings.PrinterSettings.PrinterName : loginFTPrinter;

                //1.3检测打印机是否正常
                if (!pd.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
                // The margins are zeroed one side at a time through
                // PrinterSettings.DefaultPageSettings, so the summary uses the same full paper
                // width as the takeout voucher.
                pd.PrinterSettings.DefaultPageSettings.Margins.Left = 0;
                pd.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
                pd.PrinterSettings.DefaultPageSettings.Margins.Right = 0;
                pd.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;

                TicketContent TContent;
                Ticket Ticket = new Ticket();

                //2.打印小票标题
                //2.5打印小票标题
                TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["TICKETNAME"]);
                // The title and the date lines all reuse template styles (TICKETNAME and SHOPNAME)
                // and replace their text, so only the style of those entries shows on paper.
                TContent.Content = "收 银 统 计";
                TContent.FixedMode = 3;
                Ticket.Content.Add(TContent);

                TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["SHOPNAME"]);
                TContent.Content ="打印日期:"+ SysConfig.CurrentDateTimeString;
                TContent.FixedMode = 3;
                TContent.TextAlign = 0;
                Ticket.Content.Add(TContent);

                TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["SHOPNAME"]);
                // startTime and endTime are printed exactly as passed in, joined by " 至 "; no
                // parsing or checking is done on them.
                TContent.Content = "日期:" + startTime + " 至 " + endTime;
                TContent.FixedMode = 3;
                TContent.TextAlign = 0;
                Ticket.Content.Add(TContent);

                for (int i = 0; i < saleHDataTablePrint.Rows.Count; i++) {
                    // Rows whose payName is "当前页总计:" are skipped, so per-page subtotals from the
                    // source table do not appear on paper. Every row is read through its payName,
                    // PayDate and payAmt columns.
                    if (saleHDataTablePrint.Rows[i]["payName"].ToString() != "当前页总计:")
                    {
                        // The "总计:" row prints its own payName followed by two spaces and the
                        // amount, because that label already ends in a colon. Other rows print the
                        // payment name, a colon and then the amount, for example "Cash:  120.00".
                        if (saleHDataTablePrint.Rows[i]["payName"].ToString() == "总计:")
                        {
                            TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["SHOPNAME"]);
                            TContent.Content = saleHDataTablePrint.Rows[i]["PayDate"].ToString();
                            TContent.FixedMode = 3;
                            TContent.TextAlign = 0;
                            Ticket.Content.Add(TContent);

                            TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["SHOPNAME"]);
                            TContent.Content = saleHDataTablePrint.Rows[i]["payName"].ToString() + "  " + saleHDataTablePrint.Rows[i]["payAmt"].ToString();
                            TContent.FixedMode = 3;
                            TContent.TextAlign = 0;
                            Ticket.Content.Add(TContent);

                        }
                        else {
                            TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["SHOPNAME"]);
                            TContent.Content = saleHDataTablePrint.Rows[i]["PayDate"].ToString();
                            TContent.FixedMode = 3;
                            TContent.TextAlign = 0;
                            Ticket.Content.Add(TContent);

                            TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["SHOPNAME"]);
                            TContent.Content = saleHDataTablePrint.Rows[i]["payName"].ToString() + ":  " + saleHDataTablePrint.Rows[i]["payAmt"].ToString();
                            TContent.FixedMode = 3;
                            TContent.TextAlign = 0;
                            Ticket.Content.Add(TContent);
                        }
                    }

                }

                // The copy loop behaves like the one in doWDPrint: PrintTickerNum copies, and each
                // copy is followed by an error message, a status warning or a log entry.
                var ftPrintNum = (short)SysConfig.GetInstance().G_PrintSettingConfig.PrintTickerNum;
                string sErrorMsg = null;
                for (int i = 0; i < ftPrintNum; i++) //1-12-3循环
                {
                    sErrorMsg = Printer.GetInstance().DoPrint(pd, Ticket, SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType,
                        SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace,
                        SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow, null);
                    if (!string.IsNullOrEmpty(sErrorMsg))
                    {
                        DrasaRiaMessageBox.ShowMsg(sErrorMsg, "提示");
                    }
                    else
                    {
                        if (!Printer.GetInstance().GetPrintStatus(pd.PrinterSettings.PrinterName))
                        {
                            DrasaRiaMessageBox.ShowMsg("请检查打印机是否开启或无纸张.");
                        }
                        else
                        {
                            Log.SaveLogByBusiness(string.Format("操作人员:{0},单据号:[{1}]打印成功", SysConfig.GetInstance().G_LoginStaff.StaffCode, PrintNo));
                        }
                    }
                }

            };
        }

        /// <summary>
        /// 备货单-打印 重载1
        /// </summary>
        public FrmCommonPrint(DrasaRia.API.record trafficMaster, List<DrasaRia.API.recordDetail> recordDetail)
        {
            // The order-voucher constructor checks only SalePrinter, with the default printer as
            // fallback, and returns without printing when that printer is not valid.
            InitializeComponent();

            using (PrintDocument pd = new PrintDocument())
            {
                //1.3增加打印参数-获取前台打印机名字
                string loginFTPrinter = SysConfig.GetInstance().SysINIData.SalePrinter;
                pd.PrinterSettings.PrinterName = string.IsNullOrEmpty(loginFTPrinter) ? pd.DefaultPageSettings.PrinterSettings.PrinterName : loginFTPrinter;

                //1.4检测打印机是否正常
                if (!pd.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
            }
            // The record and its detail list are handed on unchanged; doStoragePrint runs its own
            // template and printer checks before it builds the voucher.
            doStoragePrint(trafficMaster, recordDetail);
        }

        /// <summary>
        /// 收银——备货单——打印
        /// </summary>
        private void doStoragePrint(DrasaRia.API.record trafficMaster, List<DrasaRia.API.recordDetail> recordDetail)
        {

            //1.打印数据检查--根据dictionary获取模板
            Dictionary<string, PrintTemplateMaster> PrintTemplate = PTemplateManager.GetInstance().dictStorageTemplate;
            // The order voucher reads dictStorageTemplate, and its lines are styled from
            // TICKETNAME, TICKETNO, TIME and CSPLIT.
            if (PrintTemplate == null || PrintTemplate.Count == 0)
            {
                //打印模板数据有误，请检查
                DrasaRiaMessageBox.ShowMsg("公共打印模板数据有误，请检查！");
                return;
            }

            using (PrintDocument pd = new PrintDocument())
            {
                //1.2增加打印参数-获取前台打印机名字
                string loginFTPrinter = SysConfig.GetInstance().SysINIData.SalePrinter;
                pd.PrinterSettings.PrinterName = string.IsNullOrEmpty(loginFTPrinter) ? pd.DefaultPageSettings.PrinterSettings.PrinterName : loginFTPrinter;

                //1.3检测打印机是否正常
                if (!pd.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
                pd.PrinterSettings.DefaultPageSettings.Margins.Left = 0;
                pd.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
                pd.PrinterSettings.DefaultPageSettings.Margins.Right = 0;
                pd.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;

                TicketContent TContent;
                Ticket Ticket = new Ticket();

                //2.打印小票标题
                //2.5打印小票标题
                TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["TICKETNAME"]);
                TContent.Content = "订 货 凭 证";
                TContent.FixedMode = 3;
                Ticket.Content.Add(TContent);

                //2.5.1打印调拨单号
                TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["TICKETNO"]);
                // purchaseCode is concatenated directly into the text, so a null code prints the
                // label with nothing after it.
                TContent.Content = "订货单号:" + trafficMaster.purchaseCode;
                TContent.FixedMode = 3;
                Ticket.Content.Add(TContent);
                ////2.9打印门店名称
                TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["TICKETNO"]);
                TContent.Content = "制单门店:" + CommonLablePrint.GetCustomStoreName();
                TContent.FixedMode = 4;
                Ticket.Content.Add(TContent);

                TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["TIME"]);
                // Only the first ten characters of createdTime are kept. A string shorter than ten
                // characters makes Substring throw ArgumentOutOfRangeException and stops the
                // print.
                TContent.Content = "订货时间:" + trafficMaster.createdTime.Substring(0, 10);
                TContent.FixedMode = 4;
                Ticket.Content.Add(TContent);

                TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["TIME"]);
                // expertSendGoodsDate and remark are printed exactly as stored, each after its
                // label, without any formatting.
                TContent.Content = "期望发货:" + trafficMaster.expertSendGoodsDate;
                TContent.FixedMode = 4;
                Ticket.Content.Add(TContent);

                TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["TIME"]);
                TContent.Content = "打印时间:" + SysConfig.CurrentDateTimeString;
                TContent.FixedMode = 4;
                Ticket.Content.Add(TContent);

                TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["TIME"]);
                TContent.Content = "备注:" + trafficMaster.remark;
                TContent.FixedMode = 4;
                Ticket.Content.Add(TContent);

                TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["CSPLIT"]);
                Ticket.Content.Add(TContent);

                // With a null detail list the voucher ends after the header separator: no column
                // header and no item rows are added.
                if (recordDetail != null)
                {
                    //2.6.2打印头部分
                    TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["TICKETNAME"]);
                    // Each table row is made of three cells. IsLineHead is set to 1 only on the
                    // first cell (the name), and its width shares add up to 50 + 20 + 30 = 100.
                    TContent.Content = "品名";
                    TContent.FixedMode = 1;
                    TContent.IsLineHead = 1;
                    TContent.IsWrap = 0;
                    TContent.TextAlign = 0;
                    TContent.WidthPercent = 50;
                    TContent.FontSize = 9;
                    Ticket.Content.Add(TContent);

                    TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["TICKETNAME"]);
                    TContent.Content = "单价";
                    TContent.IsLineHead = 0;
                    TContent.IsWrap = 0;
                    TContent.FixedMode = 1;
                    TContent.WidthPercent = 20;
                    TContent.FontSize = 9;
                    Ticket.Content.Add(TContent);

                    TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["TICKETNAME"]);
                    TContent.Content = "订货数量";
                    // The quantity column sets TextAlign to 1, while the name cell sets 0 and the
                    // price cell keeps whatever alignment its template entry has.
                    TContent.WidthPercent = 30;

                    TContent.IsLineHead = 0;
                    TContent.IsWrap = 0;
                    TContent.TextAlign = 1;
                    TContent.FixedMode = 1;
                    TContent.FontSize = 9;
                    Ticket.Content.Add(TContent);

                    TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["CSPLIT"]);
                    Ticket.Content.Add(TContent);
                    //2.6.3 打印明细查询
                    foreach (var item in recordDetail)
                    {
                        TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["TICKETNAME"]);
                        TContent.Content = item.itemName.ToString();
                        TContent.FixedMode = 1;
                        TContent.IsLineHead = 1;
                        TContent.IsWrap = 0;
                        TContent.TextAlign = 0;
                        TContent.WidthPercent = 50;
                        TContent.FontSize = 9; 
                        Ticket.Content.Add(TContent);

                        TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["TICKETNAME"]);
                        // The price is rounded with Math.Round's default midpoint rule for
                        // decimals (to even), while the quantity below rounds away from zero. For
                        // example, 2.345 prints as 2.34 in the price column and as 2.35 in the
                        // quantity column.
                        TContent.Content = Math.Round(DataParse.GetDecimal(item.price), 2).ToString();
                        TContent.IsLineHead = 0;
                        TContent.IsWrap = 0;
                        TContent.FixedMode = 1;
                        TContent.WidthPercent = 20;
                        TContent.FontSize = 9;
                        Ticket.Content.Add(TContent);

                        TContent = PrintTpl.GetInstance().ConvertDB2Ticket(PrintTemplate["TICKETNAME"]);
                        // item.qty is rounded to two decimal places directly, so a quantity of 3
                        // prints as "3" and 1.005 prints as "1.01".
                        TContent.Content = Math.Round(item.qty, 2, MidpointRounding.AwayFromZero).ToString();
                        TContent.WidthPercent = 30;
                        TContent.IsLineHead = 0;
                        TContent.IsWrap = 0;
                        TContent.FixedMode = 1;
                        TContent.TextAlign = 1;
                        TContent.FontSize = 9;
                        Ticket.Content.Add(TContent);
                    }
                   
                }

                // Copies are printed through the shared Printer instance with the same font, row
                // spacing and footer settings used for the sales ticket.
                var ftPrintNum = (short)SysConfig.GetInstance().G_PrintSettingConfig.PrintTickerNum;
                string sErrorMsg = null;
                for (int i = 0; i < ftPrintNum; i++) //1-12-3循环
                {
                    sErrorMsg = Printer.GetInstance().DoPrint(pd, Ticket, SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType,
                        SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace,
                        SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow, null);
                    if (!string.IsNullOrEmpty(sErrorMsg))
                    {
                        DrasaRiaMessageBox.ShowMsg(sErrorMsg, "提示");
                    }
                    else
                    {
                        if (!Printer.GetInstance().GetPrintStatus(pd.PrinterSettings.PrinterName))
                        {
                            DrasaRiaMessageBox.ShowMsg("请检查打印机是否开启或无纸张.");
                        }
                        else
                        {
                            Log.SaveLogByBusiness(string.Format("操作人员:{0},单据号:[{1}]打印成功", SysConfig.GetInstance().G_LoginStaff.StaffCode, PrintNo));
                        }
                    }
                }
            };
        }


        /// <summary>
        /// 备货单-打印 重载2
        /// </summary>
        public FrmCommonPrint(string AllocatingNo, string storeName, string createdTime, DoStockFlowMgrMaster doStockFlowMgrMaster)
        {
            // This constructor runs the same SalePrinter validity check as the one above and
            // returns before printing when the printer is not valid.
            InitializeComponent();

            using (PrintDocument pd = new PrintDocument())
            {
                //1.3增加打印参数-获取前台打印机名字
                string loginFTPrinter = SysConfig.GetInstance().SysINIData.SalePrinter;
                pd.PrinterSettings.PrinterName = string.IsNullOrEmpty(loginFTPrinter) ? pd.DefaultPageSettings.PrinterSettings.PrinterName : loginFTPrinter;

                //1.4检测打印机是否正常
                if (!pd.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
            }
            // The allocation number, store name, creation time and stock-flow record are handed on
            // unchanged to the four-argument doStoragePrint overload.
            doStoragePrint(AllocatingNo, storeName, createdTime, doStockFlowMgrMaster);
        }
    }
}
