/*
 * Builds and prints receipt-style tickets and starts report reprints from the shared print form.
 * Each ticket routine first loads a template dictionary from PTemplateManager. It picks the
 * configured sale printer, or the system default, zeroes the margins, and fills a Ticket with
 * TicketContent entries converted from template records and then given live text. It then calls
 * Printer.DoPrint once per copy, checking the returned message and the printer status after each
 * copy. Some constructors probe the printer and then print at once; others store a DataTable and a
 * master record in form fields and start an STA background thread whose routine reads those
 * fields. The Reprint and OSDstr fields are shared: the stocktake routine writes both, and the
 * product routine reads Reprint.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.Device.Printer;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Management;
using System.Threading;
using System.Windows.Forms;

namespace DrasaRia
{
    public partial class FrmCommonPrint : BaseForm
    {
        /// <summary>
        /// 会员预付卡小票
        /// </summary>
        /// <param name="strContent">电子卡号</param>
        private void doPerCardPrint(string strContent)
        {
            // Prints a prepaid-card slip for the card number in strContent: a fixed title, a
            // keep-safe notice, a barcode of the number and several text lines, all laid out from
            // the charge template set. The dictionary indexer throws KeyNotFoundException, so the
            // set must contain TICKETNAME, SHOPNAME and TIME; a null or empty set only shows a
            // message.
            Dictionary<string, PrintTemplateMaster> dictTemplate = PTemplateManager.GetInstance().dictChargeTemplate;
            if (dictTemplate == null || dictTemplate.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("打印模板数据有误，请检查！");
                return;
            }
            // The PrintDocument is disposed when the using block ends, after every copy has been
            // sent through it.
            using (PrintDocument doc = new PrintDocument())
            {
                string printerName = SysConfig.GetInstance().SysINIData.SalePrinter;
                // An empty SalePrinter setting falls back to the name the new document already
                // carries, which is the system default printer; for example, a blank setting with
                // a default printer named X prints to X.
                doc.PrinterSettings.PrinterName = string.IsNullOrEmpty(printerName) ? doc.DefaultPageSettings.PrinterSettings.PrinterName : printerName;
                // IsValid is false when the chosen name matches no installed printer, so the
                // routine stops before any ticket content is built.
                if (!doc.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
                // Zero margins on the printer's default page settings leave placement to the
                // positions carried by the ticket entries.
                doc.PrinterSettings.DefaultPageSettings.Margins.Left = 0;
                doc.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
                doc.PrinterSettings.DefaultPageSettings.Margins.Right = 0;
                doc.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;
                TicketContent tempContent;

                //开始生成小票模板
                Ticket ticket = new Ticket();
                if (ticket == null)
                {
                    return;
                }
                PrintTemplateMaster ptm;
                ptm = dictTemplate["TICKETNAME"];
                string ticketNameContent = ptm.Content;
                //小票标题
                tempContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TICKETNAME"]);
                tempContent.Content = "预付卡";
                tempContent.FontSize = 12;
                ticket.Content.Add(tempContent);
                //保管提示
                tempContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["SHOPNAME"]);
                tempContent.Content = "请妥善保管,及时使用,遗失不补";
                tempContent.FixedMode = 3;
                ticket.Content.Add(tempContent);
                //条码打印

                ticket.Content.Add(Printer.GetPrintCodeImg(strContent));

                // Every following line borrows the TIME template for layout. This first one
                // carries only a newline and sits 50 below the template's Y, after the barcode
                // entry added just above.
                tempContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TIME"]);
                tempContent.Content = "\n";
                tempContent.FixedMode = 4;
                tempContent.Y += 50;
                ticket.Content.Add(tempContent);
                // The card number line gets the same +50 Y shift; the three lines after it keep
                // the template's Y.
                tempContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TIME"]);
                tempContent.Content = "预付卡卡号:" + strContent;
                tempContent.FixedMode = 4;
                tempContent.Y += 50;
                ticket.Content.Add(tempContent);
                tempContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TIME"]);
                tempContent.Content = "如有任何问题请联系门店服务台";
                tempContent.FixedMode = 4;
                ticket.Content.Add(tempContent);

                tempContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TIME"]);
                tempContent.Content = "预付卡使用规则:";
                tempContent.FixedMode = 4;
                ticket.Content.Add(tempContent);
                tempContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TIME"]);
                tempContent.Content = "该卡只能在有效期内购买商品时使用";
                tempContent.FixedMode = 4;
                ticket.Content.Add(tempContent);

                //调用通用print打印小票并返回
                int printNumber = DataParse.GetInt(1);
                string strMsg = null;
                // Each pass prints the same Ticket again. A non-empty string from DoPrint is an
                // error text shown to the user. An empty one leads to the GetPrintStatus check,
                // and only a true answer writes the success log with the operator code and the
                // form's PrintNo.
                for (int n = 0; n < printNumber; n++)
                {
                    strMsg = Printer.GetInstance().DoPrint(doc, ticket, SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType, SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace, SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow, null); //小票多打逻辑
                    if (!string.IsNullOrEmpty(strMsg))
                    {
                        //请勿删除
                        DrasaRiaMessageBox.ShowMsg(strMsg, "提示");
                    }
                    else
                    {
                        if (!Printer.GetInstance().GetPrintStatus(doc.PrinterSettings.PrinterName))
                        {
                            DrasaRiaMessageBox.ShowMsg("请检查打印机是否开启或无纸张.");
                        }
                        else
                        {
                            Log.SaveLogByBusiness($"操作人员:{SysConfig.GetInstance().G_LoginStaff.StaffCode},单据号:[{PrintNo}]打印成功");
                        }
                    }
                }

            }
        }
        /// <summary>
        /// Builds the form for a member ledger slip. A null record ends construction before
        /// InitializeComponent runs, and an invalid printer shows a message and skips printing.
        /// Otherwise the slip prints at once, with strType as its title.
        /// </summary>
        public FrmCommonPrint(Custforegiftledger cpd, string custName, string custCode, string payAmt, string printTickerNum, string strType)
        {
            if (cpd == null)
            {
                return;
            }
            InitializeComponent();

            // This document only tests the printer name and is disposed at once; doCustCashPrint
            // opens and checks its own document again.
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
            doCustCashPrint(cpd, custName, custCode, payAmt, printTickerNum, strType);
        }


        /// <summary>
        /// 小票会员打印
        /// </summary>
        /// <param name="item"></param>
        private void doCustCashPrint(Custforegiftledger item, string custName, string custCode, string payAmt, string printTickerNum, string title)
        {
            // Prints one member ledger slip from the charge templates: title and store name, then
            // one TIME-styled line each for register, cashier, member name with code, optional
            // salesman, current time, fee and payment method. Values from item and the passed
            // strings are concatenated as they are, with no number formatting; payAmt is printed
            // after a ¥ sign exactly as given.
            Dictionary<string, PrintTemplateMaster> dictTemplate = PTemplateManager.GetInstance().dictChargeTemplate;
            if (dictTemplate == null || dictTemplate.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("打印模板数据有误，请检查！");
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
                TicketContent tempContent;

                //开始生成小票模板
                Ticket ticket = new Ticket();
                if (ticket == null)
                {
                    return;
                }
                PrintTemplateMaster ptm;
                ptm = dictTemplate["TICKETNAME"];
                string ticketNameContent = ptm.Content;
                //小票标题
                tempContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TICKETNAME"]);
                // The title comes from the caller's argument, not from the template text.
                tempContent.Content = title;
                ticket.Content.Add(tempContent);
                //食堂名称
                tempContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["SHOPNAME"]);
                // The store name comes from CommonLablePrint rather than from the template text.
                tempContent.Content = CommonLablePrint.GetCustomStoreName();
                tempContent.FixedMode = 3;
                ticket.Content.Add(tempContent);
                //收银机号
                tempContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TIME"]);
                tempContent.Content = "收银机:" + item.posId;
                tempContent.FixedMode = 4;
                ticket.Content.Add(tempContent);
                //收银员
                tempContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TIME"]);
                tempContent.Content = "收银员:" + item.cashierCode;
                tempContent.FixedMode = 4;
                ticket.Content.Add(tempContent);
                //会员
                tempContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TIME"]);
                // Example: custName "A" and custCode "C01" print as 会员:A(C01).
                tempContent.Content = "会员:" + custName + "(" + custCode + ")";
                tempContent.FixedMode = 4;
                ticket.Content.Add(tempContent);
                // The salesman line depends on salesmanId being set but prints salesmanName; a
                // record with an id and a null name prints the label alone.
                if (!string.IsNullOrEmpty(item.salesmanId))
                {
                    //导购员
                    tempContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TIME"]);
                    tempContent.Content = "导购员:" + item.salesmanName;
                    tempContent.FixedMode = 4;
                    ticket.Content.Add(tempContent);
                }
                //时间
                tempContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TIME"]);
                // The time is the clock from Utils when the slip is built, not a time stored on
                // the ledger record.
                tempContent.Content = "时间:" + Utils.CurrentDateTimeToString;
                tempContent.FixedMode = 4;
                ticket.Content.Add(tempContent);
                //工本费
                tempContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TIME"]);
                tempContent.Content = "工本费: " + "¥" + payAmt;
                tempContent.FixedMode = 4;
                ticket.Content.Add(tempContent);
                //支付方式

                tempContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TIME"]);
                tempContent.Content = "支付方式: " + item.payName;
                tempContent.FixedMode = 4;
                ticket.Content.Add(tempContent);

                //数量
                if (printTickerNum == "" || printTickerNum == null)
                {
                    printTickerNum = "1";
                }
                int printNumber = DataParse.GetInt(printTickerNum);
                string strMsg = null;
                for (int n = 0; n < printNumber; n++)
                {
                    strMsg = Printer.GetInstance().DoPrint(doc, ticket, SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType, SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace, SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow, null); //小票多打逻辑
                    if (!string.IsNullOrEmpty(strMsg))
                    {
                        //请勿删除
                        DrasaRiaMessageBox.ShowMsg(strMsg, "提示");
                    }
                    else
                    {
                        if (!Printer.GetInstance().GetPrintStatus(doc.PrinterSettings.PrinterName))
                        {
                            DrasaRiaMessageBox.ShowMsg("请检查打印机是否开启或无纸张.");
                        }
                        else
                        {
                            Log.SaveLogByBusiness($"操作人员:{SysConfig.GetInstance().G_LoginStaff.StaffCode},单据号:[{PrintNo}]打印成功");
                        }
                    }
                }

            }
        }
        /// <summary>
        /// 进行产品/Vip充值小票会员打印
        /// </summary>
        /// <param name="item"></param>
        private void doCustProducts(CustProductsLedger item)
        {
            // Prints a member product purchase slip from the time-card template set. The MACNO,
            // CASHIER, TIME, NAME and BUYAMT template texts serve as format strings, so each must
            // hold only the placeholders filled here: {0} for register, {0}/{1} for staff code and
            // name, {0} for time, {0} for customer, and {0}/{1} for amount and payment name. A
            // higher placeholder index throws FormatException.
            Dictionary<string, PrintTemplateMaster> dictTemplate = PTemplateManager.GetInstance().dictTimecardTemplate;
            if (dictTemplate == null || dictTemplate.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("充值单打印模板数据有误，请检查！");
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
                TicketContent tempContent;

                //开始生成小票模板
                Ticket ticket = new Ticket();
                if (ticket == null)
                {
                    return;
                }

                //小票显示
                tempContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TICKETNAME"]);
                // Reprint is a form field not set in this method, so a value left true by an
                // earlier stocktake print gives this slip the reprint title.
                tempContent.Content = Reprint ? "会员产品-重印单" : "会员产品-客户单";
                ticket.Content.Add(tempContent);
                //食堂名称
                tempContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["SHOPNAME"]);
                tempContent.Content = CommonLablePrint.GetCustomStoreName();
                ticket.Content.Add(tempContent);

                //收银号
                tempContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["MACNO"]);
                // Example: a MACNO text of 收银机:{0} with posId 02 gives 收银机:02.
                tempContent.Content = string.Format(dictTemplate["MACNO"].Content, item.posId);
                tempContent.FixedMode = 4;
                ticket.Content.Add(tempContent);
                //操作员
                tempContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["CASHIER"]);
                // The cashier shown is the logged-in staff from SysConfig, not a field of the
                // ledger record.
                tempContent.Content = string.Format(dictTemplate["CASHIER"].Content, SysConfig.GetInstance().G_LoginStaff.StaffCode, SysConfig.GetInstance().G_LoginStaff.StaffName);
                tempContent.FixedMode = 4;
                ticket.Content.Add(tempContent);
                //操作时间
                tempContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TIME"]);
                tempContent.Content = string.Format(dictTemplate["TIME"].Content, Utils.CurrentDateTimeToString);
                tempContent.FixedMode = 4;
                ticket.Content.Add(tempContent);
                //细分割线
                tempContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["CSPLIT"]);
                ticket.Content.Add(tempContent);
                //客户名称
                tempContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["NAME"]);
                tempContent.Content = string.Format(dictTemplate["NAME"].Content, item.custName + "(" + item.custCode + ")");
                tempContent.FixedMode = 4;
                // The customer line is forced to 100 percent width regardless of the template's
                // own width.
                tempContent.WidthPercent = 100;
                ticket.Content.Add(tempContent);
                //产品名称
                tempContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["CARDTYPE"]);
                tempContent.Content = string.Format("产品名称:" + item.proName);
                tempContent.FixedMode = 4;
                ticket.Content.Add(tempContent);
                //购买金额
                tempContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["BUYAMT"]);
                tempContent.Content = string.Format(dictTemplate["BUYAMT"].Content, item.payAmt, item.payName);
                tempContent.FixedMode = 4;
                ticket.Content.Add(tempContent);
                //产品天数
                tempContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["BUYAMT"]);
                tempContent.Content = "产品天数:" + item.proDays;
                tempContent.FixedMode = 4;
                ticket.Content.Add(tempContent);
                //调用通用print打印小票并返回
                int printNumber = (short)SysConfig.GetInstance().G_PrintSettingConfig.PrintTickerNum;
                string strMsg = null;
                for (int n = 0; n < printNumber; n++)
                {
                    strMsg = Printer.GetInstance().DoPrint(doc, ticket, SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType, SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace, SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow, null); //小票多打逻辑
                    if (!string.IsNullOrEmpty(strMsg))
                    {
                        DrasaRiaMessageBox.ShowMsg(strMsg, "提示");
                    }
                    else
                    {
                        if (!Printer.GetInstance().GetPrintStatus(doc.PrinterSettings.PrinterName))
                        {
                            DrasaRiaMessageBox.ShowMsg("请检查打印机是否开启或无纸张.");
                        }
                        else
                        {
                            Log.SaveLogByBusiness($"操作人员:{SysConfig.GetInstance().G_LoginStaff.StaffCode},单据号:[{PrintNo}]打印成功");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 盘点单流量报表打印 
        /// </summary>
        /// <param name="printStkSheetH">盘点单对象</param>
        /// <param name="isRePrint">重印</param>
        public FrmCommonPrint(ReturnStkSheetHPrint printStkSheetH, bool isRePrint)
        {
            // A null sheet ends construction before InitializeComponent runs. Otherwise the
            // printer is probed, and if it is valid the stocktake ticket is printed during
            // construction.
            if (printStkSheetH == null || printStkSheetH == null)
            {
                return;
            }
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
            doCloudTakePrint(printStkSheetH, isRePrint);
        }

        /// <summary>
        /// 盘点单小票打印
        /// </summary>
        /// <param name="printStkSheetH">盘点单对象</param>
        /// <param name="isRePrint">重印</param>
        private void doCloudTakePrint(ReturnStkSheetHPrint printStkSheetH, bool isRePrint)
        {
            // Prints a stocktake ticket using the sale-ticket template set: a header block, a
            // four-column title row, then two ticket lines per detail item, followed by the copy
            // loop. It also sets the Reprint field from isRePrint and appends each item's text to
            // OSDstr, so both stay changed on the form after it returns.
            Dictionary<string, PrintTemplateMaster> dictTemplate = PTemplateManager.GetInstance().dictSaleTicketTemplate;
            if (dictTemplate == null || dictTemplate.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("销售单打印模板数据有误，请检查！");
                return;
            }
            if (printStkSheetH != null && printStkSheetH != null)
            {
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
                    // The copy count is read before the ticket is built; as with the product slip,
                    // it is narrowed to short, and a value of zero or less prints nothing.
                    int printTickerNum = (short)SysConfig.GetInstance().G_PrintSettingConfig.PrintTickerNum;
                    //开始生成小票模板
                    Ticket ticket = new Ticket();
                    if (ticket == null)
                    {
                        return;
                    }
                    //小票名称

                    TicketContent tempContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TICKETNAME"]);

                    // Stored in the form field, so later slips that read Reprint see this value
                    // too; true appends -重印单 to the title.
                    Reprint = isRePrint;
                    tempContent.Content = "盘点单";
                    if (Reprint)
                    {
                        tempContent.Content += "-重印单";
                    }

                    // IsPrint is forced to 1 on the header entries whatever the template says.
                    tempContent.IsPrint = 1;
                    tempContent.FixedMode = 3;
                    ticket.Content.Add(tempContent);
                    //食堂名称
                    tempContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["SHOPNAME"]);
                    tempContent.Content = CommonLablePrint.GetCustomStoreName();
                    tempContent.FixedMode = 3;
                    ticket.Content.Add(tempContent);
                    //收银机编号
                    tempContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["SALESNO"]);
                    // POSId is a form member, not a field of the sheet.
                    tempContent.Content = "收银机编号:" + POSId;
                    tempContent.FixedMode = 3;
                    tempContent.IsPrint = 1;
                    ticket.Content.Add(tempContent);
                    //盘点人名称
                    tempContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["MEALNO"]);
                    tempContent.Content = "盘点人名称:" + printStkSheetH.stkStaffName;
                    tempContent.FixedMode = 3;
                    tempContent.IsPrint = 1;
                    ticket.Content.Add(tempContent);
                    //盘点区域号
                    tempContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TABLENO"]);
                    // The area number printed is the sheet's stkSheetNo.
                    tempContent.Content = "盘点区域号:" + printStkSheetH.stkSheetNo;
                    tempContent.FixedMode = 3;
                    tempContent.IsPrint = 1;
                    ticket.Content.Add(tempContent);
                    //分割线
                    tempContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["SSPLIT1"]);
                    ticket.Content.Add(tempContent);
                    //标题
                    tempContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TITLENAME"]);
                    tempContent.TextAlign = 2;
                    tempContent.Content = "品名";
                    ticket.Content.Add(tempContent);
                    //库存
                    tempContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TITLEPRICE"]);
                    tempContent.TextAlign = 2;
                    tempContent.Content = "库存";
                    ticket.Content.Add(tempContent);
                    //标题
                    tempContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TITLEQTY"]);
                    tempContent.TextAlign = 2;
                    tempContent.Content = "盘点";
                    ticket.Content.Add(tempContent);
                    tempContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TITLEAMT"]);
                    tempContent.TextAlign = 2;
                    tempContent.Content = "盈亏";
                    ticket.Content.Add(tempContent);
                    tempContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["SSPLIT1"]);
                    ticket.Content.Add(tempContent);
                    // Example: a PrintAmountFormat of 2 gives "N2", so a quantity of 12.5 prints
                    // as 12.50, with thousands grouping taken from the current culture.
                    string printAmountFormat = $"N{SysConfig.GetInstance().G_PrintSettingConfig.PrintAmountFormat}";

                    if (printStkSheetH != null)
                    {
                        // seq numbers the items from 1 in detail order; the counter is
                        // pre-incremented inside the format call.
                        int seq = 0;
                        var subTicketW = doc.DefaultPageSettings.PrintableArea.Width;
                        Graphics graphics = CreateGraphics();
                        // Each item yields one full-width name line, then one line of three cells
                        // for stock, counted and profit-or-loss quantities. printStkSheetDetail
                        // must not be null, since foreach over null throws.
                        foreach (var item in printStkSheetH.printStkSheetDetail)
                        {
                            //商品名称
                            tempContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["ITEMNAME"]);
                            // The arguments go in the order seq, postfix, name, code: seq 1,
                            // postfix ".", name Apple and code A01 give "1.Apple A01".
                            tempContent.Content = string.Format("{0}{3}{1} {2}", ++seq, item.itemName, item.itemCode, SysConfig.GetInstance().G_PrintSettingConfig.PrintSeqPostfix);
                            string itemgds = tempContent.Content;
                            tempContent.FixedMode = 0;
                            Font gs = new Font(SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType, tempContent.FontSize);
                            var gdswidth = graphics.MeasureString(itemgds, gs).Width; //实际宽度
                            tempContent.WidthPercent = 100;
                            // OSDstr collects a plain-text copy of the rows. The name line ends
                            // with CRLF, the three quantities follow separated by tabs, and the
                            // last one ends with a tab and CRLF. It is only appended to here,
                            // never reset.
                            OSDstr = OSDstr + tempContent.Content + "\r\n";
                            ticket.Content.Add(tempContent);
                            //库存
                            tempContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["ITEMPRICE"]);
                            // Quantities pass through DataParse.GetDecimal before being formatted
                            // with printAmountFormat.
                            tempContent.Content = DataParse.GetDecimal(item.thisQty).ToString(printAmountFormat);
                            OSDstr = OSDstr + tempContent.Content + "\t";
                            // The three cells take 33, 33 and 34 percent, which totals 100; only
                            // this first cell is marked IsLineHead.
                            tempContent.WidthPercent = 33;
                            tempContent.IsLineHead = 1;
                            tempContent.FixedMode = 0;

                            ticket.Content.Add(tempContent);
                            //数量
                            tempContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["ITEMQTY"]);
                            // The counted quantity gets /unit appended when unitName is set; for
                            // example, 5 with unit box and N2 gives 5.00/box.
                            tempContent.Content = DataParse.GetDecimal(item.countQty).ToString(printAmountFormat) + (string.IsNullOrEmpty(item.unitName) ? "" : "/" + item.unitName);
                            OSDstr = OSDstr + tempContent.Content + "\t";
                            tempContent.TextAlign = 2;
                            tempContent.WidthPercent = 33;
                            tempContent.FixedMode = 0;
                            ticket.Content.Add(tempContent);
                            //盈亏
                            tempContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["ITEMAMT"]);
                            tempContent.Content = DataParse.GetDecimal(item.profitQty).ToString(printAmountFormat);
                            OSDstr = OSDstr + tempContent.Content + "\t\r\n";
                            tempContent.WidthPercent = 34;
                            tempContent.FixedMode = 0;

                            ticket.Content.Add(tempContent);

                        }
                    }



                    //调用通用print打印小票并返回
                    string strMsg = null;
                    // Unlike the other slips, a successful print with a good printer status writes
                    // no log; a failed status shows a message pointing to the hardware settings.
                    for (int n = 0; n < printTickerNum; n++)
                    {
                        strMsg = Printer.GetInstance().DoPrint(doc, ticket, SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType, SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace, SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow, null); //小票多打逻辑
                        if (!string.IsNullOrEmpty(strMsg))
                        {
                            //请勿删除

                            DrasaRiaMessageBox.ShowMsg(strMsg, "提示");
                        }
                        else
                        {
                            if (!Printer.GetInstance().GetPrintStatus(doc.PrinterSettings.PrinterName))
                            {
                                DrasaRiaMessageBox.ShowMsg(" 请检查---其他--参数设置--硬件设置 中的前台小票是否开启或检查打印机是否有纸张.", 2);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// REPORT进货单重印
        /// </summary>
        /// <param name="dt">datatable参数</param>
        public FrmCommonPrint(DataTable dt, recordAllocating jhReprintMaster)
        {
            // A null table or master logs a note and ends construction before InitializeComponent
            // runs. Otherwise both are stored in the data and jhreprintmaster fields, which the
            // thread routine reads. RLJHRePrint then runs on a background STA thread, so the
            // constructor returns without waiting for printing.
            if (dt == null||jhReprintMaster==null)
            {
                Log.SaveLogByBusiness("批发报表参数为null，跳出打印流程!");
                return;
            }
            InitializeComponent();
            try
            {
                data = dt;
                jhreprintmaster = jhReprintMaster;
                Thread td = new Thread(RLJHRePrint);
                // The apartment must be set before Start, because SetApartmentState only works on
                // an unstarted thread; Windows Forms and COM components used from that thread need
                // a single-threaded apartment.
                td.SetApartmentState(ApartmentState.STA);
                // Background threads do not keep the process alive, so closing the application can
                // end a print that is still running.
                td.IsBackground = true;
                td.Start();
            }
            catch (Exception e)
            {
                // Only errors while creating or starting the thread reach this handler; exceptions
                // inside RLJHRePrint occur on the other thread and are not caught here.
                Log.SaveLogByError($"打印错误 示例批发单报表打印FrmCommonPrint：{e.Message}.");
            }
        }

        /// <summary>
        /// 进调REPORT参数传值方法 REPRINT
        /// </summary>
        private void ReportJHRePrintTitle()
        {
            // Copies the purchase order master and session data into the report's named
            // parameters. Each name is looked up first and skipped when ParameterByName returns
            // null, so a report layout without that parameter still works. Any exception is
            // logged, and the parameters after the failing one stay unset.
            try
            {
                // Returns without doing anything when no constructor has stored a master.
                if (jhreprintmaster == null) { return; }
                //主表的数据  
                if (Report.ParameterByName("货流单号") != null)
                {
                    Report.ParameterByName("货流单号").AsString = jhreprintmaster.orderNo;
                }
                if(Report.ParameterByName("制单店铺") != null)
                {
                    // Store name and staff name come from the current session, not from the record
                    // being reprinted.
                    Report.ParameterByName("制单店铺").AsString = SysConfig.GetInstance().G_StoreInfo.StoreName;
                }
                if(Report.ParameterByName("制单时间") != null)
                {
                    Report.ParameterByName("制单时间").AsString = jhreprintmaster.createdByTime;
                }
                if(Report.ParameterByName("制单员") != null)
                {
                    Report.ParameterByName("制单员").AsString = SysConfig.GetInstance().G_LoginStaff.StaffName;
                }
                if(Report.ParameterByName("打印时间") != null)
                {
                    // The print time is the current time from SysConfig, while the creation time
                    // comes from the stored record.
                    Report.ParameterByName("打印时间").AsString = SysConfig.CurrentDateTimeString;
                }
                if(Report.ParameterByName("备注") != null)
                {
                    Report.ParameterByName("备注").AsString = jhreprintmaster.remark;
                }
                if(Report.ParameterByName("单据类型") != null)
                {
                    Report.ParameterByName("单据类型").AsString = "店铺进货单-重印单";
                }
                if(Report.ParameterByName("当前打印次数") != null)
                {
                    // A null printNum becomes an empty string, so the parameter is always given
                    // text.
                    Report.ParameterByName("当前打印次数").AsString = jhreprintmaster.printNum??"";
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError($"示例报表参数传递错误：{ex}");
            }
        }

        /// <summary>
        /// 调货单
        /// </summary>
        /// <param name="dt">datatable参数</param>
        public FrmCommonPrint(DataTable dt, recordAllocating dhReprintMaster,string type)
        {
            // Follows the same flow as the purchase reprint constructor but starts RLDHRePrint.
            // The transfer master goes into the same jhreprintmaster field, and type is not read
            // here.
            if (dt == null || dhReprintMaster==null)
            {
                Log.SaveLogByBusiness("批发报表参数为null，跳出打印流程!");
                return;
            }
            InitializeComponent();
            try
            {
                data = dt;
                jhreprintmaster = dhReprintMaster;
                Thread td = new Thread(RLDHRePrint);
                td.SetApartmentState(ApartmentState.STA);
                td.IsBackground = true;
                td.Start();
            }
            catch (Exception e)
            {
                Log.SaveLogByError($"打印错误 示例批发单报表打印FrmCommonPrint：{e.Message}.");
            }
        }

        /// <summary>
        /// 调货单参数传递方法REPRINT
        /// </summary>
        private void ReportDHRePrintTitle()
        {
            try
            {
                // Mirrors ReportJHRePrintTitle for transfer orders. The document-type text
                // differs, the receiving store name is added from inStoreName, and no print-count
                // parameter is set.
                if (jhreprintmaster == null) { return; }
                //主表的数据  
                if (Report.ParameterByName("货流单号") != null)
                {
                    Report.ParameterByName("货流单号").AsString = jhreprintmaster.orderNo;
                }
                if(Report.ParameterByName("制单店铺") !=null)
                {
                    Report.ParameterByName("制单店铺").AsString = SysConfig.GetInstance().G_StoreInfo.StoreName;
                }
                if(Report.ParameterByName("制单时间") != null)
                {
                    Report.ParameterByName("制单时间").AsString = jhreprintmaster.createdByTime;
                }
                if(Report.ParameterByName("制单员") != null)
                {
                    Report.ParameterByName("制单员").AsString = SysConfig.GetInstance().G_LoginStaff.StaffName;
                }
                if(Report.ParameterByName("打印时间") != null)
                {
                    Report.ParameterByName("打印时间").AsString = SysConfig.CurrentDateTimeString;
                }
                if(Report.ParameterByName("备注") != null)
                {
                    Report.ParameterByName("备注").AsString = jhreprintmaster.remark;
                }
                if(Report.ParameterByName("单据类型") != null)
                {
                    Report.ParameterByName("单据类型").AsString = "店铺调货单-重印单";
                }
                if(Report.ParameterByName("收货店铺") != null)
                {
                    Report.ParameterByName("收货店铺").AsString = jhreprintmaster.inStoreName;
                }
                
            }
            catch (Exception ex)
            {
                Log.SaveLogByError($"示例报表参数传递错误：{ex}");
            }
        }

        /// <summary>
        /// 订货申请单报表打印
        /// </summary>
        /// <param name="dt">datatable参数</param>
        /// <param name="type">单据类型</param>
        public FrmCommonPrint(DataTable dt, DrasaRia.API.record dhsqMaster, List<DrasaRia.API.recordDetail> dhsqDetailMaster,string type)
        {
            // Requires the table, the master and the detail list to be non-null. They are stored
            // in data, dhsqmaster and dhsqdetailmaster before RLOrderGoodPrint starts on a
            // background STA thread; type is not read here.
            if (dt == null || dhsqMaster==null|| dhsqDetailMaster==null)
            {
                Log.SaveLogByBusiness("订货申请报表参数为null，跳出打印流程!");
                return;
            }
            InitializeComponent();
            try
            {
                data = dt;
                 dhsqmaster = dhsqMaster;
                 dhsqdetailmaster = dhsqDetailMaster;
                Thread td = new Thread(RLOrderGoodPrint);
                td.SetApartmentState(ApartmentState.STA);
                td.IsBackground = true;
                td.Start();
            }
            catch (Exception e)
            {
                // As with the other report constructors, only failures during thread setup are
                // caught and logged here.
                Log.SaveLogByError($"打印错误 示例订货申请报表打印FrmCommonPrint：{e.Message}.");
            }
        }
    }
}
