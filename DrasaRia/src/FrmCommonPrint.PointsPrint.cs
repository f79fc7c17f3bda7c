/*
 * Builds and prints four kinds of receipt: a times-card points redemption, a points adjustment, a
 * day-end summary, and a points-for-amount redemption. Each method reads a template dictionary
 * from PTemplateManager and picks the sale printer from SysConfig, falling back to the default
 * printer. It turns named template entries into TicketContent objects with ConvertDB2Ticket, sets
 * their text and alignment, and appends them to a new Ticket. The finished Ticket goes to
 * Printer.DoPrint once per requested copy, using the font, row spacing and footer settings from
 * G_PrintSettingConfig. Each copy's result is either shown as a message or written to the business
 * log along with the form's PrintNo.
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

namespace DrasaRia
{
    public partial class FrmCommonPrint : BaseForm
    {
        /// <summary>
        /// 次卡兑换积分打印单
        /// </summary>
        private void doExTimesPointPrint(PointExTimescard pointEx, List<ItemTimesMaster> pointd, decimal thisPoint, decimal ttlPoint, string printNum, int CountNum)
        {

            // Prints a times-card redemption receipt: information lines from pointEx and the
            // values passed in, then a three-column table with one row per entry of pointd.
            // thisPoint and ttlPoint are printed as given and are not computed here. It uses the
            // charge templates, not the handover ones.
            Dictionary<string, PrintTemplateMaster> tempDic = PTemplateManager.GetInstance().dictChargeTemplate;

            // Only a null or empty dictionary is caught here. The indexers below still need the
            // TICKETNAME, SHOPNAME, TIME and CSPLIT keys, and a missing key throws
            // KeyNotFoundException.
            if (tempDic == null || tempDic.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("打印模板数据有误，请检查！");
                return;
            }

            // The PrintDocument is disposed when the using block ends, so every copy in the print
            // loop has to be sent inside this block.
            using (System.Drawing.Printing.PrintDocument printDoc = new System.Drawing.Printing.PrintDocument())
            {
                String printerName = SysConfig.GetInstance().SysINIData.SalePrinter;
                // A null or empty SalePrinter setting falls back to the printer named in the
                // document's default page settings; otherwise the configured name is used as is.
                printDoc.PrinterSettings.PrinterName = string.IsNullOrEmpty(printerName) ? printDoc.DefaultPageSettings.PrinterSettings.PrinterName : printerName;

                // IsValid is false when the chosen name does not match an installed printer, and
                // the method then returns before building any ticket content.
                if (!printDoc.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
                printDoc.PrinterSettings.DefaultPageSettings.Margins.Left = 0;
                printDoc.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
                printDoc.PrinterSettings.DefaultPageSettings.Margins.Right = 0;
                printDoc.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;
                TicketContent createLabel;
                // m_curPrint collects the TicketContent entries in the order they are added, and
                // this whole list is what DoPrint receives, so moving a block changes its place on
                // the ticket.
                Ticket m_curPrint = new Ticket();

                String content = tempDic["TICKETNAME"].Content;
                // Each call turns one template entry into a TicketContent with that template's
                // layout. Only Content and, where set, the alignment and column properties are
                // overridden afterwards.
                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["TICKETNAME"]);
                createLabel.Content = "积分兑换单据";
                m_curPrint.Content.Add(createLabel);

                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["SHOPNAME"]);
                // The shop line takes its text from CommonLablePrint.GetCustomStoreName and is
                // centred with ALIGN_MIDDLE_MOD, replacing the template's own mode.
                createLabel.Content = CommonLablePrint.GetCustomStoreName();
                createLabel.FixedMode = PrintAlignMode.ALIGN_MIDDLE_MOD;
                m_curPrint.Content.Add(createLabel);


                // The TIME template entry serves as the style for every left-aligned information
                // line that follows, whatever text each line carries.
                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["TIME"]);
                // The POS id comes from the redemption record here, whereas the adjustment receipt
                // uses SysConfig.POSId.
                createLabel.Content = "收银机:" + pointEx.posId;
                createLabel.FixedMode = PrintAlignMode.ALIGN_LEFT_MOD;
                m_curPrint.Content.Add(createLabel);

                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["TIME"]);
                createLabel.Content = "收银员:" + SysConfig.GetInstance().G_LoginStaff.StaffCode;
                createLabel.FixedMode = PrintAlignMode.ALIGN_LEFT_MOD;
                m_curPrint.Content.Add(createLabel);

                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["TIME"]);
                createLabel.Content = "会员编号:" + pointEx.custCode;
                createLabel.FixedMode = PrintAlignMode.ALIGN_LEFT_MOD;
                m_curPrint.Content.Add(createLabel);

                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["TIME"]);
                createLabel.Content = "会员名称:" + pointEx.custName;
                createLabel.FixedMode = PrintAlignMode.ALIGN_LEFT_MOD;
                m_curPrint.Content.Add(createLabel);

                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["TIME"]);
                createLabel.Content = "兑换类型:次卡兑换";
                createLabel.FixedMode = PrintAlignMode.ALIGN_LEFT_MOD;
                m_curPrint.Content.Add(createLabel);

                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["TIME"]);
                // CountNum and thisPoint are printed as passed in; the method does not check them
                // against the rows in pointd.
                createLabel.Content = "兑换数量:" + CountNum;
                createLabel.FixedMode = PrintAlignMode.ALIGN_LEFT_MOD;
                m_curPrint.Content.Add(createLabel);

                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["TIME"]);
                createLabel.Content = "兑换积分:" + thisPoint;
                createLabel.FixedMode = PrintAlignMode.ALIGN_LEFT_MOD;
                m_curPrint.Content.Add(createLabel);

                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["TIME"]);
                createLabel.Content = "兑换时间:" + SysConfig.CurrentDateTimeString;
                createLabel.FixedMode = PrintAlignMode.ALIGN_LEFT_MOD;
                m_curPrint.Content.Add(createLabel);

                // Remaining points are masked only when the logged-in staff code is not "1001" and
                // that staff member's IsHiddenCustPoint flag is set. For example, staff "1002"
                // with the flag set prints 剩余积分:*****, while staff "1001" always gets the number,
                // whatever the flag says.
                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["TIME"]);
                if (!SysConfig.GetInstance().G_LoginStaff.StaffCode.Equals("1001"))
                {
                    if (SysConfig.GetInstance().G_LoginStaff.IsHiddenCustPoint)
                    {
                        createLabel.Content = "剩余积分:*****";
                    }
                    else
                    {
                        createLabel.Content = "剩余积分:" + ttlPoint;
                    }
                }
                else
                {
                    createLabel.Content = "剩余积分:" + ttlPoint;
                }

                createLabel.FixedMode = PrintAlignMode.ALIGN_LEFT_MOD;
                m_curPrint.Content.Add(createLabel);

                // CSPLIT is added without overriding Content, so the divider prints whatever text
                // the template holds.
                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["CSPLIT"]);
                m_curPrint.Content.Add(createLabel);

                // The header row is three cells in the TICKETNAME style with the alignment mode
                // cleared. IsLineHead is 1 on the first cell and 0 on the next two, and IsWrap is
                // 0 on all three. The widths are 50, 20 and 20 percent, 90 in total.
                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["TICKETNAME"]);
                createLabel.Content = "次卡名";
                createLabel.FixedMode = PrintAlignMode.ALIGN_NONE_MOD;
                createLabel.IsLineHead = 1;
                createLabel.IsWrap = 0;
                createLabel.TextAlign = PrintContentAlign.ALIGN_LEFT;
                createLabel.WidthPercent = 50;
                m_curPrint.Content.Add(createLabel);

                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["TICKETNAME"]);
                createLabel.Content = "积分值";
                createLabel.IsWrap = 0;
                createLabel.FixedMode = PrintAlignMode.ALIGN_NONE_MOD;
                createLabel.WidthPercent = 20;
                createLabel.IsLineHead = 0;
                createLabel.TextAlign = PrintContentAlign.ALIGN_RIGHT;

                m_curPrint.Content.Add(createLabel);

                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["TICKETNAME"]);
                createLabel.Content = "数量";
                createLabel.WidthPercent = 20;
                createLabel.IsLineHead = 0;
                createLabel.IsWrap = 0;
                createLabel.TextAlign = PrintContentAlign.ALIGN_MIDDLE;
                createLabel.FixedMode = PrintAlignMode.ALIGN_NONE_MOD;
                m_curPrint.Content.Add(createLabel);


                // Adds one row per item with the same 50/20/20 widths and IsLineHead pattern as
                // the header. pointd must not be null, because foreach over null throws; an empty
                // list leaves only the header row.
                foreach (var item in pointd)
                {

                    createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["TICKETNAME"]);
                    // Calling ToString on timesName throws NullReferenceException if an item has
                    // no name.
                    createLabel.Content = item.timesName.ToString();
                    createLabel.FixedMode = PrintAlignMode.ALIGN_NONE_MOD;
                    createLabel.IsLineHead = 1;
                    createLabel.IsWrap = 0;
                    createLabel.TextAlign = PrintContentAlign.ALIGN_LEFT;
                    createLabel.WidthPercent = 50;
                    m_curPrint.Content.Add(createLabel);

                    createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["TICKETNAME"]);
                    createLabel.Content = item.pointvalue;
                    createLabel.WidthPercent = 20;
                    createLabel.IsLineHead = 0;
                    createLabel.IsWrap = 0;
                    createLabel.FixedMode = PrintAlignMode.ALIGN_NONE_MOD;
                    createLabel.TextAlign = PrintContentAlign.ALIGN_MIDDLE;
                    m_curPrint.Content.Add(createLabel);

                    createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["TICKETNAME"]);
                    createLabel.Content = item.purchNmber;
                    createLabel.IsWrap = 0;
                    createLabel.FixedMode = PrintAlignMode.ALIGN_NONE_MOD;
                    createLabel.WidthPercent = 20;
                    createLabel.IsLineHead = 0;
                    createLabel.TextAlign = PrintContentAlign.ALIGN_RIGHT;

                    m_curPrint.Content.Add(createLabel);
                }

                // printNum is parsed by DataParse.GetInt. If the result is zero or negative, the
                // loop does not run, so nothing prints and no message appears.
                int printTicketNum = DataParse.GetInt(printNum);
                string printStatus = null;
                for (int ticketIndex = 0; ticketIndex < printTicketNum; ticketIndex++)
                {
                    // Every copy reuses the same PrintDocument and Ticket. Font, row spacing and
                    // footer blank rows come from G_PrintSettingConfig, and the last argument is
                    // passed as null.
                    printStatus = Printer.GetInstance().DoPrint(printDoc, m_curPrint, SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType, SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace, SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow, null);
                    // A non-empty status string from DoPrint is treated as an error and shown.
                    // Only when it is empty is the printer's state checked by name. Neither branch
                    // leaves the loop, so with printNum "3" and a failing printer the message can
                    // appear three times.
                    if (!string.IsNullOrEmpty(printStatus))
                    {
                        DrasaRiaMessageBox.ShowMsg(printStatus, "提示");
                    }
                    else if (!Printer.GetInstance().GetPrintStatus(printDoc.PrinterSettings.PrinterName))
                    {
                        DrasaRiaMessageBox.ShowMsg("请检查打印机是否开启或无纸张.");
                    }
                    else
                    {
                        // The success line logs the current staff code and the form-level PrintNo,
                        // once for each copy that gets past both checks.
                        Log.SaveLogByBusiness(string.Format("操作人员:{0},单据号:[{1}]打印成功", SysConfig.GetInstance().G_LoginStaff.StaffCode, PrintNo));
                    }

                }
            }
        }



        /// <summary>
        /// 积分冲减单打印
        /// </summary>
        private void doBlankingPrint(CustMaster custM, string printNum, bool blankingType, string thisPoint)
        {

            // Prints a points adjustment receipt for custM. custM.ttlPoints is read as the balance
            // after the adjustment, and the balance before it is worked out from thisPoint and
            // blankingType. It needs the TICKETNAME, SHOPNAME and TIME keys of the charge
            // templates.
            Dictionary<string, PrintTemplateMaster> tempDic = PTemplateManager.GetInstance().dictChargeTemplate;

            if (tempDic == null || tempDic.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("打印模板数据有误，请检查！");
                return;
            }

            using (System.Drawing.Printing.PrintDocument printDoc = new System.Drawing.Printing.PrintDocument())
            {
                String printerName = SysConfig.GetInstance().SysINIData.SalePrinter;
                printDoc.PrinterSettings.PrinterName = string.IsNullOrEmpty(printerName) ? printDoc.DefaultPageSettings.PrinterSettings.PrinterName : printerName;

                if (!printDoc.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
                printDoc.PrinterSettings.DefaultPageSettings.Margins.Left = 0;
                printDoc.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
                printDoc.PrinterSettings.DefaultPageSettings.Margins.Right = 0;
                printDoc.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;
                TicketContent createLabel;
                Ticket m_curPrint = new Ticket();

                String content = tempDic["TICKETNAME"].Content;
                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["TICKETNAME"]);
                createLabel.Content = "冲减积分单据";
                m_curPrint.Content.Add(createLabel);

                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["SHOPNAME"]);
                createLabel.Content = CommonLablePrint.GetCustomStoreName();
                createLabel.FixedMode = PrintAlignMode.ALIGN_MIDDLE_MOD;
                m_curPrint.Content.Add(createLabel);


                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["TIME"]);
                // The POS id comes from SysConfig.POSId because no redemption record is passed to
                // this method.
                createLabel.Content = "收银机:" + SysConfig.POSId;
                createLabel.FixedMode = PrintAlignMode.ALIGN_LEFT_MOD;
                m_curPrint.Content.Add(createLabel);

                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["TIME"]);
                createLabel.Content = "收银员:" + SysConfig.GetInstance().G_LoginStaff.StaffCode;
                createLabel.FixedMode = PrintAlignMode.ALIGN_LEFT_MOD;
                m_curPrint.Content.Add(createLabel);

                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["TIME"]);
                createLabel.Content = "会员编号:" + custM.custCode;
                createLabel.FixedMode = PrintAlignMode.ALIGN_LEFT_MOD;
                m_curPrint.Content.Add(createLabel);

                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["TIME"]);
                createLabel.Content = "会员名称:" + custM.custName;
                createLabel.FixedMode = PrintAlignMode.ALIGN_LEFT_MOD;
                m_curPrint.Content.Add(createLabel);

                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["TIME"]);
                // blankingType true prints 减积分 and false prints 加积分. The same flag chooses the
                // formula for the earlier balance below, so the label and the arithmetic always
                // agree.
                createLabel.Content = "冲减类型:" + (!blankingType ? "加积分" : "减积分");
                createLabel.FixedMode = PrintAlignMode.ALIGN_LEFT_MOD;
                m_curPrint.Content.Add(createLabel);

                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["TIME"]);
                createLabel.Content = "冲减时间:" + SysConfig.CurrentDateTimeString;
                createLabel.FixedMode = PrintAlignMode.ALIGN_LEFT_MOD;
                m_curPrint.Content.Add(createLabel);

                // Reverses the adjustment to get the earlier balance: a deduction is added back
                // and an addition is taken away. For example, ttlPoints 80 with thisPoint "20"
                // gives 100 when blankingType is true and 60 when it is false.
                decimal oldTotalPoint = 0;

                if (blankingType)
                {
                    oldTotalPoint = custM.ttlPoints + DataParse.GetDecimal(thisPoint);
                }
                else
                {
                    oldTotalPoint = custM.ttlPoints - DataParse.GetDecimal(thisPoint);
                }

                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["TIME"]);
                createLabel.Content = "冲减前积分:" + oldTotalPoint;
                createLabel.FixedMode = PrintAlignMode.ALIGN_LEFT_MOD;
                m_curPrint.Content.Add(createLabel);

                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["TIME"]);
                // thisPoint is printed as the raw string passed in, while the earlier balance uses
                // its value parsed by DataParse.GetDecimal, so the two lines can show different
                // formats.
                createLabel.Content = "本次冲减积分:" + thisPoint;
                createLabel.FixedMode = PrintAlignMode.ALIGN_LEFT_MOD;
                m_curPrint.Content.Add(createLabel);

                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["TIME"]);
                // The after balance is custM.ttlPoints as it stands, so the adjustment must
                // already be applied to custM before this method is called, or the before and
                // after figures come out shifted.
                createLabel.Content = "冲减后积分:" + custM.ttlPoints;
                createLabel.FixedMode = PrintAlignMode.ALIGN_LEFT_MOD;
                m_curPrint.Content.Add(createLabel);

                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["TIME"]);
                createLabel.Content = "备注:" + custM.remark;
                createLabel.FixedMode = PrintAlignMode.ALIGN_LEFT_MOD;
                m_curPrint.Content.Add(createLabel);

                // The copy count is parsed from printNum; a result of zero or less skips the loop
                // and prints nothing.
                int printTicketNum = DataParse.GetInt(printNum);
                string printStatus = null;
                for (int ticketIndex = 0; ticketIndex < printTicketNum; ticketIndex++)
                {
                    // Prints and checks each copy the same way as the times-card receipt: a
                    // non-empty status is shown, then the printer state is checked, and only a
                    // copy that passes both is logged.
                    printStatus = Printer.GetInstance().DoPrint(printDoc, m_curPrint, SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType, SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace, SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow, null);
                    if (!string.IsNullOrEmpty(printStatus))
                    {
                        DrasaRiaMessageBox.ShowMsg(printStatus, "提示");
                    }
                    else if (!Printer.GetInstance().GetPrintStatus(printDoc.PrinterSettings.PrinterName))
                    {
                        DrasaRiaMessageBox.ShowMsg("请检查打印机是否开启或无纸张.");
                    }
                    else
                    {
                        Log.SaveLogByBusiness(string.Format("操作人员:{0},单据号:[{1}]打印成功", SysConfig.GetInstance().G_LoginStaff.StaffCode, PrintNo));
                    }

                }
            }
        }



        /// <summary>
        /// 日结单打印
        /// </summary>
        private void doDayEndPrint(APIHandOverDayEnd handoverDayEnd, string printNum, bool isRePrint)
        {

            // Prints the day-end summary from handoverDayEnd. It uses the handover templates,
            // which need the TICKETNAME, CASHIER and HSPLIT2 keys rather than the charge template
            // keys of the other receipts.
            Dictionary<string, PrintTemplateMaster> tempDic = PTemplateManager.GetInstance().dictHandoverTemplate;
            if (tempDic == null || tempDic.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("打印模板数据有误，请检查！");
                return;
            }
            using (System.Drawing.Printing.PrintDocument printDoc = new System.Drawing.Printing.PrintDocument())
            {
                String printerName = SysConfig.GetInstance().SysINIData.SalePrinter;
                printDoc.PrinterSettings.PrinterName = string.IsNullOrEmpty(printerName) ? printDoc.DefaultPageSettings.PrinterSettings.PrinterName : printerName;
                if (!printDoc.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
                printDoc.PrinterSettings.DefaultPageSettings.Margins.Left = 0;
                printDoc.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
                printDoc.PrinterSettings.DefaultPageSettings.Margins.Right = 0;
                printDoc.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;
                TicketContent createLabel;
                Ticket m_curPrint = new Ticket();

                String content = tempDic["TICKETNAME"].Content;
                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["TICKETNAME"]);
                // isRePrint changes only the title text; the rest of the ticket is the same for an
                // original and a reprint.
                if (isRePrint)
                {
                    createLabel.Content = "日结单据-重印单";

                }
                else
                {
                    createLabel.Content = "日结单据";

                }
                m_curPrint.Content.Add(createLabel);

                // Every information line on this receipt uses the CASHIER template, left-aligned,
                // including the store name line, which on the other receipts has its own SHOPNAME
                // style.
                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["CASHIER"]);
                createLabel.Content = "店铺名称:" + CommonLablePrint.GetCustomStoreName();
                createLabel.FixedMode = PrintAlignMode.ALIGN_LEFT_MOD;
                m_curPrint.Content.Add(createLabel);

                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["CASHIER"]);
                createLabel.Content = "开始时间:" + handoverDayEnd.fromDate;
                createLabel.FixedMode = PrintAlignMode.ALIGN_LEFT_MOD;
                m_curPrint.Content.Add(createLabel);

                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["CASHIER"]);
                createLabel.Content = "结束时间:" + handoverDayEnd.toDate;
                createLabel.FixedMode = PrintAlignMode.ALIGN_LEFT_MOD;
                m_curPrint.Content.Add(createLabel);

                // HSPLIT2 is added unchanged as a divider after the time range and again before
                // the payment summary.
                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["HSPLIT2"]);
                m_curPrint.Content.Add(createLabel);

                // The total amount line is included only when HandEndPrintTotalAmt is exactly the
                // string "1"; any other value, including empty, leaves the line out.
                if (SysConfig.GetInstance().SysINIData.HandEndPrintTotalAmt == "1")
                {
                    createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["CASHIER"]);
                    createLabel.Content = "总金额:" + handoverDayEnd.totalAmt;
                    createLabel.FixedMode = PrintAlignMode.ALIGN_LEFT_MOD;
                    m_curPrint.Content.Add(createLabel);
                }

                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["CASHIER"]);
                createLabel.Content = "总单数:" + handoverDayEnd.totalNum;
                createLabel.FixedMode = PrintAlignMode.ALIGN_LEFT_MOD;
                m_curPrint.Content.Add(createLabel);

                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["CASHIER"]);
                // Profit is shown only when GetIsPurchasePrice returns true. Otherwise the line
                // still prints, with *** in place of the amount, so the number of lines does not
                // change.
                if (GetIsPurchasePrice())
                {
                    createLabel.Content = "总利润:" + handoverDayEnd.sumGainAmt;
                }
                else
                {
                    createLabel.Content = "总利润:***";
                }
                createLabel.FixedMode = PrintAlignMode.ALIGN_LEFT_MOD;
                m_curPrint.Content.Add(createLabel);

                // Turnover follows the same exact-"1" rule, using the HandEndPrintTurnOver
                // setting.
                if (SysConfig.GetInstance().SysINIData.HandEndPrintTurnOver == "1")
                {
                    createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["CASHIER"]);
                    createLabel.Content = "营业额:" + handoverDayEnd.turnOver;
                    createLabel.FixedMode = PrintAlignMode.ALIGN_LEFT_MOD;
                    m_curPrint.Content.Add(createLabel);
                }

                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["CASHIER"]);
                createLabel.Content = "营业实收:" + handoverDayEnd.realAmt;
                createLabel.FixedMode = PrintAlignMode.ALIGN_LEFT_MOD;
                m_curPrint.Content.Add(createLabel);

                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["CASHIER"]);
                // A null sub-summary prints as zero instead of throwing. When the sub-summary is
                // present, its payAmt is printed; recharge, deposit and times-card lines all
                // follow this pattern.
                createLabel.Content = "会员充值:" + (handoverDayEnd.rechargeCount == null ? DataParse.GetDecimal(0) : handoverDayEnd.rechargeCount.payAmt);
                createLabel.FixedMode = PrintAlignMode.ALIGN_LEFT_MOD;
                m_curPrint.Content.Add(createLabel);

                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["CASHIER"]);
                createLabel.Content = "预定金:" + (handoverDayEnd.ydsPayCount == null ? DataParse.GetDecimal(0) : handoverDayEnd.ydsPayCount.payAmt);
                createLabel.FixedMode = PrintAlignMode.ALIGN_LEFT_MOD;
                m_curPrint.Content.Add(createLabel);


                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["CASHIER"]);
                createLabel.Content = "次卡消费:" + (handoverDayEnd.usedTimesCardCount == null ? DataParse.GetDecimal(0) : handoverDayEnd.usedTimesCardCount.payAmt);
                createLabel.FixedMode = PrintAlignMode.ALIGN_LEFT_MOD;
                m_curPrint.Content.Add(createLabel);

                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["CASHIER"]);
                // Handles two levels of null: a missing returnCount prints
                // DataParse.GetDecimal(0), and a returnCount present with a null salesAmt prints
                // 0.
                createLabel.Content = "退货总额:" + (handoverDayEnd.returnCount == null ? DataParse.GetDecimal(0) : handoverDayEnd.returnCount.salesAmt == null ? 0 : handoverDayEnd.returnCount.salesAmt);
                createLabel.FixedMode = PrintAlignMode.ALIGN_LEFT_MOD;
                m_curPrint.Content.Add(createLabel);

                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["HSPLIT2"]);
                m_curPrint.Content.Add(createLabel);

                //支付统计
                List<PayInfo> paySummary = new List<PayInfo>();
                // paySummary is taken directly from handoverDayEnd and may be null. The null and
                // zero-count checks below leave paySummaryContent empty in both cases.
                paySummary = handoverDayEnd.paySummary;
                string paySummaryContent = string.Empty;
                if (paySummary != null && paySummary.Count > 0)
                {
                    // Builds name:amount pairs joined by semicolons with no trailing separator.
                    // For example, entries Cash 100 and Card 50 give Cash:100;Card:50, and a
                    // single entry gives just its own pair.
                    for (int i = 0; i < paySummary.Count; i++)
                    {
                        if (i == paySummary.Count - 1)
                        {
                            paySummaryContent += paySummary[i].payName + ":" + paySummary[i].payAmt;
                        }
                        else
                        {
                            paySummaryContent += paySummary[i].payName + ":" + paySummary[i].payAmt + ";";
                        }

                    }
                }
                // The payment line is always added, so with no payment entries the label prints
                // with nothing after it.
                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["CASHIER"]);
                createLabel.Content = "支付统计:" + paySummaryContent;
                createLabel.FixedMode = PrintAlignMode.ALIGN_LEFT_MOD;
                m_curPrint.Content.Add(createLabel);

                // The copy count is parsed from printNum; zero or less prints nothing and shows no
                // message.
                int printTicketNum = DataParse.GetInt(printNum);
                string printStatus = null;
                for (int ticketIndex = 0; ticketIndex < printTicketNum; ticketIndex++)
                {
                    // Result handling per copy matches the other receipts: a status message is
                    // shown, otherwise the printer state is checked, and only a clean copy is
                    // logged.
                    printStatus = Printer.GetInstance().DoPrint(printDoc, m_curPrint, SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType, SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace, SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow, null);
                    if (!string.IsNullOrEmpty(printStatus))
                    {
                        DrasaRiaMessageBox.ShowMsg(printStatus, "提示");
                    }
                    else if (!Printer.GetInstance().GetPrintStatus(printDoc.PrinterSettings.PrinterName))
                    {
                        DrasaRiaMessageBox.ShowMsg("请检查打印机是否开启或无纸张.");
                    }
                    else
                    {
                        Log.SaveLogByBusiness(string.Format("操作人员:{0},单据号:[{1}]打印成功", SysConfig.GetInstance().G_LoginStaff.StaffCode, PrintNo));
                    }

                }
            }
        }

        /// <summary>
        /// 兑换金额小票
        /// </summary>
        private void doExCardRulePrint(CustExCardRuleMaster custExCardRule, string storeName, string custCode, decimal ttlPoint)
        {
            // Prints a receipt for exchanging points for an amount under custExCardRule. The store
            // name and member code come from the arguments rather than from CommonLablePrint or a
            // customer record. The copy count comes from the rule's printTickerNum, not from a
            // separate argument.
            Dictionary<string, PrintTemplateMaster> tempDic = PTemplateManager.GetInstance().dictChargeTemplate;

            if (tempDic == null || tempDic.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("打印模板数据有误，请检查！");
                return;
            }

            using (System.Drawing.Printing.PrintDocument printDoc = new System.Drawing.Printing.PrintDocument())
            {
                String printerName = SysConfig.GetInstance().SysINIData.SalePrinter;
                printDoc.PrinterSettings.PrinterName = string.IsNullOrEmpty(printerName) ? printDoc.DefaultPageSettings.PrinterSettings.PrinterName : printerName;

                if (!printDoc.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
                printDoc.PrinterSettings.DefaultPageSettings.Margins.Left = 0;
                printDoc.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
                printDoc.PrinterSettings.DefaultPageSettings.Margins.Right = 0;
                printDoc.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;
                TicketContent createLabel;
                Ticket m_curPrint = new Ticket();

                String content = tempDic["TICKETNAME"].Content;
                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["TICKETNAME"]);
                createLabel.Content = "积分兑换金额单据";
                m_curPrint.Content.Add(createLabel);



                // This receipt has no SHOPNAME line; the store name is printed as a left-aligned
                // line in the TIME style.
                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["TIME"]);
                createLabel.Content = "店铺名称:" + storeName;
                createLabel.FixedMode = PrintAlignMode.ALIGN_LEFT_MOD;
                m_curPrint.Content.Add(createLabel);

                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["TIME"]);
                createLabel.Content = "会员编号:" + custCode;
                createLabel.FixedMode = PrintAlignMode.ALIGN_LEFT_MOD;
                m_curPrint.Content.Add(createLabel);

                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["TIME"]);
                // The earlier total adds the exchanged points back to ttlPoint and prints the
                // absolute value. For example, pointValue 200 and ttlPoint 300 print 500. Because
                // of Math.Abs, the printed figure is never negative, whatever the signs of the
                // inputs.
                createLabel.Content = "兑换前总积分:" + Math.Abs((custExCardRule.pointValue + ttlPoint));
                createLabel.FixedMode = PrintAlignMode.ALIGN_LEFT_MOD;
                m_curPrint.Content.Add(createLabel);

                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["TIME"]);
                createLabel.Content = "兑换积分:" + custExCardRule.pointValue;
                createLabel.FixedMode = PrintAlignMode.ALIGN_LEFT_MOD;
                m_curPrint.Content.Add(createLabel);

                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["TIME"]);
                createLabel.Content = "兑换金额:" + custExCardRule.amtValue;
                createLabel.FixedMode = PrintAlignMode.ALIGN_LEFT_MOD;
                m_curPrint.Content.Add(createLabel);

                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["TIME"]);
                createLabel.Content = "兑换时间:" + SysConfig.CurrentDateTimeString;
                createLabel.FixedMode = PrintAlignMode.ALIGN_LEFT_MOD;
                m_curPrint.Content.Add(createLabel);

                // Uses the same masking rule as the times-card receipt: the balance is hidden only
                // for a staff code other than "1001" whose IsHiddenCustPoint flag is set.
                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["TIME"]);
                if (!SysConfig.GetInstance().G_LoginStaff.StaffCode.Equals("1001"))
                {
                    if (SysConfig.GetInstance().G_LoginStaff.IsHiddenCustPoint)
                    {
                        createLabel.Content = "剩余积分:*****";
                    }
                    else
                    {
                        createLabel.Content = "剩余积分:" + ttlPoint;
                    }
                }
                else
                {
                    createLabel.Content = "剩余积分:" + ttlPoint;
                }
                createLabel.FixedMode = PrintAlignMode.ALIGN_LEFT_MOD;
                m_curPrint.Content.Add(createLabel);


                createLabel = PrintTpl.GetInstance().ConvertDB2Ticket(tempDic["TIME"]);
                // The remark comes from the rule object, not from a customer record as on the
                // adjustment receipt.
                createLabel.Content = "备注:" + custExCardRule.remark;
                createLabel.FixedMode = PrintAlignMode.ALIGN_LEFT_MOD;
                m_curPrint.Content.Add(createLabel);

                // The loop count is parsed from the rule's printTickerNum; a result of zero or
                // less prints nothing and shows no message.
                int printTicketNum = DataParse.GetInt(custExCardRule.printTickerNum);
                string printStatus = null;
                for (int ticketIndex = 0; ticketIndex < printTicketNum; ticketIndex++)
                {
                    // Each copy is sent with the same print settings and checked the same way as
                    // on the other receipts, and a copy that passes both checks is logged against
                    // the form's PrintNo.
                    printStatus = Printer.GetInstance().DoPrint(printDoc, m_curPrint, SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType, SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace, SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow, null);
                    if (!string.IsNullOrEmpty(printStatus))
                    {
                        DrasaRiaMessageBox.ShowMsg(printStatus, "提示");
                    }
                    else if (!Printer.GetInstance().GetPrintStatus(printDoc.PrinterSettings.PrinterName))
                    {
                        DrasaRiaMessageBox.ShowMsg("请检查打印机是否开启或无纸张.");
                    }
                    else
                    {
                        Log.SaveLogByBusiness(string.Format("操作人员:{0},单据号:[{1}]打印成功", SysConfig.GetInstance().G_LoginStaff.StaffCode, PrintNo));
                    }

                }
            }
        }
    }
}
