/*
 * Builds a shift-handover receipt as a list of template-styled lines and prints it on the sales
 * printer. After it loads the templates and the handover header and checks the printer, it appends
 * sections in a fixed order: header, turnover, prepaid, income and expense, totals, payments,
 * counts, one detail section, returns, coupon items and a footer. Each line comes from
 * PrintTpl.ConvertDB2Ticket on a keyed template, and then its text and layout fields are
 * overridden. Settings come from the SysConfig singleton, along with the form's Reprint, StoreId,
 * PrintNo, ReturnAmt and SetHandoverPayInfo members. The payment loop sets a flag that gates the
 * coupon-item section.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Device.Printer;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing.Printing;
using System.Linq;


namespace DrasaRia
{
    /// <summary>
    /// 交接班预打印界面
    /// </summary>
    public partial class FrmCommonPrint : BaseForm
    {
        /// <summary>
        /// Builds and prints the handover receipt for one handover id. The last value in
        /// isSalesDetail picks the detail section: 1 or 2 prints item lines by category, and
        /// anything else, including no value at all, falls through to the one-level or plain
        /// category totals, depending on settings.
        /// </summary>
        private void doHandoverPrint(string strHandoverId, params int[] isSalesDetail)
        {
            // Every section below reads this dictionary by fixed keys. A template set missing any
            // of those keys throws KeyNotFoundException partway through, so this check only covers
            // an absent or empty set.
            Dictionary<string, PrintTemplateMaster> dictHandoverTemplate = PTemplateManager.GetInstance().dictHandoverTemplate;//小票
            if (dictHandoverTemplate == null || dictHandoverTemplate.Count == 0)
            {
                // The message is shown and the method returns before the handover record is loaded
                // or a printer is chosen, so nothing reaches the printer and no later section
                // runs.
                DrasaRiaMessageBox.ShowMsg("交接班打印模板数据有误，请检查！");
                return;
            }

            // A missing handover record ends the method without a message, and nothing has been
            // printed yet.
            HandoverHMaster objHandoverM = HandoverHBLL.GetInstance().GetModel(strHandoverId);
            if (objHandoverM == null)
            {
                return;
            }

            // The using block disposes the PrintDocument on every exit, including the early return
            // for an invalid printer. Every copy is printed inside the block, because DoPrint
            // receives this same document at the end.
            using (PrintDocument printDoc = new PrintDocument())
            {
                // SalePrinter is read from the INI data held by SysConfig. The chosen name stays
                // on printDoc and is used again by the printer status check after each copy.
                string printerName = SysConfig.GetInstance().SysINIData.SalePrinter;
                // An empty SalePrinter setting falls back to the system default printer, so
                // IsValid below tests whichever printer was actually chosen.
                printDoc.PrinterSettings.PrinterName = string.IsNullOrEmpty(printerName) ? printDoc.DefaultPageSettings.PrinterSettings.PrinterName : printerName;

                //判断打印机是否可用
                if (!printDoc.PrinterSettings.IsValid)
                {
                    // Returning here means no ticket content is built. The handover record loaded
                    // above is not used.
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
                // Margins are zeroed on the printer's default page settings before any content is
                // built, so the column width percentages below span the full paper width.
                printDoc.PrinterSettings.DefaultPageSettings.Margins.Left = 0;
                printDoc.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
                printDoc.PrinterSettings.DefaultPageSettings.Margins.Right = 0;
                printDoc.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;

                //是否打印原价
                bool isPrintOldPrice = SysConfig.GetInstance().G_PrintSettingConfig.IsPrintSrcPrice;

                // This one variable is reassigned from ConvertDB2Ticket for every line. Each block
                // sets its fields and appends it to printTicket.Content, so the order of the
                // blocks below is the order of the entries in that list, and moving a block moves
                // its line on the receipt.
                TicketContent printContent;//用于打印具体内容
                // printTicket collects every line built below. It is handed unchanged to DoPrint
                // once for each copy at the end.
                Ticket printTicket = new Ticket();//用于打印的容器
                if (printTicket == null)
                {
                    return;
                }
                // Builds a .NET numeric format such as "N2" from the configured number of
                // decimals. With 2, the value 1234.5 prints as "1,234.50" with group separators.
                string moneyFormat = string.Format("N{0}", SysConfig.GetInstance().G_PrintSettingConfig.PrintAmountFormat);
                //**********小票标题**********
                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TICKETNAME"]);
                // In reprint mode the title gets a suffix, while the template text itself stays
                // unchanged.
                printContent.Content = Reprint ? dictHandoverTemplate["TICKETNAME"].Content + "-重印单" : dictHandoverTemplate["TICKETNAME"].Content;
                // The title is the first entry added, so it heads the receipt.
                printTicket.Content.Add(printContent);
                //横线分隔符
                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["HSPLIT1"]);
                printTicket.Content.Add(printContent);
                //店铺名称
                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["CASHIER"]);
                printContent.Content = CommonLablePrint.GetCustomStoreName();
                // Header and summary lines in this method mostly use FixedMode 4, item table cells
                // use 1, and payment-method rows use 0.
                printContent.FixedMode = 4;
                printTicket.Content.Add(printContent);
                //机号
                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["MACNO"]);
                // The MACNO, CASHIER, STARTTIME and ENDTIME template contents are format strings.
                // CASHIER takes {0} for the staff code and {1} for the name, and a template with
                // more placeholders than arguments throws FormatException.
                printContent.Content = string.Format(dictHandoverTemplate["MACNO"].Content, objHandoverM.POSId);
                printContent.FixedMode = 4;
                printTicket.Content.Add(printContent);
                //收银员
                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["CASHIER"]);
                printContent.Content = string.Format(dictHandoverTemplate["CASHIER"].Content, objHandoverM.StaffCode, objHandoverM.StaffName);
                printContent.FixedMode = 4;
                printTicket.Content.Add(printContent);
                //开始时间
                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["STARTTIME"]);
                // StartTime is passed to string.Format as an object, so a plain {0} in the
                // template shows the value's default string form under the current culture.
                printContent.Content = string.Format(dictHandoverTemplate["STARTTIME"].Content, objHandoverM.StartTime);
                printContent.FixedMode = 4;
                printTicket.Content.Add(printContent);
                //结束时段
                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["ENDTIME"]);
                // EndTime goes through the ENDTIME format string. The next block uses the same
                // template again but replaces its text completely.
                printContent.Content = string.Format(dictHandoverTemplate["ENDTIME"].Content, objHandoverM.EndTime);
                printContent.FixedMode = 4;
                printTicket.Content.Add(printContent);

                //打印时间
                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["ENDTIME"]);
                printContent.Content = string.Format("打印时间:{0}", Utils.CurrentDateTimeToString);
                printContent.FixedMode = 4;
                printTicket.Content.Add(printContent);
                //横线分隔符
                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["HSPLIT2"]);
                printTicket.Content.Add(printContent);
                //备注
                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["HSPLIT4REMARK"]);
                printContent.Content = "营业额";
                printTicket.Content.Add(printContent);
                //销售金额
                if (objHandoverM.TTLSalesAmt != 0)
                {
                    // SALEAMTTITLE is added without overriding Content, so its label comes from
                    // the template itself. Later blocks that reuse this template replace the title
                    // text.
                    printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["SALEAMTTITLE"]);
                    printTicket.Content.Add(printContent);
                    printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["SALEAMT"]);
                    // When BaseHiddenAmount is "1", every amount in this method prints as "***"
                    // unless a specific Hand*Show flag further down makes an exception for that
                    // line.
                    if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                    {
                        // Hiding replaces only the value text with ***. The title line above still
                        // prints, so the reader can see which amounts exist but not how large they
                        // are.
                        printContent.Content = "***";
                    }
                    else
                    {
                        // ToString(moneyFormat) uses the current culture, so the group and decimal
                        // separators follow the machine's regional settings. With N2, 1234.5
                        // prints as 1,234.50 under an English culture.
                        printContent.Content = objHandoverM.TTLSalesAmt.ToString(moneyFormat);
                    }
                    printContent.FixedMode = 4;
                    // With DetailPrintLoction "1", the amount lines switch to TextAlign 1. This is
                    // applied line by line, so a new amount line needs the same check to stay
                    // aligned with the rest.
                    if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction == "1")
                    {
                        printContent.TextAlign = 1;
                    }
                    printTicket.Content.Add(printContent);

                }
                //销售取消
                if (objHandoverM.TTLVoidAmt != 0)
                {
                    // The void block follows the sales block: the template title as it is, then
                    // the hidden or formatted amount, then the same alignment switch.
                    printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["CANCELAMTTITLE"]);
                    printTicket.Content.Add(printContent);
                    printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["CANCELAMT"]);
                    if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                    {
                        printContent.Content = "***";
                    }
                    else
                    {
                        printContent.Content = objHandoverM.TTLVoidAmt.ToString(moneyFormat);
                    }


                    printContent.FixedMode = 4;
                    if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction == "1")
                    {
                        printContent.TextAlign = 1;
                    }


                    printTicket.Content.Add(printContent);
                }
                //销售退货
                if (objHandoverM.TTLReturntAmt != 0)
                {
                    // TTLReturntAmt is printed as stored. No sign change is applied here, so the
                    // receipt shows whatever sign the handover record holds.
                    printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["RETAMTTITLE"]);
                    printTicket.Content.Add(printContent);
                    printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["RETAMT"]);
                    if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                    {
                        printContent.Content = "***";
                    }
                    else
                    {
                        printContent.Content = objHandoverM.TTLReturntAmt.ToString(moneyFormat);
                    }


                    printContent.FixedMode = 4;
                    if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction == "1")
                    {
                        printContent.TextAlign = 1;
                    }


                    printTicket.Content.Add(printContent);
                }
                //次卡消费
                if (objHandoverM.TTLTimesConsumeAmt != 0)
                {
                    // The title text is overridden, so whatever label the TIMESCARDTITLE template
                    // holds is replaced by the times-card consumption label.
                    printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TIMESCARDTITLE"]);
                    printContent.Content = "次卡消费:";
                    printTicket.Content.Add(printContent);
                    printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TIMESCARDAMT"]);
                    if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                    {
                        printContent.Content = "***";
                    }
                    else
                    {
                        printContent.Content = objHandoverM.TTLTimesConsumeAmt.ToString(moneyFormat);
                    }


                    printContent.FixedMode = 4;
                    if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction == "1")
                    {
                        printContent.TextAlign = 1;
                    }


                    printTicket.Content.Add(printContent);
                }

                //订单单
                if (DataParse.GetDecimal(objHandoverM.ttlOrderAmt) != 0)
                {
                    printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TIMESCARDTITLE"]);
                    printContent.Content = "订单金额:";
                    printTicket.Content.Add(printContent);
                    printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TIMESCARDAMT"]);
                    if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                    {
                        printContent.Content = "***";
                    }
                    else
                    {
                        printContent.Content = DataParse.GetDecimal(objHandoverM.ttlOrderAmt).ToString(moneyFormat);
                    }


                    printContent.FixedMode = 4;
                    if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction == "1")
                    {
                        printContent.TextAlign = 1;
                    }


                    printTicket.Content.Add(printContent);
                }

                //营业额
                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TOTALAMTTITLE"]);
                printContent.Content = "合计:";
                printTicket.Content.Add(printContent);
                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TOTALAMT"]);
                if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                {
                    printContent.Content = "***";
                }
                else
                {
                    // The total line shows TTLTurnoverAmt as stored. It is not summed from the
                    // lines above, so it can differ from them if the record is inconsistent.
                    printContent.Content = objHandoverM.TTLTurnoverAmt.ToString(moneyFormat);
                }


                printContent.FixedMode = 4;
                if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction == "1")
                {
                    printContent.TextAlign = 1;
                }


                printTicket.Content.Add(printContent);
                //预付款
                if (objHandoverM.TTLAdvanceAmt > 0)
                {
                    // HSPLIT2 opens the section with the same separator used under the receipt
                    // header. The heading that follows reuses HSPLIT4REMARK with new text.
                    printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["HSPLIT2"]);
                    printTicket.Content.Add(printContent);
                    printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["HSPLIT4REMARK"]);
                    printContent.Content = "预付款";
                    printTicket.Content.Add(printContent);
                    // Within the section each component is tested on its own, so only non-zero
                    // components are listed before the subtotal. An all-zero set of components
                    // leaves just the heading and the subtotal.
                    if (objHandoverM.TTLRechargeAmt != 0)
                    {
                        printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["RECHAGEAMTTITLE"]);
                        printTicket.Content.Add(printContent);
                        printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["RECHAGEAMT"]);
                        if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                        {
                            printContent.Content = "***";
                        }
                        else
                        {
                            // The recharge amount uses moneyFormat. Under hidden amounts it prints
                            // ***, with no per-line exception flag.
                            printContent.Content = objHandoverM.TTLRechargeAmt.ToString(moneyFormat);
                        }


                        printContent.FixedMode = 4;
                        if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction == "1")
                        {
                            printContent.TextAlign = 1;
                        }


                        printTicket.Content.Add(printContent);
                    }
                    if (objHandoverM.TTLTimesAmt != 0)
                    {
                        // Times-card purchases reuse the TIMESCARDTITLE and TIMESCARDAMT templates
                        // with an overridden label. The same pair also serves times-card
                        // consumption, order amount and deposit lines.
                        printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TIMESCARDTITLE"]);
                        printContent.Content = "次卡购买:";
                        printTicket.Content.Add(printContent);
                        printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TIMESCARDAMT"]);
                        if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                        {
                            printContent.Content = "***";
                        }
                        else
                        {
                            printContent.Content = objHandoverM.TTLTimesAmt.ToString(moneyFormat);
                        }


                        printContent.FixedMode = 4;
                        if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction == "1")
                        {
                            printContent.TextAlign = 1;
                        }


                        printTicket.Content.Add(printContent);
                    }


                    if (objHandoverM.ttlYdjAmt != 0)
                    {
                        // The deposit line is the third component in this section and also
                        // overrides the label of the template it borrows.
                        printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TIMESCARDTITLE"]);
                        printContent.Content = "预定金:";
                        printTicket.Content.Add(printContent);
                        printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TIMESCARDAMT"]);
                        if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                        {
                            printContent.Content = "***";
                        }
                        else
                        {
                            printContent.Content = objHandoverM.ttlYdjAmt.ToString(moneyFormat);
                        }


                        printContent.FixedMode = 4;
                        if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction == "1")
                        {
                            printContent.TextAlign = 1;
                        }


                        printTicket.Content.Add(printContent);
                    }
                    // The section subtotal always prints once the section is entered, even if no
                    // component line above was non-zero.
                    printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TOTALAMTTITLE"]);
                    printContent.Content = "合计:";
                    printTicket.Content.Add(printContent);
                    printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TOTALAMT"]);
                    if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                    {
                        printContent.Content = "***";
                    }
                    else
                    {
                        // The subtotal for this section is TTLAdvanceAmt, not a sum of recharge,
                        // times-card and deposit.
                        printContent.Content = objHandoverM.TTLAdvanceAmt.ToString(moneyFormat);
                    }


                    printContent.FixedMode = 4;
                    if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction == "1")
                    {
                        printContent.TextAlign = 1;
                    }


                    printTicket.Content.Add(printContent);
                    // The free amount is printed after the prepaid subtotal and is not part of it.
                    if (objHandoverM.TTLFreeAmt != 0)
                    {
                        // FREEAMTTITLE is added with its template label unchanged, like the other
                        // title templates whose Content is not overridden.
                        printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["FREEAMTTITLE"]);
                        printTicket.Content.Add(printContent);
                        printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["FREEAMT"]);
                        if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                        {
                            printContent.Content = "***";
                        }
                        else
                        {
                            printContent.Content = objHandoverM.TTLFreeAmt.ToString(moneyFormat);
                        }


                        printContent.FixedMode = 4;
                        if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction == "1")
                        {
                            printContent.TextAlign = 1;
                        }


                        printTicket.Content.Add(printContent);
                    }
                }
                //收支金额
                if (objHandoverM.TtlIncAmt != 0)
                {
                    printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["HSPLIT2"]);
                    printTicket.Content.Add(printContent);
                    printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["HSPLIT4REMARK"]);
                    printContent.Content = "收支金额";
                    printTicket.Content.Add(printContent);
                    if (objHandoverM.TtlIncAmt != 0)
                    {
                        printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["RECHAGEAMTTITLE"]);
                        // The component title repeats the section heading text and replaces the
                        // label of the borrowed recharge template.
                        printContent.Content = "收支金额";
                        printTicket.Content.Add(printContent);
                        printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["RECHAGEAMT"]);
                        if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                        {
                            printContent.Content = "***";
                        }
                        else
                        {
                            printContent.Content = objHandoverM.TtlIncAmt.ToString(moneyFormat);
                        }


                        printContent.FixedMode = 4;
                        if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction == "1")
                        {
                            printContent.TextAlign = 1;
                        }


                        printTicket.Content.Add(printContent);
                    }
                    printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TOTALAMTTITLE"]);
                    printContent.Content = "合计:";
                    printTicket.Content.Add(printContent);
                    printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TOTALAMT"]);
                    if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                    {
                        printContent.Content = "***";
                    }
                    else
                    {
                        printContent.Content = objHandoverM.TtlIncAmt.ToString(moneyFormat);
                    }


                    printContent.FixedMode = 4;
                    if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction == "1")
                    {
                        printContent.TextAlign = 1;
                    }



                    printTicket.Content.Add(printContent);
                }

                //总金额
                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["HSPLIT2"]);
                printTicket.Content.Add(printContent);
                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["HSPLIT4REMARK"]);
                printContent.Content = "总金额";
                printTicket.Content.Add(printContent);
                //备用金
                if (objHandoverM.PettyCash != 0)
                {
                    // PettyCash is tested before anything is added, so a zero petty cash amount
                    // leaves out both the title and the value line.
                    printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["PETTYTITLE"]);
                    printTicket.Content.Add(printContent);
                    printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["PETTY"]);
                    // Petty cash stays visible under hidden amounts when HandBYJShow is set. Every
                    // other line here needs its own flag.
                    if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1" && !SysConfig.GetInstance().HandBYJShow)
                    {
                        printContent.Content = "***";
                    }
                    else
                    {
                        printContent.Content = objHandoverM.PettyCash.ToString(moneyFormat);
                    }
                    printContent.FixedMode = 4;
                    if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction == "1")
                    {
                        printContent.TextAlign = 1;
                    }


                    printTicket.Content.Add(printContent);
                }
                // Turnover here prints the same TTLTurnoverAmt as the turnover section's own
                // total.
                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TOTALAMTTITLE"]);
                printContent.Content = "营业额:";
                printTicket.Content.Add(printContent);
                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TOTALAMT"]);
                if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                {
                    printContent.Content = "***";
                }
                else
                {
                    printContent.Content = objHandoverM.TTLTurnoverAmt.ToString(moneyFormat);
                }


                printContent.FixedMode = 4;
                if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction == "1")
                {
                    printContent.TextAlign = 1;
                }


                printTicket.Content.Add(printContent);
                // Advance prints here even when it is zero or negative, unlike the prepaid section
                // above, which needs a positive TTLAdvanceAmt.
                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TOTALAMTTITLE"]);
                printContent.Content = "预付款:";
                printTicket.Content.Add(printContent);
                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TOTALAMT"]);
                if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                {
                    printContent.Content = "***";
                }
                else
                {
                    printContent.Content = objHandoverM.TTLAdvanceAmt.ToString(moneyFormat);
                }


                printContent.FixedMode = 4;
                if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction == "1")
                {
                    printContent.TextAlign = 1;
                }


                printTicket.Content.Add(printContent);
                // Income is also unconditional here, so a zero TtlIncAmt still prints a zero line,
                // even though its own section was skipped.
                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TOTALAMTTITLE"]);
                printContent.Content = "收支金额:";
                printTicket.Content.Add(printContent);
                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TOTALAMT"]);
                if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                {
                    printContent.Content = "***";
                }
                else
                {
                    printContent.Content = objHandoverM.TtlIncAmt.ToString(moneyFormat);
                }


                printContent.FixedMode = 4;
                if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction == "1")
                {
                    printContent.TextAlign = 1;
                }


                printTicket.Content.Add(printContent);
                //购买产品
                if (objHandoverM.custProAmt != 0)
                {

                    // custProAmt is tested directly against zero but converted with
                    // DataParse.GetDecimal for formatting. The card fee and prepaid-card lines
                    // below follow the same pattern.
                    printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TOTALAMTTITLE"]);
                    printContent.Content = "购买产品:";
                    printTicket.Content.Add(printContent);
                    printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TOTALAMT"]);
                    if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                    {
                        printContent.Content = "***";
                    }
                    else
                    {
                        printContent.Content = DataParse.GetDecimal(objHandoverM.custProAmt).ToString(moneyFormat);
                    }


                    printContent.FixedMode = 4;
                    if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction == "1")
                    {
                        printContent.TextAlign = 1;
                    }


                    printTicket.Content.Add(printContent);
                }
                //工本费
                if (objHandoverM.ttlCustCardFeeAmt != 0)
                {
                    // Each extra line in this part uses TOTALAMTTITLE and TOTALAMT with a replaced
                    // label, so all of them share the layout of the turnover total.
                    printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TOTALAMTTITLE"]);
                    printContent.Content = "工本费:";
                    printTicket.Content.Add(printContent);
                    printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TOTALAMT"]);
                    if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                    {
                        printContent.Content = "***";
                    }
                    else
                    {
                        printContent.Content = DataParse.GetDecimal(objHandoverM.ttlCustCardFeeAmt).ToString(moneyFormat);
                    }


                    printContent.FixedMode = 4;
                    if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction == "1")
                    {
                        printContent.TextAlign = 1;
                    }


                    printTicket.Content.Add(printContent);
                }
                //购买预付卡
                if (objHandoverM.ttlPrecardAmt != 0)
                {
                    // The prepaid-card purchase line is the last conditional line before the
                    // TTLAmt total that closes this section.
                    printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TOTALAMTTITLE"]);
                    printContent.Content = "购买预付卡:";
                    printTicket.Content.Add(printContent);
                    printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TOTALAMT"]);
                    if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                    {
                        printContent.Content = "***";
                    }
                    else
                    {
                        printContent.Content = DataParse.GetDecimal(objHandoverM.ttlPrecardAmt).ToString(moneyFormat);
                    }


                    printContent.FixedMode = 4;
                    if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction == "1")
                    {
                        printContent.TextAlign = 1;
                    }


                    printTicket.Content.Add(printContent);
                }

                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["SALEAMTTITLE"]);
                printContent.Content = "合计:";
                printTicket.Content.Add(printContent);
                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["SALEAMT"]);
                if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                {
                    printContent.Content = "***";
                }
                else
                {
                    // This total is TTLAmt as stored. It is not recomputed from the lines listed
                    // above it.
                    printContent.Content = objHandoverM.TTLAmt.ToString(moneyFormat);
                }


                printContent.FixedMode = 4;
                if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction == "1")
                {
                    printContent.TextAlign = 1;
                }


                printTicket.Content.Add(printContent);

                // Expected cash shows TTLCash as stored in the handover record. It is not computed
                // from the cash payment rows listed further down.
                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["SALEAMTTITLE"]);
                printContent.Content = "应有现金:";
                printTicket.Content.Add(printContent);
                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["SALEAMT"]);
                // Under hidden amounts, expected cash is shown only when HandYYXJShow is set. The
                // same flag controls the cash line in the payment list below.
                if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                {
                    if (SysConfig.GetInstance().HandYYXJShow)
                    {
                        // This branch shows the real cash figure even though BaseHiddenAmount is
                        // 1, because HandYYXJShow is set.
                        printContent.Content = objHandoverM.TTLCash.ToString(moneyFormat);
                    }
                    else
                    {
                        printContent.Content = "***";
                    }
                }
                else
                {
                    printContent.Content = objHandoverM.TTLCash.ToString(moneyFormat);
                }


                printContent.FixedMode = 4;
                if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction == "1")
                {
                    printContent.TextAlign = 1;
                }


                printTicket.Content.Add(printContent);

                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["SALEAMTTITLE"]);
                printContent.Content = "营业实收:";
                printTicket.Content.Add(printContent);
                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["SALEAMT"]);
                // HandYYSSShow exempts only the business-received line from hiding.
                if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                {
                    if (SysConfig.GetInstance().HandYYSSShow)
                    {
                        // ttlBusinessIn is formatted with moneyFormat like the other amounts. Only
                        // its visibility under hidden amounts differs.
                        printContent.Content = objHandoverM.ttlBusinessIn.ToString(moneyFormat);
                    }
                    else
                    {
                        printContent.Content = "***";
                    }
                }
                else
                {
                    printContent.Content = objHandoverM.ttlBusinessIn.ToString(moneyFormat);
                }


                printContent.FixedMode = 4;
                if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction == "1")
                {
                    printContent.TextAlign = 1;
                }
                printTicket.Content.Add(printContent);
                #region 代金券金额2016-08-01增加
                // The coupon-received line needs the HandCouponActAmt setting to equal "1" and the
                // amount to be non-zero.
                if (!string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.HandCouponActAmt) && SysConfig.GetInstance().SysINIData.HandCouponActAmt == "1")
                {
                    // Even with the setting on, a zero payCouponActAmt adds neither the title nor
                    // the value.
                    if (objHandoverM.payCouponActAmt != 0)
                    {
                        printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TOTALAMTTITLE"]);
                        printContent.Content = "代金券实收:";
                        printTicket.Content.Add(printContent);
                        printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TOTALAMT"]);
                        if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                        {
                            printContent.Content = "***";
                        }
                        else
                        {
                            // The coupon amount goes through DataParse.GetDecimal before
                            // formatting, unlike the plain TTL fields.
                            printContent.Content = DataParse.GetDecimal(objHandoverM.payCouponActAmt).ToString(moneyFormat);
                        }
                        printContent.FixedMode = 4;
                        if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction == "1")
                        {
                            printContent.TextAlign = 1;
                        }
                        printTicket.Content.Add(printContent);

                    }
                }
                #endregion
                // The refund total follows only when custReturnAmt is non-zero. It sits after the
                // coupon block but outside the coupon setting check, so the setting does not
                // affect it.
                if (objHandoverM.custReturnAmt != 0)
                {
                    //退款金额
                    printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TOTALAMTTITLE"]);
                    printContent.Content = "退款总金额:";
                    printTicket.Content.Add(printContent);
                    printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TOTALAMT"]);
                    if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                    {
                        printContent.Content = "***";
                    }
                    else
                    {
                        printContent.Content = DataParse.GetDecimal(objHandoverM.custReturnAmt).ToString(moneyFormat);
                    }


                    printContent.FixedMode = 4;
                    if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction == "1")
                    {
                        printContent.TextAlign = 1;
                    }


                    printTicket.Content.Add(printContent);

                }
                // The inner check repeats the outer one and always passes.
                if (objHandoverM.TtlHkAmt != 0)
                {
                    // The repayment block starts with its own HSPLIT2 separator and uses the
                    // recharge templates for layout under a new label.
                    printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["HSPLIT2"]);
                    printTicket.Content.Add(printContent);
                    if (objHandoverM.TtlHkAmt != 0)
                    {
                        printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["RECHAGEAMTTITLE"]);
                        printContent.Content = "还款金额:";
                        printTicket.Content.Add(printContent);
                        printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["RECHAGEAMT"]);
                        if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                        {
                            printContent.Content = "***";
                        }
                        else
                        {
                            printContent.Content = objHandoverM.TtlHkAmt.ToString(moneyFormat);
                        }


                        printContent.FixedMode = 4;
                        if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction == "1")
                        {
                            printContent.TextAlign = 1;
                        }


                        printTicket.Content.Add(printContent);
                    }
                }
                //横线分隔符
                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["HSPLIT3"]);
                printTicket.Content.Add(printContent);
                //备注支付方式
                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["HSPLIT3REMARK"]);
                printTicket.Content.Add(printContent);
                //查询支付方式
                bool isHave = false;
                DataSet dsPay = HandoverDetailBLL.GetInstance().GetHandoverDetailById(strHandoverId);
                // Tables[0] throws if the DataSet has no tables. A null DataSet skips the payment
                // list and every section after it, so the receipt prints nothing at all.
                if (dsPay != null && dsPay.Tables[0] != null)
                {
                    // Each row is expected to have PayCode, PayName and PayAmt columns. If a
                    // column is missing, the DataRow indexer throws an ArgumentException.
                    DataTable dtPay = dsPay.Tables[0];
                    string strPayName = string.Empty;
                    string strPayCode = string.Empty;
                    decimal decPayAmt = 0.0M;//支付金额
                    // The loop condition tests dtPay for null on each pass, so a null table ends
                    // the loop at once and only the separator after it is added.
                    for (int i = 0; dtPay != null && i < dtPay.Rows.Count; i++)
                    {
                        //重新置0，修复BUG
                        DataRow dr = dtPay.Rows[i];
                        // The values are reset for each row, so a DBNull column gives empty or
                        // zero instead of carrying over the previous row's value.
                        strPayName = string.Empty; strPayCode = string.Empty; decPayAmt = 0.00M;
                        if (dr["PayCode"] != DBNull.Value)
                        {
                            strPayCode = dr["PayCode"].ToString();
                        }
                        if (dr["PayName"] != DBNull.Value)
                        {
                            strPayName = dr["PayName"].ToString();
                        }
                        if (dr["PayAmt"] != DBNull.Value)
                        {
                            // ConvertData.GetDecimalValue turns the PayAmt cell into the decimal
                            // used for the zero test and for formatting.
                            decPayAmt = ConvertData.GetDecimalValue(dr["PayAmt"]);
                        }
                        // string.Equals is ordinal and case-sensitive, so only the exact code DJQ
                        // sets the flag. strPayCode is never null here, because it was reset to
                        // empty for this row.
                        if (strPayCode.Equals("DJQ"))
                        {
                            isHave = true;
                        }
                        // Rows with zero amount are skipped, but they have already set isHave
                        // above.
                        if (decPayAmt != 0)//付款金额不为0才打印
                        {
                            // With PayDetailPrintRB "1", only the cash row is listed: code "RB" or
                            // name "现金". Every other payment method is left out.
                            if (SysConfig.GetInstance().SysINIData.PayDetailPrintRB == "1")
                            {
                                // A row counts as cash when its code is RB or its name is 现金. Rows
                                // that match neither are left out completely, with no name line
                                // and no amount line.
                                if (strPayCode == "RB" || strPayName == "现金")
                                {
                                    printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["PAYNAME"]);
                                    // The name line is the payment name followed by a colon. Both
                                    // the name and the amount use FixedMode 0, unlike the summary
                                    // lines above.
                                    printContent.Content = string.Format("{0}:", strPayName);
                                    printContent.FixedMode = 0;
                                    printTicket.Content.Add(printContent);
                                    printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["PAYAMT"]);
                                    if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                                    {
                                        // In cash-only mode the cash amount still follows
                                        // HandYYXJShow under hidden amounts, the same flag that
                                        // controls the expected-cash line.
                                        if (SysConfig.GetInstance().HandYYXJShow)
                                        {
                                            printContent.Content = string.Format("{0}", decPayAmt.ToString(moneyFormat));
                                        }
                                        else
                                        {
                                            printContent.Content = "***";
                                        }
                                    }
                                    else
                                    {
                                        printContent.Content = string.Format("{0}", decPayAmt.ToString(moneyFormat));
                                    }


                                    printContent.FixedMode = 0;
                                    if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction == "1")
                                    {
                                        printContent.TextAlign = 1;
                                    }


                                    printTicket.Content.Add(printContent);
                                }
                            }
                            else
                            {
                                // Without cash-only mode, every row with a non-zero amount gets a
                                // name line and an amount line, in the order the query returned
                                // the rows.
                                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["PAYNAME"]);
                                printContent.Content = string.Format("{0}:", strPayName);
                                printContent.FixedMode = 0;
                                printTicket.Content.Add(printContent);
                                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["PAYAMT"]);
                                // Under hidden amounts, the cash row follows HandYYXJShow, and
                                // every other payment method follows HandFXJShow.
                                if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                                {
                                    if (strPayCode == "RB" || strPayName == "现金")
                                    {
                                        if (SysConfig.GetInstance().HandYYXJShow)
                                        {
                                            printContent.Content = string.Format("{0}", decPayAmt.ToString(moneyFormat));
                                        }
                                        else
                                        {
                                            printContent.Content = "***";
                                        }
                                    }
                                    else if (SysConfig.GetInstance().HandFXJShow)
                                    {
                                        // HandFXJShow applies to every non-cash method together.
                                        // It cannot show one method while hiding another.
                                        printContent.Content = string.Format("{0}", decPayAmt.ToString(moneyFormat));
                                    }
                                    else
                                    {
                                        printContent.Content = "***";
                                    }
                                }
                                else
                                {
                                    printContent.Content = string.Format("{0}", decPayAmt.ToString(moneyFormat));
                                }


                                printContent.FixedMode = 0;
                                if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction == "1")
                                {
                                    printContent.TextAlign = 1;
                                }


                                printTicket.Content.Add(printContent);
                            }
                        }
                    }
                    //横线分隔符
                    printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["HSPLIT4"]);
                    printTicket.Content.Add(printContent);

                    // inputAmt is read from SysConfig, not from the handover record, so it
                    // reflects the value currently held in configuration.
                    if (SysConfig.GetInstance().inputAmt > 0)
                    {
                        printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["SALEAMTTITLE"]);
                        printContent.Content = "盲交金额:";
                        printTicket.Content.Add(printContent);
                        printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["SALEAMT"]);
                        if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                        {
                            if (SysConfig.GetInstance().HandMJJEShow)
                            {
                                // With HandMJJEShow set, the blind handover amount is shown under
                                // hidden amounts, independently of the cash and business-received
                                // flags.
                                printContent.Content = SysConfig.GetInstance().inputAmt.ToString(moneyFormat);
                            }
                            else
                            {
                                printContent.Content = "***";
                            }
                        }
                        else
                        {
                            printContent.Content = SysConfig.GetInstance().inputAmt.ToString(moneyFormat);
                        }


                        printContent.FixedMode = 4;
                        if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction == "1")
                        {
                            printContent.TextAlign = 1;
                        }


                        printTicket.Content.Add(printContent);
                        //横线分隔符
                        printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["HSPLIT4"]);
                        printTicket.Content.Add(printContent);
                    }

                    //预付款支付统计
                    if (SysConfig.GetInstance().SysINIData.HandOpenAdvancePayInfo == "1" && objHandoverM.TTLAdvanceAmt > 0)
                    {
                        // Recharge payments are queried by handover id and the form's StoreId.
                        // Times-card items and advance payments are queried by handover id only.
                        // SetHandoverPayInfo combines the three results into the list printed
                        // below.
                        DataSet dsTTLRechargePay = HandoverHBLL.GetInstance().GetTTLRechargePayByHandoverId(strHandoverId, StoreId);
                        DataSet dsTTLTimesPay = HandoverHBLL.GetInstance().GetItemTimesDataByHandoverId(strHandoverId);
                        DataSet dsTTLAdvancePay = SalesPayBLL.GetInstance().GetTTLAdvanceByHandoverId(strHandoverId);
                        List<TableSalesPayDetail> lstTblSalesPayDetail = SetHandoverPayInfo(dsTTLRechargePay, dsTTLTimesPay, dsTTLAdvancePay);
                        // A null or empty list leaves out the heading, the entry lines and the
                        // closing separator together.
                        if (lstTblSalesPayDetail != null && lstTblSalesPayDetail.Count > 0)
                        {
                            printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["HSPLIT4REMARK"]);
                            printContent.Content = "预付款支付统计";
                            printTicket.Content.Add(printContent);
                            for (int i = 0; i < lstTblSalesPayDetail.Count; i++)
                            {

                                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["CASHIER"]);
                                // Each entry prints as name, colon and amount on one
                                // CASHIER-styled line. For example, a payName of Card with payAmt
                                // 50 gives Card:50.00 under N2. Under hidden amounts the amount is
                                // *** with no exception flag.
                                printContent.Content = lstTblSalesPayDetail[i].payName + ":" + (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1" ? "***" : DataParse.GetDecimal(lstTblSalesPayDetail[i].payAmt).ToString(moneyFormat));
                                printContent.FixedMode = 4;
                                printTicket.Content.Add(printContent);
                            }

                            //横线分隔符
                            printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["HSPLIT4"]);
                            printTicket.Content.Add(printContent);
                        }
                    }


                    // The counts below each print only when above zero. None of them is hidden
                    // under BaseHiddenAmount.
                    if (objHandoverM.TTLSalesTicket > 0)
                    {
                        //销售笔数
                        printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["CASHIER"]);
                        // The count uses its default ToString, so a count of 5 prints as the label
                        // followed by 5.
                        printContent.Content = "销售笔数:" + objHandoverM.TTLSalesTicket.ToString();
                        printContent.FixedMode = 4;
                        printTicket.Content.Add(printContent);
                    }
                    // The discount line needs a TtlDiscoutAmt above zero, so zero or negative
                    // values print nothing. The label and the value share one line rather than a
                    // title and value pair.
                    if (objHandoverM.TtlDiscoutAmt > 0)
                    {

                        printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["CASHIER"]);
                        if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                        {
                            printContent.Content = "销售优惠金额:***";
                        }
                        else
                        {
                            // Discount and free amounts are always formatted with "N2" and ignore
                            // the configured number of decimals.
                            printContent.Content = "销售优惠金额:" + objHandoverM.TtlDiscoutAmt.ToString("N2");
                        }


                        //销售优惠金额
                        printContent.FixedMode = 4;
                        if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction == "1")
                        {
                            printContent.TextAlign = 1;
                        }


                        printTicket.Content.Add(printContent);
                    }
                    // The free-item value follows the same rule: above zero only, on one line,
                    // with the label in front.
                    if (objHandoverM.ttlSalesFreeAmt > 0)
                    {

                        printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["CASHIER"]);
                        if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                        {
                            printContent.Content = "销售赠送金额:***";
                        }
                        else
                        {
                            printContent.Content = "销售赠送金额:" + objHandoverM.ttlSalesFreeAmt.ToString("N2");
                        }
                        //销售赠送金额
                        printContent.FixedMode = 4;
                        if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction == "1")
                        {
                            printContent.TextAlign = 1;
                        }
                        printTicket.Content.Add(printContent);
                    }
                    // The void, return and recharge counts each print their own line when above
                    // zero. Each uses the CASHIER template for styling.
                    if (objHandoverM.TTLVoidTicket > 0)
                    {
                        //销售取消笔数
                        printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["CASHIER"]);
                        printContent.Content = "取消笔数:" + objHandoverM.TTLVoidTicket.ToString();
                        printContent.FixedMode = 4;
                        printTicket.Content.Add(printContent);
                    }
                    if (objHandoverM.TTLReturntTicket > 0)
                    {
                        //销售退货笔数
                        printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["CASHIER"]);
                        printContent.Content = "退货笔数:" + objHandoverM.TTLReturntTicket.ToString();
                        printContent.FixedMode = 4;
                        printTicket.Content.Add(printContent);
                    }

                    if (objHandoverM.TTLRechargeTicket > 0)
                    {
                        //预付款充值笔数
                        printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["CASHIER"]);
                        printContent.Content = "充值笔数:" + objHandoverM.TTLRechargeTicket.ToString();
                        printContent.FixedMode = 4;
                        printTicket.Content.Add(printContent);
                    }

                    //收支金额
                    if (objHandoverM.TtlIncTicket > 0)
                    {
                        // TtlIncTicket is tested on its own, so this count can print even when the
                        // income and expense section was skipped because TtlIncAmt was zero.
                        printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["CASHIER"]);
                        printContent.Content = "现金收支笔数:" + objHandoverM.TtlIncTicket.ToString();
                        printContent.FixedMode = 4;
                        printTicket.Content.Add(printContent);
                    }

                    if (objHandoverM.TTLTimesTicket > 0)
                    {
                        //次卡购买笔数
                        printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["CASHIER"]);
                        printContent.Content = "次卡笔数:" + objHandoverM.TTLTimesTicket.ToString();
                        printContent.FixedMode = 4;
                        printTicket.Content.Add(printContent);
                    }

                    if (objHandoverM.TTLTimesConsumeTicket > 0)
                    {
                        //次卡消费笔数
                        printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["CASHIER"]);
                        printContent.Content = "次卡消费笔数:" + objHandoverM.TTLTimesConsumeTicket.ToString();
                        printContent.FixedMode = 4;
                        printTicket.Content.Add(printContent);
                    }

                    if (objHandoverM.ttlYdjTicket > 0)
                    {
                        //预定金笔数
                        printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["CASHIER"]);
                        // The deposit and order counts end the counts block. ttlOrderTicket is
                        // compared directly, while the order amount above went through
                        // DataParse.GetDecimal.
                        printContent.Content = "预定金笔数:" + objHandoverM.ttlYdjTicket.ToString();
                        printContent.FixedMode = 4;
                        printTicket.Content.Add(printContent);
                    }

                    if (objHandoverM.ttlOrderTicket > 0)
                    {
                        //订单笔数
                        printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["CASHIER"]);
                        printContent.Content = "订单笔数:" + objHandoverM.ttlOrderTicket.ToString();
                        printContent.FixedMode = 4;
                        printTicket.Content.Add(printContent);
                    }


                    //横线分隔符
                    printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["HSPLIT4"]);
                    // This separator ends the counts block and is always added, even when no count
                    // line printed.
                    printTicket.Content.Add(printContent);

                    // Only the last element of isSalesDetail is kept. For example, (2, 0) gives 0,
                    // and an empty array gives 0.
                    int printCate = 0;
                    for (int i = 0; i < isSalesDetail.Length; i++)
                    {
                        printCate = isSalesDetail[i];
                    }
                    if (printCate == 1 || printCate == 2)
                    {
                        // The sales detail heading is added before any query runs, so it appears
                        // even if listSalesDetail later comes back null.
                        printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["HSPLIT4REMARK"]);
                        printContent.Content = "销售明细";
                        printTicket.Content.Add(printContent);

                        //****************************
                        //品名 数量 金额
                        List<SalesDetailMaster> listSalesDetail = null;
                        // This repeats the outer check and is always true, so listSalesDetail is
                        // always loaded on this path. The two booleans choose whether price is
                        // included and whether rows with unequal prices are merged.
                        if (printCate == 1 || printCate == 2)//2014-1-21 若为1件以上明细，需同1的查询逻辑
                        {
                            // PriceUnequalMerge matters only when HandDetailAddItemPrice is on.
                            // With prices off, both flags passed are false whatever the merge
                            // setting is. The handover id is bound through the @HandoverId
                            // parameter of the extra filter.
                            if(SysConfig.GetInstance().SysINIData.HandDetailAddItemPrice)
                            {
                                if(SysConfig.GetInstance().SysINIData.PriceUnequalMerge)
                                  listSalesDetail = SalesCommonBLL.GetInstance().GetSalesDetailList(" AND HandoverId=@HandoverId",
                                     new SQLiteParameter[] { new SQLiteParameter("@HandoverId", strHandoverId) },  true, true, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                                    else
                                    listSalesDetail = SalesCommonBLL.GetInstance().GetSalesDetailList(" AND HandoverId=@HandoverId",
                                       new SQLiteParameter[] { new SQLiteParameter("@HandoverId", strHandoverId) }, true,false, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);//不合并
                            }
                            else
                               listSalesDetail = SalesCommonBLL.GetInstance().GetSalesDetailList(" AND HandoverId=@HandoverId",
                                     new SQLiteParameter[] { new SQLiteParameter("@HandoverId", strHandoverId) }, false,false, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);//不合并
                        }
                        // These totals add up across every category printed below and feed the
                        // final total line. Categories skipped by the delete list add nothing.
                        decimal printTotalMoney = 0;
                        decimal printTotalQty = 0;
                        // 当前交接班销售记录的分类
                        List<SalesDetailMaster> lstSalesByCate = SalesCommonBLL.GetInstance().GetSalesDetailListGroupByCate(strHandoverId);
                        // If listSalesDetail is null, the column header and all category blocks
                        // are skipped, but the grand total below still prints a zero quantity and
                        // amount.
                        if (listSalesDetail != null)
                        {
                            if (SysConfig.GetInstance().SysINIData.HandDetailAddItemPrice)
                            {
                                // The first header cell sets IsLineHead 1 and the following cells
                                // set 0. The price layout uses four cells and the plain layout
                                // three.
                                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TICKETNAME"]);
                                printContent.Content = "品名";
                                printContent.FixedMode = 1;
                                printContent.IsLineHead = 1;
                                printContent.IsWrap = 0;
                                printContent.TextAlign = 0;
                                // With prices shown, the header columns are 30/20/25/25 percent.
                                // Without prices they are 50/20/30. The item rows below must use
                                // the same splits, or the columns will not line up.
                                printContent.WidthPercent = 30;
                                printTicket.Content.Add(printContent);

                                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TICKETNAME"]);
                                printContent.Content = "单价";
                                printContent.WidthPercent = 20;
                                printContent.IsLineHead = 0;
                                printContent.IsWrap = 0;
                                printContent.TextAlign = 2;
                                printContent.FixedMode = 1;
                                printTicket.Content.Add(printContent);

                                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TICKETNAME"]);
                                printContent.Content = "数量";
                                printContent.WidthPercent = 25;
                                printContent.IsLineHead = 0;
                                printContent.IsWrap = 0;
                                printContent.TextAlign = 2;
                                printContent.FixedMode = 1;
                                printTicket.Content.Add(printContent);

                                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TICKETNAME"]);
                                printContent.Content = "金额";
                                printContent.IsWrap = 0;
                                printContent.FixedMode = 1;
                                printContent.WidthPercent = 25;
                                printContent.IsLineHead = 0;
                                printContent.TextAlign = 2;
                                printTicket.Content.Add(printContent);
                            }
                            else
                            {
                                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TICKETNAME"]);
                                printContent.Content = "品名";
                                printContent.FixedMode = 1;
                                printContent.IsLineHead = 1;
                                printContent.IsWrap = 0;
                                printContent.TextAlign = 0;
                                printContent.WidthPercent = 50;
                                printTicket.Content.Add(printContent);

                                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TICKETNAME"]);
                                printContent.Content = "数量";
                                printContent.WidthPercent = 20;
                                printContent.IsLineHead = 0;
                                printContent.IsWrap = 0;
                                printContent.TextAlign = 2;
                                printContent.FixedMode = 1;
                                printTicket.Content.Add(printContent);

                                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TICKETNAME"]);
                                printContent.Content = "金额";
                                printContent.IsWrap = 0;
                                printContent.FixedMode = 1;
                                printContent.WidthPercent = 30;
                                printContent.IsLineHead = 0;
                                printContent.TextAlign = 2;
                                printTicket.Content.Add(printContent);
                            }
                            //打印横线分隔符
                            printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["HSPLIT4"]);
                            // One separator sits under the column header. Each category block
                            // after it ends with its own separator.
                            printTicket.Content.Add(printContent);

                            //分类打印
                          
                            string printCateOne = INIFile.GetInstance().IniReadValue("POS", INIType.HandDetailPrintCateOne.ToString());
                            string isPrintTotalInfo = INIFile.GetInstance().IniReadValue("POS", INIType.isPrintCateTotalInfoHO.ToString());
                            // Categories listed in the comma-separated HandOverWhichCodeDelete
                            // setting are skipped completely, so their sales do not count toward
                            // the grand total either.
                            string[] lstOneCode = INIFile.GetInstance().IniReadValue("POS", INIType.HandOverWhichCodeDelete.ToString()).Split(',');
                            decimal tmpCateAmt = 0;
                            foreach (SalesDetailMaster objCate in lstSalesByCate)
                            {
                                tmpCateAmt = 0;

                                    // Contains does an exact, case-sensitive match, and Split does
                                    // not trim. A setting of A, B therefore excludes category A
                                    // and the id " B" with its leading space, but not B.
                                    if (!lstOneCode.Contains(objCate.CategoryId))
                                    {
                                        //打印分类名称
                                      
                                        printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TICKETNAME"]);
                                        // The title defaults to the plain category name. Only the
                                        // HandDetailPrintCateOne branch can add a count.
                                        printContent.Content = string.Format("{0}", objCate.CategoryName);
                                        if (printCateOne == "1")
                                        {
                                            // With HandDetailPrintCateOne "1", the category title
                                            // shows its item row count. For example, 3 rows gives
                                            // "Name(数量:3)", and a count of 0 shows the name only.
                                            var x =listSalesDetail.FindAll(p => p.CategoryId == objCate.CategoryId).ToList().Count;
                                            if (x == 0)
                                            {
                                                printContent.Content = string.Format("{0}", objCate.CategoryName);
                                            }
                                            else
                                            {
                                                // x counts detail rows, not summed quantity. Three
                                                // rows with quantities 1, 2 and 5 still show a count
                                                // of 3.
                                                printContent.Content = string.Format("{0}", objCate.CategoryName)+ "(数量:"
                                                   + x + ")";

                                            }
                                        }
                                        else
                                        {
                                            printContent.Content = string.Format("{0}", objCate.CategoryName);
                                        }
                                        printContent.FixedMode = 1;
                                        printContent.IsLineHead = 1;
                                        printContent.IsWrap = 0;
                                        printContent.TextAlign = 0;
                                        // The category title takes 100 percent of the width, so no
                                        // item cell shares its row.
                                        printContent.WidthPercent = 100;
                                        printTicket.Content.Add(printContent);
                                        //打印每种类型的明细
                                     
                                        foreach (SalesDetailMaster objAdd in listSalesDetail.FindAll(p => p.CategoryId == objCate.CategoryId).ToList())
                                        {
                                            if (SysConfig.GetInstance().SysINIData.HandDetailAddItemPrice)
                                            {
                                                bool isItemName = false;
                                                // Names longer than 5 characters take the full line
                                                // width, and price moves to 50 percent, so the row
                                                // wraps onto a second line.
                                                if (objAdd.ItemName.Length > 5)
                                                {
                                                    isItemName = true;
                                                }
                                                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TICKETNAME"]);
                                                // The leading space indents item names under the
                                                // category title.
                                                printContent.Content = string.Format(" {0}", objAdd.ItemName);
                                                printContent.FixedMode = 1;
                                                printContent.IsLineHead = 1;
                                                printContent.IsWrap = 1;
                                                printContent.TextAlign = 0;
                                                // A 4-character name keeps the 30/20/25/25 layout on
                                                // one row. A 6-character name takes 100 percent, and
                                                // price then takes 50 while quantity and amount take
                                                // 25 each.
                                                printContent.WidthPercent = isItemName ? 100 : 30;
                                                printTicket.Content.Add(printContent);

                                                //单价
                                                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TICKETNAME"]);
                                                if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                                                {
                                                    printContent.Content = "***";
                                                }
                                                else
                                                {
                                                    // ReturnAmt is applied to SalesPrice before display.
                                                    // Under hidden amounts the price is *** like the
                                                    // amount.
                                                    decimal tmpItemPrice = ReturnAmt(objAdd.SalesPrice);
                                                    // The unit price is printed with ToString() and not
                                                    // moneyFormat, so it shows every stored decimal.
                                                    printContent.Content = tmpItemPrice.ToString();
                                                }


                                                printContent.IsWrap = 0;
                                                printContent.FixedMode = 1;
                                                printContent.WidthPercent = isItemName ? 50 : 20;
                                                printContent.IsLineHead = 0;
                                                printContent.TextAlign = 2;
                                                printTicket.Content.Add(printContent);
                                                //数量
                                                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TICKETNAME"]);
                                                // Quantity uses QtyNumber decimals, and when
                                                // IsPrintUnit is set the unit name follows with no
                                                // space. For example, QtyNumber 2, quantity 3 and
                                                // unit kg give 3.00kg.
                                                printContent.Content = objAdd.SalesQty.ToString(string.Format("N{0}", SysConfig.GetInstance().G_BaseParamConfig.QtyNumber))
                                                    + (SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit ? objAdd.UnitName : "");
                                                printContent.WidthPercent = 25;
                                                printContent.IsLineHead = 0;
                                                printContent.IsWrap = 0;
                                                printContent.FixedMode = 1;
                                                printContent.TextAlign = 2;
                                                printTicket.Content.Add(printContent);
                                                //金额
                                                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TICKETNAME"]);
                                                if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                                                {
                                                    printContent.Content = "***";
                                                }
                                                else
                                                {
                                                    decimal tmpItemAmt = ReturnAmt(objAdd.SalesAmt);
                                                    printContent.Content = tmpItemAmt.ToString(moneyFormat);
                                                }


                                                printContent.IsWrap = 0;
                                                printContent.FixedMode = 1;
                                                printContent.WidthPercent = 25;
                                                printContent.IsLineHead = 0;
                                                printContent.TextAlign = 2;
                                                printTicket.Content.Add(printContent);
                                            }
                                            else
                                            {
                                                // Without prices the item row uses 50/20/30 to match
                                                // the three-column header, and names never switch to
                                                // full width whatever their length.
                                                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TICKETNAME"]);
                                                printContent.Content = string.Format(" {0}", objAdd.ItemName);
                                                printContent.FixedMode = 1;
                                                printContent.IsLineHead = 1;
                                                printContent.IsWrap = 0;
                                                printContent.TextAlign = 0;
                                                printContent.WidthPercent = 50;
                                                printTicket.Content.Add(printContent);

                                                //数量
                                                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TICKETNAME"]);
                                                printContent.Content = objAdd.SalesQty.ToString(string.Format("N{0}", SysConfig.GetInstance().G_BaseParamConfig.QtyNumber))
                                                    + (SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit ? objAdd.UnitName : "");
                                                printContent.WidthPercent = 20;
                                                printContent.IsLineHead = 0;
                                                printContent.IsWrap = 0;
                                                printContent.FixedMode = 1;
                                                printContent.TextAlign = 2;
                                                printTicket.Content.Add(printContent);
                                                //金额
                                                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TICKETNAME"]);
                                                if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                                                {
                                                    printContent.Content = "***";
                                                }
                                                else
                                                {
                                                    decimal tmpItemAmt = ReturnAmt(objAdd.SalesAmt);
                                                    printContent.Content = tmpItemAmt.ToString(moneyFormat);
                                                }


                                                printContent.IsWrap = 0;
                                                printContent.FixedMode = 1;
                                                printContent.WidthPercent = 30;
                                                printContent.IsLineHead = 0;
                                                printContent.TextAlign = 2;
                                                printTicket.Content.Add(printContent);
                                            }

                                            // The sums use raw SalesAmt, while the printed amount
                                            // passes through ReturnAmt, so a category total can
                                            // differ from the sum of the lines shown.
                                            tmpCateAmt += objAdd.SalesAmt;
                                            printTotalMoney += objAdd.SalesAmt;
                                            printTotalQty += objAdd.SalesQty;
                                        }
                                    
                                        // The per-category total needs isPrintCateTotalInfoHO set
                                        // to 1. It shows tmpCateAmt, the raw SalesAmt sum of that
                                        // category's rows, hidden as *** under BaseHiddenAmount.
                                        if (isPrintTotalInfo == "1")
                                        {
                                            //打印分类合计
                                            printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["SALEAMTTITLE"]);
                                            printContent.TextAlign = 0;
                                            printContent.Content = "合计:";
                                            printTicket.Content.Add(printContent);

                                            printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["SALEAMT"]);
                                            if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                                            {
                                                printContent.Content = "***";
                                            }
                                            else
                                            {
                                                printContent.Content = tmpCateAmt.ToString(moneyFormat);
                                            }
                                            printContent.FixedMode = 4;
                                            printTicket.Content.Add(printContent);
                                        }

                                        //打印横线分隔符
                                        printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["HSPLIT4"]);
                                        printTicket.Content.Add(printContent);
                                    }
                            }
                        }
                        //打印总合计
                        printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["SALEAMTTITLE"]);
                        printContent.TextAlign = 0;
                        printContent.Content = "总合计:";
                        printTicket.Content.Add(printContent);
                        printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["SALEAMT"]);
                        if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                        {
                            printContent.Content = "***";
                        }
                        else
                        {
                            // The quantity total is formatted with moneyFormat, not QtyNumber, so
                            // it gets the money's decimals.
                            printContent.Content = printTotalQty.ToString(moneyFormat)+"   "+printTotalMoney.ToString(moneyFormat);
                        }
                        printContent.FixedMode = 4;
                        if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction == "1")
                        {
                            printContent.TextAlign = 1;
                        }
                        printTicket.Content.Add(printContent);
                        //横线分隔符
                        printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["HSPLIT4"]);
                        printTicket.Content.Add(printContent);
                    }
                    else if (SysConfig.GetInstance().SysINIData.PrintItemYiJiCateTotal == "1")
                    {

                        // The column header prints before the queries, so it appears even when the
                        // lists below come back empty and no rows follow.
                        printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TICKETNAME"]);
                        printContent.Content = "分类";
                        printContent.FixedMode = 1;
                        printContent.IsLineHead = 1;
                        printContent.IsWrap = 0;
                        printContent.TextAlign = 0;
                        printContent.WidthPercent = 50;
                        printTicket.Content.Add(printContent);

                        printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TICKETNAME"]);
                        printContent.Content = "数量";
                        printContent.WidthPercent = 20;
                        printContent.IsLineHead = 0;
                        printContent.IsWrap = 0;
                        printContent.TextAlign = 2;
                        printContent.FixedMode = 1;
                        printTicket.Content.Add(printContent);

                        printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TICKETNAME"]);
                        printContent.Content = "金额";
                        printContent.IsWrap = 0;
                        printContent.FixedMode = 1;
                        printContent.WidthPercent = 30;
                        printContent.IsLineHead = 0;
                        printContent.TextAlign = 2;
                        printTicket.Content.Add(printContent);

                        //打印横线分隔符
                        printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["HSPLIT4"]);
                        printTicket.Content.Add(printContent);

                        // Here listSalesDetail only has to be non-empty for the summary to print.
                        // The figures come from the grouped lstSalesByCate rows.
                        List<SalesDetailMaster> listSalesDetail = SalesCommonBLL.GetInstance().GetSalesDetailList(" AND HandoverId=@HandoverId",
                                    new SQLiteParameter[] { new SQLiteParameter("@HandoverId", strHandoverId) }, false, false, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);

                        List<SalesDetailMaster> lstSalesByCate = SalesCommonBLL.GetInstance().GetSalesDetailListGroupByCate(strHandoverId);
                        if (lstSalesByCate != null && lstSalesByCate.Count > 0 && listSalesDetail != null
                            && listSalesDetail.Count > 0)
                        {
                            // lstOneCate keeps one entry per first-level code, in the order the
                            // codes are first met, each with its summed quantity and amount.
                            List<OneCatePrint> lstOneCate = new List<OneCatePrint>();
                            //按一级分类汇总
                            for (int n = 0; n < lstSalesByCate.Count; n++)
                            {
                                string strCatecode = CategoryBLL.getInstance().GetLocalCateCode(lstSalesByCate[n].CategoryId);
                                // A code of length 2 is taken as a first-level category. Longer
                                // codes are grouped under their first two characters. For example,
                                // "0103" is grouped under "01".
                                if (strCatecode.Length == 2)
                                {
                                    List<OneCatePrint> lstFindCate = lstOneCate.Where(p => p.cateCode == strCatecode).ToList();
                                    if (lstFindCate != null && lstFindCate.Count == 1)
                                    {
                                        lstFindCate[0].cateQty += lstSalesByCate[n].SalesQty;
                                        lstFindCate[0].cateAmt += lstSalesByCate[n].SalesAmt;
                                    }
                                    else
                                    {
                                        OneCatePrint objOneCate = new OneCatePrint();
                                        objOneCate.cateCode = strCatecode;
                                        // For a two-character code the entry takes its name from
                                        // the sales row. Longer codes get the name and code from
                                        // the category lookup further down.
                                        objOneCate.cateName = lstSalesByCate[n].CategoryName;
                                        objOneCate.cateQty += lstSalesByCate[n].SalesQty;
                                        objOneCate.cateAmt += lstSalesByCate[n].SalesAmt;
                                        lstOneCate.Add(objOneCate);
                                    }
                                }
                                else
                                {
                                    string strCateCodeTwo = strCatecode.Substring(0, 2);
                                    // With category 01 at quantity 2 and amount 10 read first, a
                                    // later 0103 at quantity 1 and amount 5 finds entry 01 and
                                    // raises it to quantity 3 and amount 15.
                                    List<OneCatePrint> lstFindCate = lstOneCate.Where(p => p.cateCode == strCateCodeTwo).ToList();
                                    if (lstFindCate != null && lstFindCate.Count == 1)
                                    {
                                        lstFindCate[0].cateQty += lstSalesByCate[n].SalesQty;
                                        lstFindCate[0].cateAmt += lstSalesByCate[n].SalesAmt;
                                    }
                                    else
                                    {
                                        // The lookup result is indexed directly. If no row exists
                                        // for the two-character code, this throws. A code shorter
                                        // than 2 characters throws at Substring.
                                        DataSet dsPrintCate = CategoryBLL.getInstance().GetPrintCateCode(strCateCodeTwo);
                                        OneCatePrint objOneCate = new OneCatePrint();
                                        objOneCate.cateCode = dsPrintCate.Tables[0].Rows[0]["CateCode"].ToString();
                                        objOneCate.cateName = dsPrintCate.Tables[0].Rows[0]["CateName"].ToString();
                                        objOneCate.cateQty = lstSalesByCate[n].SalesQty;
                                        objOneCate.cateAmt = lstSalesByCate[n].SalesAmt;
                                        lstOneCate.Add(objOneCate);
                                    }
                                }
                            }

                            //明细循环
                            for (int n = 0; n < lstOneCate.Count; n++)
                            {
                                //打印分类名称
                                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TICKETNAME"]);
                                // Entries are numbered from 1 after a leading space, so the first
                                // line starts with " 1." followed by the category name.
                                printContent.Content = string.Format(" {0}", (n + 1) + "." + lstOneCate[n].cateName);
                                printContent.FixedMode = 1;
                                printContent.IsLineHead = 1;
                                printContent.IsWrap = 0;
                                printContent.TextAlign = 0;
                                printContent.WidthPercent = 50;
                                printTicket.Content.Add(printContent);

                                //数量
                                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TICKETNAME"]);
                                // The quantity uses QtyNumber decimals. The amount below passes
                                // through ReturnAmt before formatting and is hidden under
                                // BaseHiddenAmount.
                                printContent.Content = DataParse.GetDecimal(lstOneCate[n].cateQty).ToString(string.Format("N{0}", SysConfig.GetInstance().G_BaseParamConfig.QtyNumber));
                                printContent.WidthPercent = 20;
                                printContent.IsLineHead = 0;
                                printContent.IsWrap = 0;
                                printContent.FixedMode = 1;
                                printContent.TextAlign = 1;
                                printTicket.Content.Add(printContent);

                                //金额
                                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TICKETNAME"]);
                                if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                                {
                                    printContent.Content = "***";
                                }
                                else
                                {
                                    decimal tmpItemAmt = ReturnAmt(DataParse.GetDecimal(lstOneCate[n].cateAmt));
                                    printContent.Content = tmpItemAmt.ToString(moneyFormat);
                                }


                                printContent.IsWrap = 0;
                                printContent.FixedMode = 1;
                                printContent.WidthPercent = 30;
                                printContent.IsLineHead = 0;
                                printContent.TextAlign = 2;
                                printTicket.Content.Add(printContent);
                            }

                            //横线分隔符
                            printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["HSPLIT4"]);
                            printTicket.Content.Add(printContent);

                            //打印总合计
                            printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TICKETNAME"]);
                            // The closing total sums the lstOneCate entries, so it covers only the
                            // categories grouped above.
                            printContent.Content = "分类合计";
                            printContent.FixedMode = 1;
                            printContent.IsLineHead = 1;
                            printContent.IsWrap = 0;
                            printContent.TextAlign = 0;
                            printContent.WidthPercent = 50;
                            printTicket.Content.Add(printContent);

                            //数量
                            printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TICKETNAME"]);
                            printContent.Content = lstOneCate.Sum(p => DataParse.GetDecimal(p.cateQty)).ToString(string.Format("N{0}", SysConfig.GetInstance().G_BaseParamConfig.QtyNumber));
                            printContent.WidthPercent = 20;
                            printContent.IsLineHead = 0;
                            printContent.IsWrap = 0;
                            printContent.TextAlign = 1;
                            printContent.FixedMode = 1;
                            printTicket.Content.Add(printContent);

                            //金额
                            printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TICKETNAME"]);
                            // The category grand total is neither passed through ReturnAmt nor
                            // hidden under BaseHiddenAmount.
                            printContent.Content = lstOneCate.Sum(p => DataParse.GetDecimal(p.cateAmt)).ToString(moneyFormat);
                            printContent.IsWrap = 0;
                            printContent.FixedMode = 1;
                            printContent.WidthPercent = 30;
                            printContent.IsLineHead = 0;
                            printContent.TextAlign = 2;
                            printTicket.Content.Add(printContent);

                            //横线分隔符
                            printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["HSPLIT4"]);
                            printTicket.Content.Add(printContent);

                        }
                    }
                    else if (SysConfig.GetInstance().SysINIData.PrintItemCateTotal == "1")
                    {

                        printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TICKETNAME"]);
                        printContent.Content = "分类";
                        printContent.FixedMode = 1;
                        printContent.IsLineHead = 1;
                        printContent.IsWrap = 0;
                        printContent.TextAlign = 0;
                        printContent.WidthPercent = 50;
                        printTicket.Content.Add(printContent);

                        printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TICKETNAME"]);
                        printContent.Content = "数量";
                        printContent.WidthPercent = 20;
                        printContent.IsLineHead = 0;
                        printContent.IsWrap = 0;
                        printContent.TextAlign = 2;
                        printContent.FixedMode = 1;
                        printTicket.Content.Add(printContent);

                        printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TICKETNAME"]);
                        printContent.Content = "金额";
                        printContent.IsWrap = 0;
                        printContent.FixedMode = 1;
                        printContent.WidthPercent = 30;
                        printContent.IsLineHead = 0;
                        printContent.TextAlign = 2;
                        printTicket.Content.Add(printContent);

                        //打印横线分隔符
                        printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["HSPLIT4"]);
                        printTicket.Content.Add(printContent);

                        List<SalesDetailMaster> listSalesDetail = SalesCommonBLL.GetInstance().GetSalesDetailList(" AND HandoverId=@HandoverId",
                                    new SQLiteParameter[] { new SQLiteParameter("@HandoverId", strHandoverId) }, false, false, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);

                        List<SalesDetailMaster> lstSalesByCate = SalesCommonBLL.GetInstance().GetSalesDetailListGroupByCate(strHandoverId);
                        if (lstSalesByCate != null && lstSalesByCate.Count > 0 && listSalesDetail != null
                            && listSalesDetail.Count > 0)
                        {
                            // Categories are listed in lstSalesByCate order and numbered from 1,
                            // each with quantity and amount summed for its CategoryId.
                            for (int i = 0; i < lstSalesByCate.Count; i++)
                            {
                                // Each category's quantity and amount are summed from the
                                // non-merged detail rows, not from the grouped list.
                                decimal decQty = listSalesDetail.Where(p => p.CategoryId == lstSalesByCate[i].CategoryId).Sum(p => p.SalesQty);
                                decimal decAmt = listSalesDetail.Where(p => p.CategoryId == lstSalesByCate[i].CategoryId).Sum(p => p.SalesAmt);

                                //打印分类名称
                                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TICKETNAME"]);
                                printContent.Content = string.Format(" {0}", (i + 1) + "." + lstSalesByCate[i].CategoryName);
                                printContent.FixedMode = 1;
                                printContent.IsLineHead = 1;
                                printContent.IsWrap = 0;
                                printContent.TextAlign = 0;
                                printContent.WidthPercent = 50;
                                printTicket.Content.Add(printContent);

                                //数量
                                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TICKETNAME"]);
                                printContent.Content = decQty.ToString(string.Format("N{0}", SysConfig.GetInstance().G_BaseParamConfig.QtyNumber));
                                printContent.WidthPercent = 20;
                                printContent.IsLineHead = 0;
                                printContent.IsWrap = 0;
                                printContent.FixedMode = 1;
                                printContent.TextAlign = 1;
                                printTicket.Content.Add(printContent);

                                //金额
                                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TICKETNAME"]);
                                if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                                {
                                    printContent.Content = "***";
                                }
                                else
                                {
                                    // Each category amount passes through ReturnAmt after summing,
                                    // so it is the summed raw amount that is adjusted, not each
                                    // row.
                                    decimal tmpItemAmt = ReturnAmt(decAmt);
                                    printContent.Content = tmpItemAmt.ToString(moneyFormat);
                                }


                                printContent.IsWrap = 0;
                                printContent.FixedMode = 1;
                                printContent.WidthPercent = 30;
                                printContent.IsLineHead = 0;
                                printContent.TextAlign = 2;
                                printTicket.Content.Add(printContent);
                            }

                            //横线分隔符
                            printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["HSPLIT4"]);
                            printTicket.Content.Add(printContent);

                            {
                                //打印总合计
                                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TICKETNAME"]);
                                printContent.Content = "分类合计";
                                printContent.FixedMode = 1;
                                printContent.IsLineHead = 1;
                                printContent.IsWrap = 0;
                                printContent.TextAlign = 0;
                                printContent.WidthPercent = 50;
                                printTicket.Content.Add(printContent);

                                //数量
                                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TICKETNAME"]);
                                // The closing totals sum every row in listSalesDetail. They
                                // include rows whose category is not in lstSalesByCate, so they
                                // can exceed the sum of the printed category lines.
                                printContent.Content = listSalesDetail.Sum(p => p.SalesQty).ToString(string.Format("N{0}", SysConfig.GetInstance().G_BaseParamConfig.QtyNumber));
                                printContent.WidthPercent = 20;
                                printContent.IsLineHead = 0;
                                printContent.IsWrap = 0;
                                printContent.TextAlign = 1;
                                printContent.FixedMode = 1;
                                printTicket.Content.Add(printContent);


                                //金额
                                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TICKETNAME"]);
                                // Here the total amount is hidden under BaseHiddenAmount, and
                                // ReturnAmt is not applied to it.
                                printContent.Content = SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1" ? "***" : listSalesDetail.Sum(p => p.SalesAmt).ToString(moneyFormat);
                                printContent.IsWrap = 0;
                                printContent.FixedMode = 1;
                                printContent.WidthPercent = 30;
                                printContent.IsLineHead = 0;
                                printContent.TextAlign = 2;
                                printTicket.Content.Add(printContent);

                                //横线分隔符
                                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["HSPLIT4"]);
                                printTicket.Content.Add(printContent);
                            }

                        }

                    }


                    #region 退货数据打印
                    // Return details print when ReturnDetailPrint is 1, after whichever detail
                    // section ran, and are independent of printCate.
                    if (SysConfig.GetInstance().SysINIData.ReturnDetailPrint == "1")
                    {

                        // The id is embedded into the SQL text, with single quotes doubled to keep
                        // it inside the literal. For example, a'b becomes 'a''b'.
                        List<SalesDetailMaster> lstSalesByCate = SalesCommonBLL.GetInstance().GetReturnDetailList(" AND HandoverId='" +
                                    (strHandoverId ?? string.Empty).Replace("'", "''") + "' AND SalesType='R'", SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                        // The label, header and rows appear only for a non-empty list. The
                        // separator after this block is added whenever the setting is on.
                        if (lstSalesByCate != null && lstSalesByCate.Count > 0)
                        {
                            printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["CASHIER"]);
                            printContent.Content = "退货数据:";
                            printContent.FixedMode = 4;
                            printTicket.Content.Add(printContent);

                            printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TICKETNAME"]);
                            printContent.Content = "品名";
                            printContent.FixedMode = 1;
                            printContent.IsLineHead = 1;
                            printContent.IsWrap = 0;
                            printContent.TextAlign = 0;
                            printContent.WidthPercent = 50;
                            printTicket.Content.Add(printContent);

                            printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TICKETNAME"]);
                            printContent.Content = "数量";
                            printContent.WidthPercent = 20;
                            printContent.IsLineHead = 0;
                            printContent.IsWrap = 0;
                            printContent.TextAlign = 2;
                            printContent.FixedMode = 1;
                            printTicket.Content.Add(printContent);

                            printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TICKETNAME"]);
                            printContent.Content = "金额";
                            printContent.IsWrap = 0;
                            printContent.FixedMode = 1;
                            printContent.WidthPercent = 30;
                            printContent.IsLineHead = 0;
                            printContent.TextAlign = 2;
                            printTicket.Content.Add(printContent);

                            //明细循环
                            foreach (SalesDetailMaster objAdd in lstSalesByCate)
                            {

                                //品名
                                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TICKETNAME"]);
                                printContent.Content = string.Format(" {0}", objAdd.ItemName);
                                printContent.FixedMode = 1;
                                printContent.IsLineHead = 1;
                                printContent.IsWrap = 0;
                                printContent.TextAlign = 0;
                                printContent.WidthPercent = 50;
                                printTicket.Content.Add(printContent);
                                //数量
                                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TICKETNAME"]);
                                printContent.Content = objAdd.SalesQty.ToString(string.Format("N{0}", SysConfig.GetInstance().G_BaseParamConfig.QtyNumber))
                                    + (SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit ? objAdd.UnitName : "");
                                printContent.WidthPercent = 20;
                                printContent.IsLineHead = 0;
                                printContent.IsWrap = 0;
                                printContent.FixedMode = 1;
                                printContent.TextAlign = 2;
                                printTicket.Content.Add(printContent);
                                //金额
                                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TICKETNAME"]);
                                if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                                {
                                    printContent.Content = "***";
                                }
                                else
                                {
                                    // Each returned line's amount passes through ReturnAmt. This
                                    // block does not total them.
                                    decimal tmpItemAmt = ReturnAmt(objAdd.SalesAmt);
                                    printContent.Content = tmpItemAmt.ToString(moneyFormat);
                                }


                                printContent.IsWrap = 0;
                                printContent.FixedMode = 1;
                                printContent.WidthPercent = 30;
                                printContent.IsLineHead = 0;
                                printContent.TextAlign = 2;
                                printTicket.Content.Add(printContent);

                            }
                        }

                        //横线分隔符
                        printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["HSPLIT4"]);
                        printTicket.Content.Add(printContent);
                    }

                    #endregion
                    #region 蛋券支付商品

                    StoreMaster csModel = SysConfig.GetInstance().G_StoreInfo;
                    // The coupon-item section prints only for the store whose ParentId matches
                    // this fixed value, and only if a DJQ payment row was seen earlier.
                    if (csModel != null && !string.IsNullOrEmpty(csModel.ParentId) && csModel.ParentId.Equals("p3754187471327960781301444364836") && isHave)
                    {
                        // Every row returned for the handover is printed. No further filter is
                        // applied here.
                        DataTable dtHand = SalesCommonBLL.GetInstance().GetListDetailByHandoverId(strHandoverId);
                        if (dtHand != null)
                        {

                            printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["HSPLIT4REMARK"]);
                            printContent.Content = "蛋券支付商品";
                            // The heading spans the full width with TextAlign 1, unlike the other
                            // section headings, whose layout comes from the template.
                            printContent.WidthPercent = 100;
                            printContent.IsLineHead = 0;
                            printContent.IsWrap = 0;
                            printContent.TextAlign = 1;
                            printContent.FixedMode = 1;
                            printTicket.Content.Add(printContent);


                            printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TICKETNAME"]);
                            printContent.Content = " 品名";
                            printContent.FixedMode = 1;
                            printContent.IsLineHead = 1;
                            printContent.IsWrap = 0;
                            printContent.TextAlign = 0;
                            printContent.WidthPercent = 50;
                            printTicket.Content.Add(printContent);

                            printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TICKETNAME"]);
                            printContent.Content = "数量";
                            // This table has two columns of 50 percent each and no amount column,
                            // so no amount is shown or hidden here.
                            printContent.WidthPercent = 50;
                            printContent.IsLineHead = 0;
                            printContent.IsWrap = 0;
                            printContent.TextAlign = 2;
                            printContent.FixedMode = 1;
                            printTicket.Content.Add(printContent);


                            //明细循环
                            foreach (DataRow dr in dtHand.Rows)
                            {
                                //品名
                                string itemname = dr["ItemName"].ToString() ?? "";
                                string SalesQty = dr["SalesQty"].ToString() ?? "";
                                bool isItemName = false;
                                // Names longer than 12 characters take a full line, and the
                                // quantity wraps onto the next line.
                                if (itemname.Length > 12)
                                {
                                    isItemName = true;
                                }
                                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TICKETNAME"]);
                                printContent.Content = string.Format(" {0}", itemname);
                                printContent.FixedMode = 1;
                                printContent.IsLineHead = 1;
                                printContent.IsWrap = 1;
                                printContent.TextAlign = 0;
                                // A name of 13 characters or more takes the full line, and the
                                // quantity after it also takes 100 percent, so it sits on its own
                                // row.
                                printContent.WidthPercent = isItemName ? 100 : 50;
                                printTicket.Content.Add(printContent);

                                //数量
                                printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TICKETNAME"]);
                                // The quantity is parsed with 3 decimals and printed with
                                // ToString(), so it ignores QtyNumber.
                                printContent.Content = DataParse.GetDecimal(SalesQty, 3).ToString();
                                printContent.IsWrap = 0;
                                printContent.FixedMode = 1;
                                printContent.WidthPercent = isItemName ? 100 : 50;
                                printContent.IsLineHead = 0;
                                printContent.TextAlign = 2;
                                printTicket.Content.Add(printContent);

                            }


                            //横线分隔符
                            printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["HSPLIT4"]);
                            printTicket.Content.Add(printContent);
                        }
                    }
                    #endregion



                    // The footer line uses HSPLIT4REMARK with its template content unchanged and
                    // is the last entry added to the ticket.
                    printContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["HSPLIT4REMARK"]);
                    printTicket.Content.Add(printContent);
                    // Each copy is a separate DoPrint call with the same ticket. A count of zero
                    // or less prints nothing and shows no message.
                    short printhoticket = (short)SysConfig.GetInstance().G_PrintSettingConfig.PrintHOTickerNum;
                    // strResult holds only the result of the latest DoPrint call, and each copy
                    // overwrites it.
                    string strResult = null;
                    for (int i = 0; i < printhoticket; i++)
                    {
                        // The same printDoc and printTicket go to every call, together with the
                        // font type, row spacing and footer blank rows from the print settings.
                        // The last argument is null.
                        strResult = Printer.GetInstance().DoPrint(printDoc, printTicket,
                                SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType,
                                SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace,
                                SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow, null);
                        // A non-empty result from DoPrint means a failure, and the message is
                        // shown once per copy. Success is logged only after the printer status
                        // check also passes.
                        if (!string.IsNullOrEmpty(strResult))
                        {
                            // A failed copy does not stop the loop. The next copy is still tried
                            // and can show its own message.
                            DrasaRiaMessageBox.ShowMsg(strResult, "提示");
                        }
                        else if (!Printer.GetInstance().GetPrintStatus(printDoc.PrinterSettings.PrinterName))
                        {
                            // The status check uses the name already set on printDoc, which is the
                            // configured SalePrinter or the default printer.
                            DrasaRiaMessageBox.ShowMsg("请检查打印机是否开启或无纸张.");
                        }
                        else
                        {
                            // The log records the logged-in staff code and the form's PrintNo, not
                            // strHandoverId.
                            Log.SaveLogByBusiness(string.Format("操作人员:{0},单据号:[{1}]打印成功", SysConfig
                                    .GetInstance().G_LoginStaff.StaffCode, PrintNo));
                        }

                    }
                }

            }
        }

    }
}
