/*
 * Builds receipts for repayments, times-card purchases, shopping-card purchases and times-card
 * consumption, and sends them to the front-desk printer. The printing methods share one sequence.
 * They read a template dictionary from PTemplateManager and abort with a message if it is null or
 * empty. They point a PrintDocument at the configured sale printer, or the default printer, and
 * stop if it is not valid. They then append TicketContent lines to a Ticket in print order, and
 * print it the requested number of times through the Printer singleton. Form state read here
 * includes Reprint, which marks titles, and PrintNo, which is written to the success log.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.Device.Printer;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;

#endregion

namespace DrasaRia
{
    public partial class FrmCommonPrint : BaseForm
    {
        #region 还款小票打印

        /// <summary>
        /// Prints a repayment voucher. qkAmt is the debt before this payment and thisAmt is the
        /// amount paid now. The customer header comes from the first list entry, so the list must
        /// hold at least one entry by this point. Per-order totals are summed across all entries.
        /// </summary>
        private void doRepaymentPrint(List<CustChargeAccountJson> custChargeAccountJsonList, decimal qkAmt, decimal thisAmt)
        {
            var dt = PTemplateManager.GetInstance().dictRepaymentTemplate;
            // The check runs before any printer work, so a missing template never opens a
            // PrintDocument.
            if (dt == null || dt.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("公共打印模板数据有误，请检查！");
                return;
            }
            // The using block disposes the PrintDocument on every exit, including the early
            // returns for an invalid printer.
            using (var myPrinterDoc = new PrintDocument())
            {
                //获取前台打印机名字
                var printname = SysConfig.GetInstance().SysINIData.SalePrinter;
                //未设置打印机名字
                myPrinterDoc.PrinterSettings.PrinterName = string.IsNullOrEmpty(printname)
                    ? myPrinterDoc.DefaultPageSettings.PrinterSettings.PrinterName
                    : printname;
                //is valid
                if (!myPrinterDoc.PrinterSettings.IsValid)
                {
                    // IsValid is false when PrinterName does not match an installed printer, so
                    // nothing is queued and the user is asked to configure one.
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }

                // All four margins are zeroed before the document is handed to DoPrint, so the
                // library does not offset the printable area by its default margins.
                myPrinterDoc.PrinterSettings.DefaultPageSettings.Margins.Left = 0;
                myPrinterDoc.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
                myPrinterDoc.PrinterSettings.DefaultPageSettings.Margins.Right = 0;
                myPrinterDoc.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;

                // Each line is a fresh TicketContent converted from a template entry and then
                // adjusted. confItem is only a reused variable, and the order of the Add calls is
                // the printed order.
                TicketContent confItem;
                var ticket = new Ticket();
                if (ticket == null)
                {
                    return;
                }

                //标题
                confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["TICKETNAME"]);
                // The template entry supplies the line's formatting, and its text is replaced by a
                // fixed title.
                confItem.Content = "还 款 凭 证";
                confItem.FixedMode = 3;
                ticket.Content.Add(confItem);

                //门店名称
                confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["SHOPNAME"]);
                confItem.Content = CommonLablePrint.GetCustomStoreName();
                confItem.FixedMode = 3;
                ticket.Content.Add(confItem);
                //空格
                confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["CSPLIT"]);
                // The CSPLIT entry is added unchanged and acts as a separator row.
                ticket.Content.Add(confItem);

                //会员卡号
                confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["CUSTCODE"]);
                // The template Content is a composite format string, so its {0} placeholder
                // receives the first entry's customer code. The same pattern follows for name and
                // mobile.
                confItem.Content = string.Format(dt["CUSTCODE"].Content, custChargeAccountJsonList[0].custCode);
                confItem.FixedMode = 4;
                ticket.Content.Add(confItem);
                //客户姓名
                confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["CUSTNAME"]);
                confItem.Content = string.Format(dt["CUSTNAME"].Content, custChargeAccountJsonList[0].custName);
                confItem.FixedMode = 4;
                ticket.Content.Add(confItem);
                //手机号
                confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["CUSTTEL"]);
                confItem.Content = string.Format(dt["CUSTTEL"].Content, custChargeAccountJsonList[0].custMobile);
                confItem.FixedMode = 4;
                ticket.Content.Add(confItem);

                //空格
                confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["CSPLIT"]);
                ticket.Content.Add(confItem);

                //欠款金额
                confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["QKAMT"]);
                // The debt before repayment goes into the QKAMT template's placeholder with
                // whatever number format that template specifies.
                confItem.Content = string.Format(dt["QKAMT"].Content, qkAmt);
                confItem.FixedMode = 4;
                ticket.Content.Add(confItem);

                //本次还款
                confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["THISAMT"]);
                confItem.Content = string.Format(dt["THISAMT"].Content, thisAmt);
                confItem.FixedMode = 4;
                ticket.Content.Add(confItem);

                //订单原价费用
                if (custChargeAccountJsonList != null && custChargeAccountJsonList.Count > 0)
                {
                    //订单原本费用
                    var sumOrderAmt = custChargeAccountJsonList.Sum(p => p.ThisTimeRepayAmt.GetDecimal());
                    // The sum covers every entry's ThisTimeRepayAmt read through GetDecimal. For
                    // example, two orders of 120 and 80 print 200.
                    confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["THISTIMEREPAYAMT"]);
                    confItem.Content = string.Format(dt["THISTIMEREPAYAMT"].Content, sumOrderAmt);
                    confItem.FixedMode = 4;
                    ticket.Content.Add(confItem);
                    //订单优惠金额
                    var sumDisCountAmt = custChargeAccountJsonList.Sum(p => p.DisplaydiscountAmt.GetDecimal());
                    // Discounts are summed the same way across all entries and printed under the
                    // DISPKAYDISCOUNTAMT template key.
                    confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["DISPKAYDISCOUNTAMT"]);
                    confItem.Content = string.Format(dt["DISPKAYDISCOUNTAMT"].Content, sumDisCountAmt);
                    confItem.FixedMode = 4;
                    ticket.Content.Add(confItem);
                }


                //剩余欠款
                confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["SYQKAMT"]);
                // The remaining debt is computed here rather than passed in. For example, qkAmt
                // 500 and thisAmt 200 print 300. A payment larger than the debt prints a negative
                // value.
                confItem.Content = string.Format(dt["SYQKAMT"].Content, qkAmt - thisAmt);
                confItem.FixedMode = 4;
                ticket.Content.Add(confItem);

                //空格
                confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["CSPLIT"]);
                ticket.Content.Add(confItem);

                //时间
                confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["TIME"]);
                // The print time comes from SysConfig.CurrentDateTime, formatted by the TIME
                // template.
                confItem.Content = string.Format(dt["TIME"].Content, SysConfig.CurrentDateTime);
                confItem.FixedMode = 4;
                ticket.Content.Add(confItem);

                //打印小票
                var printTickerNum = (short)SysConfig.GetInstance().G_PrintSettingConfig.PrintTickerNum;
                // The copy count comes from the global print settings, cast to short. A count of
                // zero or less skips the loop, so nothing is printed or shown.
                string returnText = null;
                for (var i = 0; i < printTickerNum; i++)
                {
                    // Each pass prints the same Ticket object with the configured font type, row
                    // spacing and footer blank rows. A non-empty return string signals a failure
                    // text.
                    returnText = Device.Printer.Printer.GetInstance().DoPrint(myPrinterDoc, ticket,
                        SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType,
                        SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace,
                        SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow, null);
                    if (!string.IsNullOrEmpty(returnText))
                    {
                        // The DoPrint message is shown as is, and the printer status check is
                        // skipped for this copy.
                        DrasaRiaMessageBox.ShowMsg(returnText, "提示");
                    }
                    else if (!Device.Printer.Printer.GetInstance().GetPrintStatus(myPrinterDoc.PrinterSettings.PrinterName))
                    {
                        // The status check runs only when DoPrint reported nothing. A false status
                        // is treated as printer off or out of paper.
                        DrasaRiaMessageBox.ShowMsg("请检查打印机是否开启或无纸张.");
                    }
                    else
                    {
                        // A log line is written per successful copy, so two copies produce two
                        // entries, both carrying the form's PrintNo.
                        Log.SaveLogByBusiness(string.Format("操作人员:{0},单据号:[{1}]打印成功",
                            SysConfig.GetInstance().G_LoginStaff.StaffCode, PrintNo));
                    }
                }
            }
        }

        #endregion

        #region 兑换项目券打印

        /// <summary>
        /// 兑换项目券打印
        /// </summary>
        /// <param name="strExchangeId">订单编号</param>
        private void doExchangePrint(string strExchangeId)
        {
        }

        #endregion

        #region 次卡小票打印

        /// <summary>
        /// Prints a times-card purchase receipt from the timecard template. The header holds order,
        /// POS, logged-in cashier and time, and the body holds customer, card type, amount,
        /// quantity and usage count.
        /// </summary>
        private void doTimescardPrint(CustItemTimesLedger item)
        {
            var dt = PTemplateManager.GetInstance().dictTimecardTemplate;
            if (dt == null || dt.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("充值单打印模板数据有误，请检查！");
                return;
            }
            using (var myPrinterDoc = new PrintDocument())
            {
                //获取前台打印机名字
                var printname = SysConfig.GetInstance().SysINIData.SalePrinter;
                //未设置打印机名字
                myPrinterDoc.PrinterSettings.PrinterName = string.IsNullOrEmpty(printname)
                    ? myPrinterDoc.DefaultPageSettings.PrinterSettings.PrinterName
                    : printname;
                //is valid
                if (!myPrinterDoc.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }

                myPrinterDoc.PrinterSettings.DefaultPageSettings.Margins.Left = 0;
                myPrinterDoc.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
                myPrinterDoc.PrinterSettings.DefaultPageSettings.Margins.Right = 0;
                myPrinterDoc.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;

                TicketContent confItem;
                var ticket = new Ticket();
                if (ticket == null)
                {
                    return;
                }

                #region 公共

                //标题
                confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["TICKETNAME"]);
                // On a reprint the template title gets a suffix appended, and otherwise the
                // template title prints unchanged.
                confItem.Content = Reprint ? dt["TICKETNAME"].Content + "-重印单" : dt["TICKETNAME"].Content;
                ticket.Content.Add(confItem);
                //门店名称
                confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["SHOPNAME"]);
                confItem.Content = CommonLablePrint.GetCustomStoreName();
                ticket.Content.Add(confItem);
                //单号
                confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["TICKETNO"]);
                confItem.Content = string.Format(dt["TICKETNO"].Content, item.orderNo);
                confItem.FixedMode = 4;
                ticket.Content.Add(confItem);
                //机号
                confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["MACNO"]);
                confItem.Content = string.Format(dt["MACNO"].Content, item.posId);
                confItem.FixedMode = 4;
                ticket.Content.Add(confItem);
                //收银工号姓名
                confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["CASHIER"]);
                // The CASHIER template takes two placeholders, filled with the logged-in staff
                // code and name rather than any value on the ledger item.
                confItem.Content = string.Format(dt["CASHIER"].Content,
                    SysConfig.GetInstance().G_LoginStaff.StaffCode, SysConfig.GetInstance().G_LoginStaff.StaffName);
                confItem.FixedMode = 4;
                ticket.Content.Add(confItem);


                //导购员
                if (!string.IsNullOrEmpty(item.salesmanName))
                {
                    // The salesman line borrows the TIME entry's formatting with fixed label text.
                    // It is added only when salesmanName is non-empty.
                    confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["TIME"]);
                    confItem.Content = string.Format("导购员:{0}", item.salesmanName);
                    confItem.FixedMode = 4;
                    ticket.Content.Add(confItem);
                }


                //打印日期
                confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["TIME"]);
                // This print date uses Utils.CurrentDateTimeToString, unlike the repayment
                // receipt, which formats SysConfig.CurrentDateTime.
                confItem.Content = string.Format(dt["TIME"].Content, Utils.CurrentDateTimeToString);
                confItem.FixedMode = 4;
                ticket.Content.Add(confItem);
                //空格
                confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["CSPLIT"]);
                ticket.Content.Add(confItem);

                #endregion

                #region 充值单

                //姓名
                confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["NAME"]);
                confItem.Content = string.Format(dt["NAME"].Content, item.custName);
                confItem.FixedMode = 4;
                confItem.WidthPercent = 100;
                ticket.Content.Add(confItem);
                //卡号
                confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["CARD"]);
                // The CARD entry gives formatting only, and the label is fixed text around
                // custCode.
                confItem.Content = string.Format("卡号:{0}", item.custCode);
                confItem.WidthPercent = 100;
                confItem.FixedMode = 4;
                ticket.Content.Add(confItem);
                //卡类型
                confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["CARDTYPE"]);
                confItem.Content = string.Format(dt["CARDTYPE"].Content, item.itemTimesName);
                confItem.FixedMode = 4;
                ticket.Content.Add(confItem);
                //实收金额
                confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["BUYAMT"]);
                // The BUYAMT format string receives two arguments, the paid amount as {0} and the
                // payment name as {1}.
                confItem.Content = string.Format(dt["BUYAMT"].Content, item.payAmt, item.payName);
                confItem.FixedMode = 4;
                ticket.Content.Add(confItem);
                //购买张数 
                confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["BUYAMT"]);
                // The quantity is the number of ledger detail entries, or 1 when the list is null
                // or empty. For example, three entries print 3. The line reuses the BUYAMT entry's
                // formatting.
                if (item.buyItemItemsLedgerDtoList != null && item.buyItemItemsLedgerDtoList.Count > 0)
                {
                    confItem.Content = "购买张数:" + item.buyItemItemsLedgerDtoList.Count();
                }
                else
                {
                    confItem.Content = "购买张数:" + 1;
                }
                confItem.FixedMode = 4;
                ticket.Content.Add(confItem);
                //累计剩余次数
                confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["TOTALTIMES"]);
                // The formatted TOTALTIMES text is only an intermediate value. The branch below
                // re-parses or replaces it.
                confItem.Content = string.Format(dt["TOTALTIMES"].Content, item.beforeTimesQty);

                // Usage is counted when nolimittimes is null or equals "0", ignoring case. Any
                // other value, including an empty string, falls to the unlimited branch. For
                // example, "0" is counted while "" and "1" print unlimited.
                if ((item.nolimittimes == null) || (item.nolimittimes != null && !string.IsNullOrEmpty(item.nolimittimes.ToString()) && string.Compare(item.nolimittimes,"0",true)==0))
                {
                    var result = "";
                    // The loop runs exactly once, with i set to the last index, so result is the
                    // text after the final colon. For example, "A:10" yields "10", and
                    // whitespace-only text becomes "0".
                    var contentParts = confItem.Content.Split(':');
                    for (var i = contentParts.Length - 1; i <= contentParts.Length - 1; i++)
                    {
                        result = contentParts[i];
                    }
                    result = string.IsNullOrWhiteSpace(result) ? "0" : result;
                    if (item.buyItemItemsLedgerDtoList != null && item.buyItemItemsLedgerDtoList.Count > 0)
                    {
                        // The per-card count is multiplied by the number of cards bought. For
                        // example, 10 with three entries prints 30. Non-numeric text makes
                        // Convert.ToInt32 throw FormatException.
                        confItem.Content = "使用次数:" + (Convert.ToInt32(result) * item.buyItemItemsLedgerDtoList.Count());
                    }
                    else
                    {
                        confItem.Content = "使用次数:" + Convert.ToInt32(result);
                    }
                }
                else
                {
                    // The unlimited case discards the formatted count entirely.
                    confItem.Content = "使用次数:" + "无限次";
                }
                confItem.FixedMode = 4;
                ticket.Content.Add(confItem);

                //备注
                if (item.buyItemItemsLedgerDtoList != null && item.buyItemItemsLedgerDtoList.Count > 0)
                {
                    // Remark and description come only from the first ledger entry. They print
                    // with the wrap flags set and are skipped when empty.
                    var remark = item.buyItemItemsLedgerDtoList[0].remark;
                    if (!string.IsNullOrEmpty(remark))
                    {
                        confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["NAME"]);
                        confItem.Content = string.Format("备注:{0}", remark);
                        confItem.FixedMode = 4;
                        confItem.WidthPercent = 100;
                        confItem.IsWrap = 1;
                        confItem.IsEditWrap = 1;
                        ticket.Content.Add(confItem);
                    }
                    //描述
                    var desci=item.buyItemItemsLedgerDtoList[0].desci;
                    if (!string.IsNullOrEmpty(desci))
                    {
                        confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["NAME"]);
                        confItem.Content = string.Format("描述:{0}", desci);
                        confItem.FixedMode = 4;
                        confItem.WidthPercent = 100;
                        confItem.IsWrap = 1;
                        confItem.IsEditWrap = 1;
                        ticket.Content.Add(confItem);
                    }
                   
                  
                }
                
                // When OpenWBKH is "1", one blank-line TicketContent instance is added
                // FooterBlankRow times. For example, a setting of 3 adds the same object three
                // times, and zero or less adds none. DoPrint still receives FooterBlankRow
                // separately.
                if (SysConfig.GetInstance().SysINIData.OpenWBKH == "1")
                {
                    confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["NAME"]);
                    confItem.Content = "    \r\n";
                    confItem.IsPrint = 1;
                    confItem.FixedMode = 4;
                    confItem.HeightPercent = 100;
                    var FooterBlankRow = SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow;
                    if (FooterBlankRow > 0)
                    {
                        for (var n = 0; n < FooterBlankRow; n++)
                        {
                            ticket.Content.Add(confItem);
                        }
                    }
                }
                // The copy count comes from the item, with null defaulting to "1". A non-numeric
                // string makes Convert.ToInt32 throw before any copy prints.
                var printTickerNum = (short)Convert.ToInt32(item.printTickerNum == null ? "1" : item.printTickerNum);
                string returnText = null;
                for (var i = 0; i < printTickerNum; i++)
                {
                    returnText = Device.Printer.Printer.GetInstance().DoPrint(myPrinterDoc, ticket,
                        SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType,
                        SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace,
                        SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow, null);
                    if (!string.IsNullOrEmpty(returnText))
                    {
                        DrasaRiaMessageBox.ShowMsg(returnText, "提示");
                    }
                    else if (!Device.Printer.Printer.GetInstance().GetPrintStatus(myPrinterDoc.PrinterSettings.PrinterName))
                    {
                        DrasaRiaMessageBox.ShowMsg("请检查打印机是否开启或无纸张.");
                    }
                    else
                    {
                        Log.SaveLogByBusiness(string.Format("操作人员:{0},单据号:[{1}]打印成功",
                            SysConfig.GetInstance().G_LoginStaff.StaffCode, PrintNo));
                    }
                }

                #endregion
            }
        }
        #endregion

        #region 购物卡打印
       /// <summary>
       /// Prints a shopping-card purchase receipt. The timecard template supplies only formatting,
       /// and every label here is fixed text. The title ignores Reprint.
       /// </summary>
       private void doShopCardBuyPrint(ShopCard item)
       {
            var dt = PTemplateManager.GetInstance().dictTimecardTemplate;
            if (dt == null || dt.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("充值单打印模板数据有误，请检查！");
                return;
            }
            using (var myPrinterDoc = new PrintDocument())
            {
                //获取前台打印机名字
                var printname = SysConfig.GetInstance().SysINIData.SalePrinter;
                //未设置打印机名字
                myPrinterDoc.PrinterSettings.PrinterName = string.IsNullOrEmpty(printname)
                    ? myPrinterDoc.DefaultPageSettings.PrinterSettings.PrinterName
                    : printname;
                //is valid
                if (!myPrinterDoc.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }

                myPrinterDoc.PrinterSettings.DefaultPageSettings.Margins.Left = 0;
                myPrinterDoc.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
                myPrinterDoc.PrinterSettings.DefaultPageSettings.Margins.Right = 0;
                myPrinterDoc.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;

                TicketContent confItem;
                var ticket = new Ticket();
                if (ticket == null)
                {
                    return;
                }
                #region 公共
                //标题
                confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["TICKETNAME"]);
                confItem.Content = "购物卡购买" ;
                confItem.FixedMode = 3;
                ticket.Content.Add(confItem);
                //门店名称
                confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["SHOPNAME"]);
                confItem.Content = CommonLablePrint.GetCustomStoreName();
                ticket.Content.Add(confItem);
                #endregion

                #region 购物卡购物打印
                // The MACNO entry is reused for several lines, each with its own concatenated
                // label and WidthPercent 200.
                confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["MACNO"]);
                confItem.Content = "会员卡号:" + item.custCode;
                confItem.FixedMode = 4;
                confItem.WidthPercent = 200;
                ticket.Content.Add(confItem);

                confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["MACNO"]);
                confItem.Content = "购物卡名称:" + item.cardName;
                confItem.FixedMode = 4;
                confItem.WidthPercent = 200;
                ticket.Content.Add(confItem);

                confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["MACNO"]);
                confItem.Content = "售价:" + item.scRetailPrice;
                confItem.FixedMode = 4;
                confItem.WidthPercent = 200;
                ticket.Content.Add(confItem);

                confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["MACNO"]);
                confItem.Content = "面值:" + item.scRechageValue;
                confItem.FixedMode = 4;
                confItem.WidthPercent = 200;
                ticket.Content.Add(confItem);

                confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["TIME"]);
                // The transaction time uses SysConfig.CurrentDateTimeString appended to a fixed
                // label.
                confItem.Content = "交易时间:" + SysConfig.CurrentDateTimeString;
                confItem.FixedMode = 4;
                confItem.WidthPercent = 200;
                ticket.Content.Add(confItem);

                // The line is shown when salesManId is non-empty, but it prints salesManName.
                if (!string.IsNullOrEmpty(item.salesManId))
                {
                    confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["MACNO"]);
                    confItem.Content = "导购员:" + item.salesManName;
                    confItem.FixedMode = 4;
                    confItem.WidthPercent = 200;
                    ticket.Content.Add(confItem);
                }


                //收银工号姓名
                confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["CASHIER"]);
                confItem.Content = string.Format(dt["CASHIER"].Content,
                    SysConfig.GetInstance().G_LoginStaff.StaffCode, SysConfig.GetInstance().G_LoginStaff.StaffName);
                confItem.FixedMode = 4;
                ticket.Content.Add(confItem);

                //打印小票
                var printTickerNum = (short)Convert.ToInt32(item.printTickerNum);
                // There is no null default here, unlike the times-card methods. If printTickerNum
                // is null, Convert.ToInt32 yields 0 and the loop prints no copy.
                string returnText = null;
                for (var i = 0; i < printTickerNum; i++)
                {
                    returnText = Device.Printer.Printer.GetInstance().DoPrint(myPrinterDoc, ticket,
                        SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType,
                        SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace,
                        SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow, null);
                    if (!string.IsNullOrEmpty(returnText))
                    {
                        DrasaRiaMessageBox.ShowMsg(returnText, "提示");
                    }
                    else if (!Device.Printer.Printer.GetInstance().GetPrintStatus(myPrinterDoc.PrinterSettings.PrinterName))
                    {
                        DrasaRiaMessageBox.ShowMsg("请检查打印机是否开启或无纸张.");
                    }
                    else
                    {
                        Log.SaveLogByBusiness(string.Format("操作人员:{0},单据号:[{1}]打印成功",
                            SysConfig.GetInstance().G_LoginStaff.StaffCode, PrintNo));
                    }
                }

                #endregion
            }

        }
        #endregion

        #region 次卡消费小票打印

        /// <summary>
        /// Prints a times-card consumption receipt. It differs from the purchase receipt in its
        /// rebuilt title, the cashier taken from the item, the optional phone line, the consumed
        /// count, and the remaining count computed as before minus used.
        /// </summary>
        private void doTimescardPrintCKXF(CustItemTimesLedger item)
        {
            var dt = PTemplateManager.GetInstance().dictTimecardTemplate;
            if (dt == null || dt.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("充值单打印模板数据有误，请检查！");
                return;
            }
            using (var myPrinterDoc = new PrintDocument())
            {
                //获取前台打印机名字
                var printname = SysConfig.GetInstance().SysINIData.SalePrinter;
                //未设置打印机名字
                myPrinterDoc.PrinterSettings.PrinterName = string.IsNullOrEmpty(printname)
                    ? myPrinterDoc.DefaultPageSettings.PrinterSettings.PrinterName
                    : printname;
                //is valid
                if (!myPrinterDoc.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }

                myPrinterDoc.PrinterSettings.DefaultPageSettings.Margins.Left = 0;
                myPrinterDoc.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
                myPrinterDoc.PrinterSettings.DefaultPageSettings.Margins.Right = 0;
                myPrinterDoc.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;

                TicketContent confItem;
                var ticket = new Ticket();
                if (ticket == null)
                {
                    return;
                }

                #region 公共

                //标题
                confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["TICKETNAME"]);
                // The title is built first with the optional reprint suffix and then split on '-'
                // below.
                confItem.Content = Reprint ? dt["TICKETNAME"].Content + "-重印单" : dt["TICKETNAME"].Content;
                string titleResult = "";
                string[] titleParts = confItem.Content.Split('-');
                // The single-pass loop keeps the text after the last '-'. A title T becomes
                // "次卡消费-T", and a reprint of T becomes "次卡消费-重印单". A template title that itself
                // contains '-' keeps only its final segment.
                for (int i = titleParts.Length - 1; i <= titleParts.Length - 1; i++)
                {
                    titleResult = titleParts[i];
                }
                confItem.Content = "次卡消费-" + titleResult;
                ticket.Content.Add(confItem);
                //门店名称
                confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["SHOPNAME"]);
                confItem.Content = CommonLablePrint.GetCustomStoreName();
                ticket.Content.Add(confItem);
                //单号
                confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["TICKETNO"]);
                confItem.Content = string.Format(dt["TICKETNO"].Content, item.orderNo);
                confItem.FixedMode = 4;
                ticket.Content.Add(confItem);
                //机号
                confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["MACNO"]);
                confItem.Content = string.Format(dt["MACNO"].Content, item.posId);
                confItem.FixedMode = 4;
                ticket.Content.Add(confItem);
                //收银工号姓名
                confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["CASHIER"]);
                // The cashier here is taken from the ledger item, not from the logged-in staff.
                confItem.Content = string.Format(dt["CASHIER"].Content
                    , item.cashierCode, item.cashierName);
                confItem.FixedMode = 4;
                ticket.Content.Add(confItem);
                //导购员
                if (!string.IsNullOrEmpty(item.salesmanName))
                {
                    confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["TIME"]);
                    confItem.Content = string.Format("导购员:{0}", item.salesmanName);
                    confItem.FixedMode = 4;
                    // Only this salesman line sets IsPrint to 1 explicitly, on top of the TIME
                    // entry's template settings.
                    confItem.IsPrint = 1;
                    ticket.Content.Add(confItem);
                }
                //打印日期
                confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["TIME"]);
                confItem.Content = string.Format(dt["TIME"].Content, Utils.CurrentDateTimeToString);
                confItem.FixedMode = 4;
                ticket.Content.Add(confItem);
                //空格
                confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["CSPLIT"]);
                ticket.Content.Add(confItem);
                #endregion

                #region 充值单

                //姓名
                confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["NAME"]);
                confItem.Content = string.Format(dt["NAME"].Content, item.custName);
                confItem.FixedMode = 4;
                confItem.WidthPercent = 100;
                ticket.Content.Add(confItem);
                //卡号
                confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["CARD"]);
                confItem.Content = string.Format("卡号:{0}", item.custCode);
                confItem.FixedMode = 4;
                confItem.WidthPercent = 100;
                ticket.Content.Add(confItem);
                //手机
                if (!string.IsNullOrEmpty(item.custPhone))
                {
                    // The phone line borrows the NAME entry's formatting and is skipped when
                    // custPhone is empty.
                    confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["NAME"]);
                    confItem.Content = string.Format("手机号:{0}", item.custPhone);
                    confItem.FixedMode = 4;
                    confItem.WidthPercent = 100;
                    ticket.Content.Add(confItem);
                }
                //卡类型
                confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["CARDTYPE"]);
                confItem.Content = string.Format(dt["CARDTYPE"].Content, item.itemTimesName);
                confItem.FixedMode = 4;
                ticket.Content.Add(confItem);
                //消费次数
                confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["BUYAMT"]);
                // BUYAMT is formatted with the used quantity and a null second argument, which
                // renders as empty. The text after the last colon is then kept.
                confItem.Content = string.Format(dt["BUYAMT"].Content, item.useTimesQty, null);
                var result = "";
                string[] contentParts = confItem.Content.Split(':');
                for (int i = contentParts.Length - 1; i <= contentParts.Length - 1; i++)
                {
                    result = contentParts[i];
                }
                // The text is cut at the first '(' if one is present. For example, "A:5(B)"
                // becomes "5", and text without '(' is kept whole.
                result = result.Split('(')[0];
                confItem.Content ="消费次数:"+ result;
                confItem.FixedMode = 4;
                ticket.Content.Add(confItem);
                //累计剩余消费次数
                confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["TOTALTIMES"]);
                // The remaining count is computed through GetInt on both quantities. For example,
                // 10 before and 2 used format 8 into TOTALTIMES.
                confItem.Content = string.Format(dt["TOTALTIMES"].Content, (item.beforeTimesQty.GetInt() - item.useTimesQty.GetInt()).ToString());
              
                // This is the same limited-or-unlimited test as the purchase receipt. The limited
                // branch keeps the text after the last colon of the formatted remainder.
                if ((item.nolimittimes == null) || (item.nolimittimes != null && !string.IsNullOrEmpty(item.nolimittimes.ToString()) && string.Compare(item.nolimittimes, "0", true) == 0))
                {
                    var remainingText = "";
                    var parts = confItem.Content.Split(':');
                    for (var i = parts.Length - 1; i <= parts.Length - 1; i++)
                    {
                        remainingText = parts[i];
                    }
                    confItem.Content = "剩余次数:" + remainingText;
                }
                else
                {
                    confItem.Content = "剩余次数:" + "无限次";
                }
                confItem.FixedMode = 4;
                ticket.Content.Add(confItem);

                
                // This adds the same repeated blank-line instance as on the purchase receipt,
                // controlled by OpenWBKH and FooterBlankRow.
                if (SysConfig.GetInstance().SysINIData.OpenWBKH == "1")
                {
                    confItem = PrintTpl.GetInstance().ConvertDB2Ticket(dt["NAME"]);
                    confItem.Content = "    \r\n";
                    confItem.IsPrint = 1;
                    confItem.FixedMode = 4;
                    confItem.HeightPercent = 100;
                    var FooterBlankRow = SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow;
                    if (FooterBlankRow > 0)
                    {
                        for (var n = 0; n < FooterBlankRow; n++)
                        {
                            ticket.Content.Add(confItem);
                        }
                    }
                }
                
                //打印小票
                var printTickerNum = (short)Convert.ToInt32(item.printTickerNum==null?"1":item.printTickerNum);
                // The copy count comes from the item with null treated as "1". Each copy shows its
                // own error or writes its own success log entry.
                string returnText = null;
                for (var i = 0; i < printTickerNum; i++)
                {
                    returnText = Device.Printer.Printer.GetInstance().DoPrint(myPrinterDoc, ticket,
                        SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType,
                        SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace,
                        SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow, null);
                    if (!string.IsNullOrEmpty(returnText))
                    {
                        DrasaRiaMessageBox.ShowMsg(returnText, "提示");
                    }
                    else if (!Device.Printer.Printer.GetInstance().GetPrintStatus(myPrinterDoc.PrinterSettings.PrinterName))
                    {
                        DrasaRiaMessageBox.ShowMsg("请检查打印机是否开启或无纸张.");
                    }
                    else
                    {
                        Log.SaveLogByBusiness(string.Format("操作人员:{0},单据号:[{1}]打印成功",
                            SysConfig.GetInstance().G_LoginStaff.StaffCode, PrintNo));
                    }
                }

                #endregion
            }
        }

        #endregion
    }
}
