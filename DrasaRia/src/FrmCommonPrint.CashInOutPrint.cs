/*
 * Builds and prints three kinds of receipt slips from parameters or entity data: a times-card
 * refund slip, a cash income/expense slip, and a member consumption cashback voucher. Each method
 * reads the same template dictionary from PTemplateManager, aborts if it is null or empty, picks
 * the configured sale printer or the system default, and zeroes the page margins. It then fills a
 * Ticket with TicketContent rows converted from template entries, replacing each row's Content
 * with its own text. Printing repeats DoPrint for a number of copies; an error string or a failed
 * status check shows a message, otherwise a success line naming PrintNo is logged. Reprint,
 * PrintNo and POSId are members of the form read here.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.Device.Printer;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.TLog;
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using static DrasaRia.Device.Printer.PrintInvoiceMaster;

namespace DrasaRia
{
    public partial class FrmCommonPrint : BaseForm
    {
        #region method

        /// <summary>
        /// 次卡退卡打印
        /// </summary>
        /// <param name="item"></param>
        private void doTimescardPrintCKTK(CustItemTimesLedger item)
        {
            // Key of the template entry that supplies the title row's layout; the title text
            // itself is rebuilt below.
            String keyName = "TICKETNAME";
            var tplDic = PTemplateManager.GetInstance().dictTimecardTemplate;
            // A null or empty dictionary stops the slip before any printer work. A non-empty
            // dictionary that lacks one of the keys used below (such as "SHOPNAME" or "BUYAMT") is
            // not caught here and makes the indexer throw KeyNotFoundException partway through
            // building the ticket.
            if (tplDic == null || tplDic.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("充值单打印模板数据有误，请检查！");
                return;
            }
            // The using block disposes the PrintDocument on every exit, including the early return
            // when the printer is not valid.
            using (var pd = new System.Drawing.Printing.PrintDocument())
            {

                // An empty SalePrinter setting falls back to the printer the PrintDocument starts
                // with, which is the system default.
                string salerPrinterName = SysConfig.GetInstance().SysINIData.SalePrinter;
                if (string.IsNullOrEmpty(salerPrinterName))
                {
                    //采用系统默认打印机
                    pd.PrinterSettings.PrinterName = pd.DefaultPageSettings.PrinterSettings.PrinterName;
                }
                else
                {
                    pd.PrinterSettings.PrinterName = salerPrinterName;
                }
                // IsValid is false when the named printer is not installed, so the slip is dropped
                // with a prompt rather than sent anywhere.
                if (!pd.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
                // Margins are zeroed on the settings' default page before DoPrint receives the
                // document, so the layout starts at the page edge.
                pd.PrinterSettings.DefaultPageSettings.Margins.Left = 0;
                pd.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
                pd.PrinterSettings.DefaultPageSettings.Margins.Right = 0;
                pd.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;

                // tc is reassigned for every row from ConvertDB2Ticket, so each row takes its font
                // and layout from the template entry passed in.
                TicketContent tc;
                Ticket ticket = new Ticket();

                //第1行
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(tplDic[keyName]);
                // The reprint suffix is appended here, but the next steps keep only the last '-'
                // segment. For template content "A-B" the title becomes "次卡退卡-B"; on a reprint,
                // "A-B-重印单" yields "次卡退卡-重印单".
                tc.Content = Reprint ? tplDic[keyName].Content + "-重印单" : tplDic[keyName].Content;
                //截取次卡名称
                String rawName = "";
                // The loop runs exactly once, for i = Length - 1, so rawName ends as the last
                // segment. Split always returns at least one element, so content without '-' is
                // kept whole.
                var rawNameArr = tc.Content.Split(new char[] { '-' });
                for (int i = rawNameArr.Length - 1; i >= (rawNameArr.Length - 1); i--)
                {
                    rawName = rawNameArr[i];
                }
                tc.Content = "次卡退卡-" + rawName;
                ticket.Content.Add(tc);

                //店面名称
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(tplDic["SHOPNAME"]);
                tc.Content = CommonLablePrint.GetCustomStoreName();
                ticket.Content.Add(tc);
                //单号
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(tplDic["TICKETNO"]);
                // The template content is used as a format string, with the order number as {0}.
                tc.Content = string.Format(tplDic["TICKETNO"].Content, item.orderNo);
                tc.FixedMode = 4;
                ticket.Content.Add(tc);
                //机号
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(tplDic["MACNO"]);
                tc.Content = string.Format(tplDic["MACNO"].Content, item.posId);
                tc.FixedMode = 4;
                ticket.Content.Add(tc);
                //操作员
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(tplDic["CASHIER"]);
                // The cashier row names the staff member logged in now, not whoever recorded the
                // ledger entry.
                tc.Content = string.Format(tplDic["CASHIER"].Content, SysConfig.GetInstance().G_LoginStaff.StaffCode, SysConfig.GetInstance().G_LoginStaff.StaffName);
                tc.FixedMode = 4;
                ticket.Content.Add(tc);
                //时间
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(tplDic["TIME"]);
                // The time printed is the moment of printing, not the time of the refund.
                tc.Content = string.Format(tplDic["TIME"].Content, Utils.CurrentDateTimeToString);
                tc.FixedMode = 4;
                ticket.Content.Add(tc);
                //分割线
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(tplDic["CSPLIT"]);
                ticket.Content.Add(tc);

                //会员信息 会员名
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(tplDic["NAME"]);
                tc.Content = string.Format(tplDic["NAME"].Content, item.custName);
                tc.FixedMode = 4;
                tc.WidthPercent = 100;
                ticket.Content.Add(tc);
                //卡号
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(tplDic["CARD"]);
                // The card row takes only layout from the "CARD" entry; its text is fixed, with
                // the member code unmasked.
                tc.Content = string.Format("卡号:{0}", item.custCode);
                tc.FixedMode = 4;
                tc.WidthPercent = 100;
                ticket.Content.Add(tc);
                //卡类型
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(tplDic["CARDTYPE"]);
                tc.Content = string.Format(tplDic["CARDTYPE"].Content, item.itemTimesName);
                tc.FixedMode = 4;
                ticket.Content.Add(tc);
                //退卡次数
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(tplDic["BUYAMT"]);
                // useTimesQty fills {0}; the null argument makes any {1} in the template format as
                // an empty string.
                tc.Content = string.Format(tplDic["BUYAMT"].Content, item.useTimesQty, null);
                String sendAmt = "";
                //截取掉卡面值
                var contentArr = tc.Content.Split(new char[] { ':' });
                for (int i = contentArr.Length - 1; i >= (contentArr.Length - 1); i--)
                {
                    sendAmt = contentArr[i];
                }
                sendAmt = sendAmt.Split(new char[] { '(' })[0];
                tc.Content = "退卡次数:" + sendAmt;
                tc.FixedMode = 4;
                ticket.Content.Add(tc);
                //退卡金额
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(tplDic["CARDTYPE"]);
                tc.Content = "退卡金额:" + item.payAmt;
                tc.FixedMode = 4;
                ticket.Content.Add(tc);
                //微哔卡号
                if (SysConfig.GetInstance().SysINIData.OpenWBKH == "1")
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(tplDic["NAME"]);
                    tc.Content = "    \r\n";
                    tc.IsPrint = 1;
                    tc.FixedMode = 4;
                    tc.HeightPercent = 100;
                    int printBlankRowNum1 = SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow;
                    if (printBlankRowNum1 > 0)
                    {
                        for (int i = 0; i < printBlankRowNum1; i++)
                        {
                            ticket.Content.Add(tc);
                        }
                    }
                }
                #region 打印
                // The copy count comes from configuration; zero or a negative value skips the
                // loop, so nothing prints and no message appears.
                int printCopies = SysConfig.GetInstance().G_PrintSettingConfig.PrintTickerNum;//打印次数
                String msg = null;
                for (int i = 0; i < printCopies; i++)
                {
                    // A null or empty return from DoPrint means the job was accepted. Only then is
                    // the printer status checked, so each copy gets exactly one of the three
                    // outcomes below.
                    msg = DrasaRia.Device.Printer.Printer.GetInstance().DoPrint(pd, ticket, SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType,
                        SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace, SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow);

                    if (!String.IsNullOrEmpty(msg))
                    {
                        DrasaRiaMessageBox.ShowMsg(msg, "提示");

                    }
                    else if (!DrasaRia.Device.Printer.Printer.GetInstance().GetPrintStatus(pd.PrinterSettings.PrinterName))
                    {
                        DrasaRiaMessageBox.ShowMsg("请检查打印机是否开启或无纸张.");
                    }
                    else
                    {
                        // The log names the form's PrintNo, not item.orderNo, with the current
                        // staff code.
                        Log.SaveLogByBusiness(String.Format("操作人员:{0},单据号:[{1}]打印成功",
                            SysConfig.GetInstance().G_LoginStaff.StaffCode,
                            PrintNo
                            ));
                    }
                }
                #endregion 打印
                return;

            }
        }

        /// <summary>
        /// 现金收支打印
        /// </summary>
        /// <param name="item"></param>
        private void doTimescardPrint(IncomeOutMaster item)
        {
            // The cash slip uses the same time-card template dictionary and the same
            // missing-template message as the other slips.
            String keyName = "TICKETNAME";
            var tplDic = PTemplateManager.GetInstance().dictTimecardTemplate;
            if (tplDic == null || tplDic.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("充值单打印模板数据有误，请检查！");
                return;
            }

            using (var pd = new System.Drawing.Printing.PrintDocument())
            {

                string salerPrinterName = SysConfig.GetInstance().SysINIData.SalePrinter;
                if (string.IsNullOrEmpty(salerPrinterName))
                {
                    //采用系统默认打印机
                    pd.PrinterSettings.PrinterName = pd.DefaultPageSettings.PrinterSettings.PrinterName;
                }
                else
                {
                    pd.PrinterSettings.PrinterName = salerPrinterName;
                }
                if (!pd.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
                pd.PrinterSettings.DefaultPageSettings.Margins.Left = 0;
                pd.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
                pd.PrinterSettings.DefaultPageSettings.Margins.Right = 0;
                pd.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;

                TicketContent tc;
                Ticket ticket = new Ticket();

                //第1行
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(tplDic[keyName]);
                // The title is fixed text chosen by Reprint; the template entry supplies only its
                // layout.
                if (Reprint)
                {
                    tc.Content = "现金收支-重印单";
                }
                else
                {
                    tc.Content = "现金收支";
                }
                ticket.Content.Add(tc);

                //店面名称
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(tplDic["SHOPNAME"]);
                tc.Content = CommonLablePrint.GetCustomStoreName();
                // Unlike the refund slip, every row here sets IsPrint to 1 explicitly instead of
                // relying on the template value.
                tc.IsPrint = 1;
                ticket.Content.Add(tc);
                //单号
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(tplDic["TICKETNO"]);
                // The template format string receives the cash record number as {0}.
                tc.Content = string.Format(tplDic["TICKETNO"].Content, item.InOutNo);
                tc.IsPrint = 1;
                tc.FixedMode = 4;
                ticket.Content.Add(tc);


                //机号
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(tplDic["MACNO"]);
                tc.Content = string.Format(tplDic["MACNO"].Content, item.PosId);
                tc.IsPrint = 1;
                tc.FixedMode = 4;
                ticket.Content.Add(tc);


                //操作员
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(tplDic["CASHIER"]);
                tc.Content = string.Format(tplDic["CASHIER"].Content, SysConfig.GetInstance().G_LoginStaff.StaffCode, SysConfig.GetInstance().G_LoginStaff.StaffName);
                tc.IsPrint = 1;
                tc.FixedMode = 4;
                ticket.Content.Add(tc);
                //时间
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(tplDic["TIME"]);
                tc.Content = string.Format(tplDic["TIME"].Content, Utils.CurrentDateTimeToString);
                tc.IsPrint = 1;
                tc.FixedMode = 4;
                ticket.Content.Add(tc);
                //分割线
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(tplDic["CSPLIT"]);
                tc.IsPrint = 1;
                ticket.Content.Add(tc);

                //金额
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(tplDic["NAME"]);
                // The "NAME" template is formatted with the amount, and only the text after the
                // last colon is kept. For a template "X:{0}" and an amount of 100, this gives
                // "X:100", then "100", then "金额:100". A template without a colon is kept whole.
                tc.Content = string.Format(tplDic["NAME"].Content, item.InOutAmt);
                String Amt = "";
                //截取冒号后内容
                var contentWBArr = tc.Content.Split(new char[] { ':' });
                for (int i = contentWBArr.Length - 1; i >= (contentWBArr.Length - 1); i--)
                {
                    Amt = contentWBArr[i];
                }
                tc.Content = "金额:" + Amt;
                tc.IsPrint = 1;
                tc.FixedMode = 4;
                ticket.Content.Add(tc);

                //类型
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(tplDic["CARDTYPE"]);
                // The raw InOutType value is printed after the "类型:" label, with no mapping to a
                // display name.
                tc.Content = string.Format(tplDic["CARDTYPE"].Content, item.InOutType);
                String ItemType = "";
                //截取冒号后内容
                var contentWBArr1 = tc.Content.Split(new char[] { ':' });
                for (int i = contentWBArr1.Length - 1; i >= (contentWBArr1.Length - 1); i--)
                {
                    ItemType = contentWBArr1[i];
                }
                tc.Content = "类型:" + ItemType;
                tc.IsPrint = 1;
                tc.FixedMode = 4;
                ticket.Content.Add(tc);
                //类别
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(tplDic["CARDTYPE"]);
                // The category name reuses the "CARDTYPE" layout. A name that itself contains ':'
                // is cut to the part after its last colon.
                tc.Content = string.Format(tplDic["CARDTYPE"].Content, item.InOutCateName);
                String ItemTypeName = "";
                //截取冒号后内容
                var contentWBnArr2 = tc.Content.Split(new char[] { ':' });
                for (int i = contentWBnArr2.Length - 1; i >= (contentWBnArr2.Length - 1); i--)
                {
                    ItemTypeName = contentWBnArr2[i];
                }
                tc.Content = "类别:" + ItemTypeName;
                tc.IsPrint = 1;
                tc.FixedMode = 4;
                ticket.Content.Add(tc);



                //备注
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(tplDic["TOTALTIMES"]);
                tc.IsPrint = 1;
                tc.Content = string.Format(tplDic["TOTALTIMES"].Content, item.InOutRemark);
                String note = "";
                //截取冒号后内容
                var contentArr1 = tc.Content.Split(new char[] { ':' });
                for (int i = contentArr1.Length - 1; i >= (contentArr1.Length - 1); i--)
                {
                    note = contentArr1[i];
                }
                tc.Content = "备注:" + note;
                tc.IsPrint = 1;
                tc.FixedMode = 4;
                ticket.Content.Add(tc);



                #region 打印
                // The number of copies follows PrintTickerNum, as in the refund slip.
                int printCopies = SysConfig.GetInstance().G_PrintSettingConfig.PrintTickerNum;//打印次数
                String msg = null;
                for (int i = 0; i < printCopies; i++)
                {
                    msg = DrasaRia.Device.Printer.Printer.GetInstance().DoPrint(pd, ticket, SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType,
                        SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace, SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow);

                    if (!String.IsNullOrEmpty(msg))
                    {
                        DrasaRiaMessageBox.ShowMsg(msg, "提示");

                    }
                    else if (!DrasaRia.Device.Printer.Printer.GetInstance().GetPrintStatus(pd.PrinterSettings.PrinterName))
                    {
                        DrasaRiaMessageBox.ShowMsg("请检查打印机是否开启或无纸张.");
                    }
                    else
                    {
                        // A successful copy is logged with the form's PrintNo, not InOutNo.
                        Log.SaveLogByBusiness(String.Format("操作人员:{0},单据号:[{1}]打印成功",
                            SysConfig.GetInstance().G_LoginStaff.StaffCode,
                            PrintNo
                            ));
                    }
                }
                #endregion 打印
                return;

            }

        }

        /// <summary>
        /// 会员消费返现凭证打印
        /// </summary>
        /// <param name="salesNo"></param>
        /// <param name="custCode"></param>
        /// <param name="amt"></param>
        private void doCustOpenSalesCashPrint(string salesNo, string custCode, decimal amt)
        {
            // The cashback voucher also reads the time-card template dictionary; its rows override
            // nearly all template text.
            String keyName = "TICKETNAME";
            var tplDic = PTemplateManager.GetInstance().dictTimecardTemplate;
            if (tplDic == null || tplDic.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("充值单打印模板数据有误，请检查！");
                return;
            }
            using (var pd = new System.Drawing.Printing.PrintDocument())
            {

                string salerPrinterName = SysConfig.GetInstance().SysINIData.SalePrinter;
                if (string.IsNullOrEmpty(salerPrinterName))
                {
                    //采用系统默认打印机
                    pd.PrinterSettings.PrinterName = pd.DefaultPageSettings.PrinterSettings.PrinterName;
                }
                else
                {
                    pd.PrinterSettings.PrinterName = salerPrinterName;
                }
                if (!pd.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
                pd.PrinterSettings.DefaultPageSettings.Margins.Left = 0;
                pd.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
                pd.PrinterSettings.DefaultPageSettings.Margins.Right = 0;
                pd.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;

                TicketContent tc;
                Ticket ticket = new Ticket();

                //第1行
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(tplDic[keyName]);
                // The title text is fixed and depends only on Reprint.
                if (Reprint)
                {
                    tc.Content = "会员消费返现凭证" + "-重印单";
                }
                else
                {
                    tc.Content = "会员消费返现凭证";
                }
                ticket.Content.Add(tc);

                //店面名称
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(tplDic["SHOPNAME"]);
                tc.Content = CommonLablePrint.GetCustomStoreName();
                tc.IsPrint = 1;
                ticket.Content.Add(tc);

                //单号
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(tplDic["TIME"]);
                tc.Content = "单号:" + salesNo;
                tc.IsPrint = 1;
                tc.FixedMode = 4;
                ticket.Content.Add(tc);

                //会员
                if (!String.IsNullOrEmpty(custCode))
                {
                    String custCodeHide = custCode;
                    var settingCustCode = SysConfig.GetInstance().G_BaseParamConfig.CustCodePrint;
                    // The code is masked by Utils.GetHideCustCode according to the CustCodePrint
                    // setting before printing, unlike the refund slip's card row.
                    custCodeHide = Utils.GetHideCustCode(custCode, settingCustCode);
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(tplDic["TIME"]);
                    tc.Content = "返现会员:" + custCodeHide;
                    tc.IsPrint = 1;
                    tc.FixedMode = 4;
                    ticket.Content.Add(tc);
                }


                //返现金额
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(tplDic["TIME"]);
                // amt is appended with the decimal's default formatting; 5.50m prints as "5.50"
                // and 5m as "5".
                tc.Content = "返现金额:" + amt;
                tc.IsPrint = 1;
                tc.FixedMode = 4;
                ticket.Content.Add(tc);

                //机号
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(tplDic["MACNO"]);
                // The machine number is the form's POSId, not a value passed in with the sale.
                tc.Content = string.Format(tplDic["MACNO"].Content, POSId);
                tc.IsPrint = 1;
                tc.FixedMode = 4;
                ticket.Content.Add(tc);
                //操作员
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(tplDic["CASHIER"]);
                tc.Content = string.Format(tplDic["CASHIER"].Content, SysConfig.GetInstance().G_LoginStaff.StaffCode, SysConfig.GetInstance().G_LoginStaff.StaffName);
                tc.IsPrint = 1;
                tc.FixedMode = 4;
                ticket.Content.Add(tc);
                //返现时间
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(tplDic["TIME"]);
                // The cashback time is the time of printing.
                tc.Content = "返现时间:" + Utils.CurrentDateTimeToString;
                tc.IsPrint = 1;
                tc.FixedMode = 4;
                ticket.Content.Add(tc);



                #region 打印
                // This voucher always prints a single copy, whatever PrintTickerNum is set to.
                int printCopies = 1;//打印次数
                String msg = null;
                for (int i = 0; i < printCopies; i++)
                {
                    msg = DrasaRia.Device.Printer.Printer.GetInstance().DoPrint(pd, ticket, SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType,
                        SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace, SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow);

                    // An error text from DoPrint is shown as is; the status check runs only when
                    // DoPrint reported nothing.
                    if (!String.IsNullOrEmpty(msg))
                    {
                        DrasaRiaMessageBox.ShowMsg(msg, "提示");

                    }
                    else if (!DrasaRia.Device.Printer.Printer.GetInstance().GetPrintStatus(pd.PrinterSettings.PrinterName))
                    {
                        DrasaRiaMessageBox.ShowMsg("请检查打印机是否开启或无纸张.");
                    }
                    else
                    {
                        Log.SaveLogByBusiness(String.Format("操作人员:{0},单据号:[{1}]打印成功",
                            SysConfig.GetInstance().G_LoginStaff.StaffCode,
                            PrintNo
                            ));
                    }
                }
                #endregion 打印
                return;

            }

        }




        #endregion
    }
}
