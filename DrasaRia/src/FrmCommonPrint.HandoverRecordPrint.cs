/*
 * Builds a shift-handover receipt from a handover header and prints it on the configured receipt
 * printer. After checking the template dictionary and the printer, the method appends
 * TicketContent lines to one Ticket in print order: header details, turnover, advance payments,
 * income and expense, a summary block, payment methods, transaction counts and, if requested, an
 * item detail table. Each line is converted from a keyed template and then has its text and layout
 * fields overridden. Amounts follow the BaseHiddenAmount masking setting, with per-line overrides
 * from SysConfig. The finished ticket is sent PrintHOTickerNum times, with a status check and a
 * log entry for each copy.
 */
using DrasaRia.Common;
using DrasaRia.TLog;
using System.Collections.Generic;
using System.Drawing.Printing;
using DrasaRia.API;
using DrasaRia.Device.Printer;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;

namespace DrasaRia
{
    public partial class FrmCommonPrint : BaseForm
    {
        /// <summary>
        /// 交接班打印
        /// </summary>
        private void doHandoverPrint(SvAPIHandOverH handOverH, params int[] isSalesDetail)
        {
            // The template dictionary is keyed by line code, for example "TICKETNAME", "HSPLIT2"
            // or "SALEAMT". Every key used below must exist, or the indexer throws
            // KeyNotFoundException part way through building the ticket.
            var dctHandoverTemplate = PTemplateManager.GetInstance().dictHandoverTemplate;
            if (dctHandoverTemplate == null || dctHandoverTemplate.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("交接班打印模板数据有误，请检查！");
                return;
            }
            // A null header does nothing and shows no message, while a bad template shows one.
            // Both checks come before any printer access.
            if (handOverH != null)
            {
                // The PrintDocument lives only for this call. The using block disposes it on every
                // exit, including the early return for an invalid printer and the end of the copy
                // loop. One instance serves every copy, so the printer name and margins set below
                // apply to all of them.
                using (PrintDocument doc = new PrintDocument())
                {
                    // The configured name is copied into the document before validation. The
                    // status check after each copy reads doc.PrinterSettings.PrinterName, so it
                    // sees either this name or the default printer chosen on the next line.
                    string printerName = SysConfig.GetInstance().SysINIData.SalePrinter;
                    // An empty configured printer name falls back to the system default printer.
                    doc.PrinterSettings.PrinterName = string.IsNullOrEmpty(printerName) ? doc.DefaultPageSettings.PrinterSettings.PrinterName : printerName;
                    // IsValid is false when the named printer is not installed. In that case the
                    // method stops before any content is built.
                    if (!doc.PrinterSettings.IsValid)
                    {
                        // An invalid printer shows this message and ends the method with no ticket
                        // built, nothing printed and no log line. The using block still disposes
                        // the document.
                        DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                        return;
                    }
                    // The margins are zeroed so that a narrow receipt roll uses its full width;
                    // the template widths assume no offset.
                    doc.PrinterSettings.DefaultPageSettings.Margins.Left = 0;
                    // Margins are measured in hundredths of an inch, so zero on each side removes
                    // every offset. Each of the four edges is a separate property and has to be
                    // set on its own.
                    doc.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
                    doc.PrinterSettings.DefaultPageSettings.Margins.Right = 0;
                    doc.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;
                    // IsPrintSrcPrice is read here but not used by any line below.
                    bool IsPrintSrcPrice = SysConfig.GetInstance().G_PrintSettingConfig.IsPrintSrcPrice;
                    // Each line of the ticket is made in the same three steps: convert a template
                    // entry with ConvertDB2Ticket, override its Content and layout fields, then
                    // Add it. This variable is simply reassigned for the next line.
                    TicketContent tmpTicketContent;
                    // The ticket collects the lines in print order; each Content.Add appends to
                    // the bottom of the ticket.
                    Ticket handOverTickett = new Ticket();
                    if (handOverTickett == null) return;
                    // Builds a standard numeric format such as "N2" from the configured decimal
                    // count. For example, a setting of 2 makes 1234.5 print as "1,234.50", with
                    // separators taken from the current culture.
                    string amtFormat = string.Format("N{0}", SysConfig.GetInstance().G_PrintSettingConfig.PrintAmountFormat);
                    //小票标题
                    tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["TICKETNAME"]);
                    // Reprint only changes the title text, adding the "-重印单" suffix; the
                    // template's formatting still applies.
                    tmpTicketContent.Content = Reprint ? dctHandoverTemplate["TICKETNAME"].Content + "-重印单" : dctHandoverTemplate["TICKETNAME"].Content;
                    // The title is always the first line of the ticket. With Reprint set, a title
                    // text of "X" becomes "X-重印单"; otherwise the template text is kept unchanged.
                    handOverTickett.Content.Add(tmpTicketContent);
                    //分割线1=
                    tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["HSPLIT1"]);
                    // HSPLIT1 is added exactly as the template defines it, with no content
                    // override, so its appearance is set entirely by the template data.
                    handOverTickett.Content.Add(tmpTicketContent);

                    tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["CASHIER"]);
                    // The store-name line borrows the CASHIER template only for its styling. Its
                    // Content is replaced with a fixed label and the store name, so the {0}/{1}
                    // placeholders that the staff line relies on are not used here.
                    tmpTicketContent.Content = "店铺名称:" + CommonLablePrint.GetCustomStoreName();
                    // FixedMode 4 is forced onto each header and summary line after conversion,
                    // replacing whatever mode the template held. The payment rows and the detail
                    // table use other modes.
                    tmpTicketContent.FixedMode = 4;
                    handOverTickett.Content.Add(tmpTicketContent);

                    tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["MACNO"]);
                    // The template's Content is a composite format string. {0} here receives
                    // posid, so the template text must contain a matching placeholder, or
                    // string.Format throws FormatException or drops the value.
                    tmpTicketContent.Content = string.Format(dctHandoverTemplate["MACNO"].Content, handOverH.posid);
                    tmpTicketContent.FixedMode = 4;
                    // Header lines print in the order they are added, so moving an Add call moves
                    // the line on paper. The terminal line comes directly after the store name.
                    handOverTickett.Content.Add(tmpTicketContent);

                    // CASHIER is converted a second time here, which gives a new line for the
                    // staff. The store-name line added above keeps the content it was given.
                    tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["CASHIER"]);
                    // The CASHIER template is expected to hold {0} for the staff code and {1} for
                    // the staff name.
                    tmpTicketContent.Content = string.Format(dctHandoverTemplate["CASHIER"].Content, handOverH.staffCode, handOverH.staffName);
                    tmpTicketContent.FixedMode = 4;
                    handOverTickett.Content.Add(tmpTicketContent);
                    //开始时间
                    tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["STARTTIME"]);
                    // A missing start time prints as DateTime.MinValue, that is "0001-01-01
                    // 00:00:00", because GetValueOrDefault is used.
                    tmpTicketContent.Content = string.Format(dctHandoverTemplate["STARTTIME"].Content, handOverH.startTime.GetValueOrDefault().ToString("yyyy-MM-dd HH:mm:ss"));
                    // HH is the 24-hour clock, so 2 pm prints as 14. The template receives text
                    // that is already formatted, so a format specifier inside its {0} placeholder
                    // has no effect on the date.
                    tmpTicketContent.FixedMode = 4;
                    handOverTickett.Content.Add(tmpTicketContent);
                    //结束时间
                    tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["ENDTIME"]);
                    // A missing end time likewise prints as "0001-01-01 00:00:00".
                    tmpTicketContent.Content = string.Format(dctHandoverTemplate["ENDTIME"].Content, handOverH.endTime.GetValueOrDefault().ToString("yyyy-MM-dd HH:mm:ss"));
                    tmpTicketContent.FixedMode = 4;
                    handOverTickett.Content.Add(tmpTicketContent);

                    // This reuses the ENDTIME template only for its styling. The content is
                    // replaced, so no format placeholder is applied.
                    tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["ENDTIME"]);
                    // The print time is the moment this ticket is built, not the time the handover
                    // took place.
                    tmpTicketContent.Content = $"打印时间:{Utils.CurrentDateTimeToString}";
                    tmpTicketContent.FixedMode = 4;
                    // The print-time line closes the header block. The HSPLIT2 separator that
                    // follows marks the start of the turnover section.
                    handOverTickett.Content.Add(tmpTicketContent);
                    //分割线2--
                    tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["HSPLIT2"]);
                    handOverTickett.Content.Add(tmpTicketContent);
                    //「营业额」 分割线2
                    tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["HSPLIT4REMARK"]);
                    // HSPLIT4REMARK acts as a section heading, and its Content is replaced by the
                    // section name. The same entry heads the 预付款, 收支金额, 总金额 and 销售明细 sections and,
                    // left unmodified, ends the ticket.
                    tmpTicketContent.Content = "营业额";
                    // The turnover heading prints on every ticket, even when all four turnover
                    // parts are zero and only the 合计 pair follows it.
                    handOverTickett.Content.Add(tmpTicketContent);
                    // Sales, cancellation, return and times-card lines are printed only when
                    // non-zero. The turnover total below is always printed, even when it is zero.
                    if (DataParse.GetDecimal(handOverH.ttlsalesAmt) != 0)
                    {
                        //销售金额
                        tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["SALEAMTTITLE"]);
                        // Each amount is printed as a pair of lines: first a title taken from a
                        // *TITLE template, here with the template's own text, and then a value
                        // line with FixedMode 4.
                        handOverTickett.Content.Add(tmpTicketContent);
                        tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["SALEAMT"]);
                        // BaseHiddenAmount "1" masks the amount as "***"; any other value,
                        // including null, shows the number.
                        if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                        {
                            // Masking replaces only the value. The title line has already been
                            // added, and this block runs only for a non-zero total, so a masked
                            // ticket still shows which totals were non-zero.
                            tmpTicketContent.Content = $"***";
                        }
                        else
                        {
                            // The amount is converted with DataParse.GetDecimal, the same
                            // conversion used in the zero test above, so the value that is tested
                            // is the value that is printed. A negative total keeps its sign; for
                            // example, -20 prints as -20.00 with amtFormat N2.
                            tmpTicketContent.Content = $"{DataParse.GetDecimal(handOverH.ttlsalesAmt).ToString(amtFormat)}";
                        }
                        tmpTicketContent.FixedMode = 4;
                        handOverTickett.Content.Add(tmpTicketContent);
                    }
                    //销售取消
                    if (DataParse.GetDecimal(handOverH.ttlvoidAmt) != 0)
                    {
                        //取消金额
                        tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["CANCELAMTTITLE"]);
                        // Cancellations follow the same pattern as sales, using the CANCELAMT
                        // pair. The test is != 0, so a negative cancellation total is printed as
                        // well.
                        handOverTickett.Content.Add(tmpTicketContent);
                        tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["CANCELAMT"]);
                        if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                        {
                            tmpTicketContent.Content = $"***";
                        }
                        else
                        {
                            tmpTicketContent.Content = $"{DataParse.GetDecimal(handOverH.ttlvoidAmt).ToString(amtFormat)}";
                        }
                        tmpTicketContent.FixedMode = 4;
                        handOverTickett.Content.Add(tmpTicketContent);
                    }
                    //销售退货
                    if (DataParse.GetDecimal(handOverH.ttlreturntAmt) != 0)
                    {
                        //退货金额
                        tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["RETAMTTITLE"]);
                        handOverTickett.Content.Add(tmpTicketContent);
                        // Returns use the RET pair and the ttlreturntAmt field. As with the other
                        // turnover lines, a masked value still keeps its title line.
                        tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["RETAMT"]);
                        if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                        {
                            tmpTicketContent.Content = $"***";
                        }
                        else
                        {
                            tmpTicketContent.Content = $"{DataParse.GetDecimal(handOverH.ttlreturntAmt).ToString(amtFormat)}";
                        }
                        tmpTicketContent.FixedMode = 4;
                        handOverTickett.Content.Add(tmpTicketContent);
                    }
                    //次卡消费   次卡消费
                    if (DataParse.GetDecimal(handOverH.ttltimesConsumeAmt) != 0)
                    {
                        // The times-card title and amount templates are shared by 次卡消费, 次卡购买 and
                        // 预定金; only the label text tells them apart.
                        tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["TIMESCARDTITLE"]);
                        // Unlike the sales, cancellation and return titles, this title's template
                        // text is overwritten, so the printed label is the literal string set
                        // here.
                        tmpTicketContent.Content = "次卡消费:";
                        handOverTickett.Content.Add(tmpTicketContent);
                        tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["TIMESCARDAMT"]);
                        // The masking setting is read from SysConfig again at every amount line
                        // rather than once, so each line follows whatever value the setting holds
                        // at that moment.
                        if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                        {
                            tmpTicketContent.Content = $"***";
                        }
                        else
                        {
                            tmpTicketContent.Content = $"{DataParse.GetDecimal(handOverH.ttltimesConsumeAmt).ToString(amtFormat)}";
                        }
                        tmpTicketContent.FixedMode = 4;
                        handOverTickett.Content.Add(tmpTicketContent);
                    }
                    //营业额合计
                    tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["TOTALAMTTITLE"]);
                    // The TOTALAMTTITLE/TOTALAMT pair is reused for several totals. Each use
                    // overwrites the label, so the template's own text for this title never
                    // prints.
                    tmpTicketContent.Content = $"合计:";
                    handOverTickett.Content.Add(tmpTicketContent);
                    // The turnover total prints ttlturnoverAmt as provided and is not summed from
                    // the lines above.
                    tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["TOTALAMT"]);
                    if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                    {
                        tmpTicketContent.Content = $"***";
                    }
                    else
                    {
                        // This line uses the same field and the same masking rule as the 营业额 line
                        // in the summary block below, so the two figures always match on one
                        // ticket.
                        tmpTicketContent.Content = $"{DataParse.GetDecimal(handOverH.ttlturnoverAmt).ToString(amtFormat)}";
                    }
                    tmpTicketContent.FixedMode = 4;
                    handOverTickett.Content.Add(tmpTicketContent);
                    //预付款（定金，次卡购买，充值）金额
                    if (handOverH.ttladvanceAmt > 0)
                    {
                        //分割线2--
                        tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["HSPLIT2"]);
                        // This section runs only when ttladvanceAmt is greater than zero. A zero
                        // or negative advance total leaves out the heading, the parts, the 合计 line
                        // and the gift amount, while the 预付款 line in the summary block still
                        // prints the figure.
                        handOverTickett.Content.Add(tmpTicketContent);
                        //预付款
                        tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["HSPLIT4REMARK"]);
                        tmpTicketContent.Content = "预付款";
                        handOverTickett.Content.Add(tmpTicketContent);
                        // Each part of the section has its own non-zero test. When ttladvanceAmt
                        // is positive but all three parts are zero, only the heading and the 合计
                        // pair appear in this section.
                        if (DataParse.GetDecimal(handOverH.ttlrechargeAmt) != 0)
                        {
                            //充值金额
                            tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["RECHAGEAMTTITLE"]);
                            // RECHAGEAMTTITLE keeps its template text here. The income and
                            // repayment blocks further down reuse the same pair with their labels
                            // overwritten.
                            handOverTickett.Content.Add(tmpTicketContent);
                            tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["RECHAGEAMT"]);
                            if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                            {
                                tmpTicketContent.Content = $"***";
                            }
                            else
                            {
                                tmpTicketContent.Content = $"{DataParse.GetDecimal(handOverH.ttlrechargeAmt).ToString(amtFormat)}";
                            }
                            tmpTicketContent.FixedMode = 4;
                            handOverTickett.Content.Add(tmpTicketContent);
                        }
                        //次卡购买
                        if (DataParse.GetDecimal(handOverH.ttltimesAmt) != 0)
                        {
                            tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["TIMESCARDTITLE"]);
                            // The purchase line reuses the times-card templates with its own
                            // label. Its amount comes from ttltimesAmt, not from the
                            // ttltimesConsumeAmt used in the turnover section.
                            tmpTicketContent.Content = "次卡购买:";
                            handOverTickett.Content.Add(tmpTicketContent);
                            tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["TIMESCARDAMT"]);
                            if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                            {
                                tmpTicketContent.Content = $"***";
                            }
                            else
                            {
                                tmpTicketContent.Content = $"{DataParse.GetDecimal(handOverH.ttltimesAmt).ToString(amtFormat)}";
                            }
                            tmpTicketContent.FixedMode = 4;
                            handOverTickett.Content.Add(tmpTicketContent);
                        }
                        //预定金
                        if (DataParse.GetDecimal(handOverH.ttlYdjAmt) != 0)
                        {
                            tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["TIMESCARDTITLE"]);
                            // The deposit line uses the same times-card pair with its own label
                            // and ttlYdjAmt. Its count appears later as 预定金笔数.
                            tmpTicketContent.Content = "预定金:";
                            handOverTickett.Content.Add(tmpTicketContent);
                            tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["TIMESCARDAMT"]);
                            if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                            {
                                tmpTicketContent.Content = $"***";
                            }
                            else
                            {
                                tmpTicketContent.Content = $"{DataParse.GetDecimal(handOverH.ttlYdjAmt).ToString(amtFormat)}";
                            }
                            tmpTicketContent.FixedMode = 4;
                            handOverTickett.Content.Add(tmpTicketContent);
                        }
                        //合计
                        tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["TOTALAMTTITLE"]);
                        tmpTicketContent.Content = $"合计:";
                        handOverTickett.Content.Add(tmpTicketContent);
                        tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["TOTALAMT"]);
                        if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                        {
                            tmpTicketContent.Content = $"***";
                        }
                        else
                        {
                            // The section total prints ttladvanceAmt as given. It is not added up
                            // from recharge, times-card purchase and deposit, so the printed total
                            // need not equal the sum of the lines above it.
                            tmpTicketContent.Content = $"{DataParse.GetDecimal(handOverH.ttladvanceAmt).ToString(amtFormat)}";
                        }
                        tmpTicketContent.FixedMode = 4;
                        handOverTickett.Content.Add(tmpTicketContent);
                        //赠送金额
                        if (DataParse.GetDecimal(handOverH.ttlfreeAmt) != 0)
                        {
                            // The gift amount comes after the section's 合计 line and is reached
                            // only when the advance section prints. A non-zero ttlfreeAmt
                            // therefore does not appear when the advance total is zero or
                            // negative.
                            tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["FREEAMTTITLE"]);
                            handOverTickett.Content.Add(tmpTicketContent);
                            tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["FREEAMT"]);
                            if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                            {
                                tmpTicketContent.Content = $"***";
                            }
                            else
                            {
                                tmpTicketContent.Content = $"{DataParse.GetDecimal(handOverH.ttlfreeAmt).ToString(amtFormat)}";
                            }
                            tmpTicketContent.FixedMode = 4;
                            handOverTickett.Content.Add(tmpTicketContent);
                        }
                    }

                    //收支金额
                    if (handOverH.ttlIncAmt != 0)
                    {
                        //分割线2--
                        tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["HSPLIT2"]);
                        // This section opens on any non-zero ttlIncAmt, negative values included,
                        // whereas the advance section needs a positive total.
                        handOverTickett.Content.Add(tmpTicketContent);
                        //收支金额
                        tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["HSPLIT4REMARK"]);
                        tmpTicketContent.Content = "收支金额";
                        handOverTickett.Content.Add(tmpTicketContent);
                        if (DataParse.GetDecimal(handOverH.ttlIncAmt) != 0)
                        {
                            tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["RECHAGEAMTTITLE"]);
                            // The value line's label is overwritten to 收支金额, the same text as the
                            // section heading just above it.
                            tmpTicketContent.Content = "收支金额";
                            handOverTickett.Content.Add(tmpTicketContent);
                            tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["RECHAGEAMT"]);
                            if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                            {
                                tmpTicketContent.Content = $"***";
                            }
                            else
                            {
                                tmpTicketContent.Content = $"{DataParse.GetDecimal(handOverH.ttlIncAmt).ToString(amtFormat)}";
                            }
                            tmpTicketContent.FixedMode = 4;
                            handOverTickett.Content.Add(tmpTicketContent);
                        }
                        //合计
                        tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["TOTALAMTTITLE"]);
                        tmpTicketContent.Content = $"合计:";
                        handOverTickett.Content.Add(tmpTicketContent);
                        tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["TOTALAMT"]);
                        if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                        {
                            tmpTicketContent.Content = $"***";
                        }
                        else
                        {
                            // The section total repeats ttlIncAmt, so the same amount appears
                            // twice in this section and once more in the summary block.
                            tmpTicketContent.Content = $"{DataParse.GetDecimal(handOverH.ttlIncAmt).ToString(amtFormat)}";
                        }
                        tmpTicketContent.FixedMode = 4;
                        handOverTickett.Content.Add(tmpTicketContent);
                    }
                    //分割线2--
                    tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["HSPLIT2"]);
                    // From this separator on, the summary block prints on every ticket, whatever
                    // the section conditions above decided.
                    handOverTickett.Content.Add(tmpTicketContent);

                    //总金额
                    tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["HSPLIT4REMARK"]);
                    tmpTicketContent.Content = "总金额";
                    handOverTickett.Content.Add(tmpTicketContent);
                    // Petty cash is listed only when it is non-zero, and it sits between the 总金额
                    // heading and the summary totals.
                    if (DataParse.GetDecimal(handOverH.pettyCash) != 0)
                    {
                        //零用金
                        tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["PETTYTITLE"]);
                        handOverTickett.Content.Add(tmpTicketContent);
                        tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["PETTY"]);
                        // Petty cash ignores masking when HandBYJShow is set. It is masked only
                        // when both masking is on and the override is off.
                        if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1" && !SysConfig.GetInstance().HandBYJShow)
                        {
                            tmpTicketContent.Content = $"***";
                        }
                        else
                        {
                            tmpTicketContent.Content = $"{DataParse.GetDecimal(handOverH.pettyCash).ToString(amtFormat)}";
                        }
                        tmpTicketContent.FixedMode = 4;
                        handOverTickett.Content.Add(tmpTicketContent);
                    }

                    //营业额
                    tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["TOTALAMTTITLE"]);
                    // The 营业额, 预付款 and 收支金额 summary lines have no non-zero test, so they print
                    // even when zero and repeat values from the sections above.
                    tmpTicketContent.Content = $"营业额:";
                    handOverTickett.Content.Add(tmpTicketContent);
                    tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["TOTALAMT"]);
                    if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                    {
                        tmpTicketContent.Content = $"***";
                    }
                    else
                    {
                        tmpTicketContent.Content = $"{DataParse.GetDecimal(handOverH.ttlturnoverAmt).ToString(amtFormat)}";
                    }
                    tmpTicketContent.FixedMode = 4;
                    handOverTickett.Content.Add(tmpTicketContent);
                    //预付款
                    tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["TOTALAMTTITLE"]);
                    tmpTicketContent.Content = $"预付款:";
                    handOverTickett.Content.Add(tmpTicketContent);
                    tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["TOTALAMT"]);
                    if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                    {
                        tmpTicketContent.Content = $"***";
                    }
                    else
                    {
                        // This prints ttladvanceAmt even when the advance section was left out.
                        // For example, a negative advance total appears only on this line.
                        tmpTicketContent.Content = $"{DataParse.GetDecimal(handOverH.ttladvanceAmt).ToString(amtFormat)}";
                    }
                    tmpTicketContent.FixedMode = 4;
                    handOverTickett.Content.Add(tmpTicketContent);

                    //收支金额
                    tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["TOTALAMTTITLE"]);
                    tmpTicketContent.Content = $"收支金额:";
                    handOverTickett.Content.Add(tmpTicketContent);
                    tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["TOTALAMT"]);
                    if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                    {
                        tmpTicketContent.Content = $"***";
                    }
                    else
                    {
                        tmpTicketContent.Content = $"{DataParse.GetDecimal(handOverH.ttlIncAmt).ToString(amtFormat)}";
                    }
                    tmpTicketContent.FixedMode = 4;
                    handOverTickett.Content.Add(tmpTicketContent);
                    //购买产品
                    if (DataParse.GetDecimal(handOverH.custProAmt) != 0)
                    {
                        tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["TOTALAMTTITLE"]);
                        // The 购买产品 line appears only for a non-zero custProAmt and, when present,
                        // sits between 收支金额 and 合计.
                        tmpTicketContent.Content = $"购买产品:";
                        handOverTickett.Content.Add(tmpTicketContent);
                        tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["TOTALAMT"]);
                        if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                        {
                            tmpTicketContent.Content = $"***";
                        }
                        else
                        {
                            tmpTicketContent.Content = $"{DataParse.GetDecimal(handOverH.custProAmt).ToString(amtFormat)}";
                        }
                        tmpTicketContent.FixedMode = 4;
                        handOverTickett.Content.Add(tmpTicketContent);
                    }
                    //合计
                    tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["SALEAMTTITLE"]);
                    // The overall total borrows the SALEAMTTITLE/SALEAMT pair, so it is styled
                    // like the sales amount rather than like the other summary totals.
                    tmpTicketContent.Content = $"合计:";
                    handOverTickett.Content.Add(tmpTicketContent);
                    tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["SALEAMT"]);
                    if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                    {
                        tmpTicketContent.Content = $"***";
                    }
                    else
                    {
                        // The overall total prints ttlamt as provided.
                        tmpTicketContent.Content = $"{DataParse.GetDecimal(handOverH.ttlamt).ToString(amtFormat)}";
                    }
                    tmpTicketContent.FixedMode = 4;
                    handOverTickett.Content.Add(tmpTicketContent);
                    //应有现金
                    tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["SALEAMTTITLE"]);
                    tmpTicketContent.Content = $"应有现金:";
                    handOverTickett.Content.Add(tmpTicketContent);
                    // Expected cash also uses the SALE pair. It prints ttlcash as provided, not a
                    // figure worked out from the lines above.
                    tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["SALEAMT"]);
                    // When masking is on, expected cash can still be shown by the HandYYXJShow
                    // override. This is the one summary amount that can bypass masking on its own
                    // switch.
                    if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                    {
                        if (SysConfig.GetInstance().HandYYXJShow)
                        {
                            // Expected cash prints ttlcash as provided.
                            tmpTicketContent.Content = $"{DataParse.GetDecimal(handOverH.ttlcash).ToString(amtFormat)}";
                        }
                        else
                        {
                            tmpTicketContent.Content = $"***";
                        }

                    }
                    else
                    {
                        tmpTicketContent.Content = $"{DataParse.GetDecimal(handOverH.ttlcash).ToString(amtFormat)}";
                    }
                    tmpTicketContent.FixedMode = 4;
                    handOverTickett.Content.Add(tmpTicketContent);
                    //退款总金额
                    if (handOverH.custReturnAmt != 0)
                    {
                        //退款总金额
                        tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["TOTALAMTTITLE"]);
                        // Here the raw custReturnAmt is used for the zero test, and
                        // DataParse.GetDecimal is applied only when formatting the printed value.
                        tmpTicketContent.Content = $"退款总金额:";
                        handOverTickett.Content.Add(tmpTicketContent);
                        tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["TOTALAMT"]);
                        if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                        {
                            tmpTicketContent.Content = $"***";
                        }
                        else
                        {
                            tmpTicketContent.Content = $"{DataParse.GetDecimal(handOverH.custReturnAmt).ToString(amtFormat)}";
                        }
                        tmpTicketContent.FixedMode = 4;
                        handOverTickett.Content.Add(tmpTicketContent);
                    }
                    //还款金额
                    if (handOverH.ttlHkAmt != 0)
                    {
                        //分割线2--
                        tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["HSPLIT2"]);
                        // Unlike the other sections, the repayment block adds a separator but no
                        // heading. The separator prints whenever ttlHkAmt is non-zero.
                        handOverTickett.Content.Add(tmpTicketContent);
                        if (DataParse.GetDecimal(handOverH.ttlHkAmt) != 0)
                        {
                            //还款金额
                            tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["RECHAGEAMTTITLE"]);
                            // The repayment label overwrites the RECHAGEAMTTITLE text, the same
                            // pair that the recharge and income lines use.
                            tmpTicketContent.Content = $"还款金额:";
                            handOverTickett.Content.Add(tmpTicketContent);
                            tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["RECHAGEAMT"]);
                            if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                            {
                                tmpTicketContent.Content = $"***";
                            }
                            else
                            {
                                tmpTicketContent.Content = $"{DataParse.GetDecimal(handOverH.ttlHkAmt).ToString(amtFormat)}";
                            }
                            tmpTicketContent.FixedMode = 4;
                            handOverTickett.Content.Add(tmpTicketContent);
                        }
                    }
                    //分割线3=
                    tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["HSPLIT3"]);
                    // The payment-method separator and heading are added unconditionally, so they
                    // print even when the list below is null or empty.
                    handOverTickett.Content.Add(tmpTicketContent);
                    //支付方式
                    tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["HSPLIT3REMARK"]);
                    handOverTickett.Content.Add(tmpTicketContent);

                    // The list is only read. Its entries are walked in list order, and that order
                    // is the order in which the methods print.
                    List<payDtoInfo> salesPayDtoList = handOverH.salesPayDtoList;
                    // Everything from here up to the print loop depends on this list having at least
                    // one entry. When it is null or empty, the counts and the item detail are
                    // skipped.
                    if (null != salesPayDtoList && salesPayDtoList.Count > 0)
                    {
                        string strPayName, strPayCode;
                        decimal decPayAmt = 0.0m;
                        for (int i = 0; i < salesPayDtoList.Count; i++)
                        {
                            // The fields are reset on every pass so that a missing name or code
                            // from one entry cannot carry over from the entry before it.
                            strPayName = string.Empty;
                            strPayCode = string.Empty;
                            decPayAmt = 0.00m;
                            if (!string.IsNullOrEmpty(salesPayDtoList[i].payCode))
                            {
                                // An entry with a null or empty code keeps an empty code, so under
                                // masking it can be treated as cash only through its name.
                                strPayCode = salesPayDtoList[i].payCode;
                            }
                            if (!string.IsNullOrEmpty(salesPayDtoList[i].payName))
                            {
                                strPayName = salesPayDtoList[i].payName;
                            }
                            // A zero amount leaves decPayAmt at 0, and the method is then skipped
                            // entirely, so payment methods with no takings do not appear.
                            if (salesPayDtoList[i].payAmt != 0)
                            {
                                // Payment amounts go through ConvertData.GetDecimalValue rather
                                // than DataParse.GetDecimal. The converted value is the one used
                                // by the next test and in the printed text; for example, 58.3 with
                                // amtFormat N2 prints as 58.30.
                                decPayAmt = ConvertData.GetDecimalValue(salesPayDtoList[i].payAmt);
                            }
                            if (decPayAmt != 0)
                            {
                                //支付名称
                                tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["PAYNAME"]);
                                // The label is the name followed by a colon. An entry with no name
                                // prints a bare colon before its amount.
                                tmpTicketContent.Content = $"{strPayName}:";
                                // FixedMode 0 is used for the payment rows, while the summary
                                // lines use 4. The mode comes from the template layer, so keep
                                // each pair consistent.
                                tmpTicketContent.FixedMode = 0;
                                handOverTickett.Content.Add(tmpTicketContent);
                                //支付汇总金额
                                tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["PAYAMT"]);
                                if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                                {
                                    // Cash is matched either by pay code "RB" or by the display
                                    // name "现金". Cash amounts follow HandYYXJShow, the same switch
                                    // used for the expected-cash line, while every other method
                                    // follows HandFXJShow.
                                    if (strPayCode == "RB" || strPayName == "现金")
                                    {
                                        // Under masking, cash is shown only when HandYYXJShow is
                                        // set, the same switch that reveals the expected-cash
                                        // total, so the two lines are shown or hidden together.
                                        if (SysConfig.GetInstance().HandYYXJShow)
                                        {
                                            tmpTicketContent.Content = $"{decPayAmt.ToString(amtFormat)}";
                                        }
                                        else
                                        {
                                            tmpTicketContent.Content = $"***";
                                        }
                                    }
                                    else
                                    {
                                        // Non-cash methods are revealed only by HandFXJShow. With
                                        // it off, every such amount prints as ***.
                                        if (SysConfig.GetInstance().HandFXJShow)
                                        {
                                            tmpTicketContent.Content = $"{decPayAmt.ToString(amtFormat)}";
                                        }
                                        else
                                        {
                                            tmpTicketContent.Content = $"***";
                                        }
                                    }

                                }
                                else
                                {
                                    // Without masking, every method's amount prints and none of
                                    // the show switches above are consulted.
                                    tmpTicketContent.Content = $"{decPayAmt.ToString(amtFormat)}";
                                }
                                tmpTicketContent.FixedMode = 0;
                                // Each printed method adds exactly two lines, the name and then
                                // the amount, both with FixedMode 0.
                                handOverTickett.Content.Add(tmpTicketContent);
                            }
                        }
                        //分割线4:
                        tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["HSPLIT4"]);
                        // This split line closes the payment-method list, whether or not any
                        // method was printed.
                        handOverTickett.Content.Add(tmpTicketContent);
                        //盲交金额
                        if (SysConfig.GetInstance().inputAmt > 0)
                        {
                            // The blind amount comes from SysConfig.inputAmt, not from the
                            // handover header, and prints only when positive. It sits inside the
                            // payment-list block, so it is not printed when the list is null or
                            // empty.
                            tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["SALEAMTTITLE"]);
                            tmpTicketContent.Content = "盲交金额:";
                            handOverTickett.Content.Add(tmpTicketContent);
                            tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["SALEAMT"]);
                            if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                            {
                                // When masking is on, the blind-handover amount is shown only if
                                // HandMJJEShow is set.
                                if (SysConfig.GetInstance().HandMJJEShow)
                                {
                                    tmpTicketContent.Content = $"{SysConfig.GetInstance().inputAmt.ToString(amtFormat)}";
                                }
                                else
                                {
                                    tmpTicketContent.Content = $"***";
                                }
                            }
                            else
                            {
                                // Unmasked, the blind amount is formatted with amtFormat like the
                                // other summary amounts.
                                tmpTicketContent.Content = $"{SysConfig.GetInstance().inputAmt.ToString(amtFormat)}";
                            }
                            tmpTicketContent.FixedMode = 4;
                            handOverTickett.Content.Add(tmpTicketContent);
                            //分割线4
                            tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["HSPLIT4"]);
                            // A second HSPLIT4 closes the blind-amount line and separates it from
                            // the counts that follow.
                            handOverTickett.Content.Add(tmpTicketContent);
                        }
                        //销售笔数
                        if (handOverH.ttlsalesTicket > 0)
                        {
                            // The count lines reuse the CASHIER template for styling only. Each
                            // Content is replaced with a label and the value, so the template's
                            // placeholders are not applied.
                            tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["CASHIER"]);
                            // Ticket counts print only when positive. Most counts go through
                            // DataParse.GetDecimal, so they print with no thousands grouping and
                            // no fixed decimals.
                            tmpTicketContent.Content = $"销售笔数:{handOverH.ttlsalesTicket}";
                            // All the count lines sit inside the payment-list block, so a null or
                            // empty payment list hides every count, even positive ones.
                            tmpTicketContent.FixedMode = 4;
                            handOverTickett.Content.Add(tmpTicketContent);
                        }
                        //优惠金额
                        if (handOverH.ttldiscoutAmt > 0)
                        {
                            // The discount and gift lines require a value greater than zero, so a
                            // negative value is not printed.
                            tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["CASHIER"]);
                            if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                            {
                                tmpTicketContent.Content = $"销售优惠金额:***";
                            }
                            else
                            {
                                // The discount amount always uses "N2" and not amtFormat, so it
                                // keeps two decimals whatever the amount setting is.
                                tmpTicketContent.Content = "销售优惠金额:" + DataParse.GetDecimal(handOverH.ttldiscoutAmt).ToString("N2");
                            }
                            tmpTicketContent.FixedMode = 4;
                            handOverTickett.Content.Add(tmpTicketContent);
                        }
                        //赠送金额
                        if (handOverH.ttlSalesFreeAmt > 0)
                        {
                            tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["CASHIER"]);
                            if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                            {
                                tmpTicketContent.Content = $"销售赠送金额:***";
                            }
                            else
                            {
                                // Like the discount line, the free-gift amount is fixed to "N2"
                                // and does not follow amtFormat.
                                tmpTicketContent.Content = "销售赠送金额:" + DataParse.GetDecimal(handOverH.ttlSalesFreeAmt).ToString("N2");
                            }
                            tmpTicketContent.FixedMode = 4;
                            handOverTickett.Content.Add(tmpTicketContent);
                        }
                        //取消笔数
                        if (handOverH.ttlvoidTicket > 0)
                        {
                            tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["CASHIER"]);
                            tmpTicketContent.Content = $"取消笔数:{DataParse.GetDecimal(handOverH.ttlvoidTicket)}";
                            tmpTicketContent.FixedMode = 4;
                            handOverTickett.Content.Add(tmpTicketContent);
                        }
                        //退货笔数
                        if (handOverH.ttlreturntTicket > 0)
                        {
                            tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["CASHIER"]);
                            tmpTicketContent.Content = $"退货笔数:{DataParse.GetDecimal(handOverH.ttlreturntTicket)}";
                            tmpTicketContent.FixedMode = 4;
                            handOverTickett.Content.Add(tmpTicketContent);
                        }
                        //充值笔数
                        if (handOverH.ttlrechargeTicket > 0)
                        {
                            tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["CASHIER"]);
                            tmpTicketContent.Content = $"充值笔数:{DataParse.GetDecimal(handOverH.ttlrechargeTicket)}";
                            tmpTicketContent.FixedMode = 4;
                            handOverTickett.Content.Add(tmpTicketContent);
                        }
                        //收支笔数
                        if (handOverH.ttlIncTicket > 0)
                        {
                            tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["CASHIER"]);
                            // The income/expense count prints the raw value, while the
                            // neighbouring counts go through GetDecimal.
                            tmpTicketContent.Content = $"现金收支笔数:{handOverH.ttlIncTicket}";
                            tmpTicketContent.FixedMode = 4;
                            handOverTickett.Content.Add(tmpTicketContent);
                        }
                        //次卡购买
                        if (handOverH.ttltimesTicket > 0)
                        {
                            tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["CASHIER"]);
                            tmpTicketContent.Content = $"次卡笔数:{DataParse.GetDecimal(handOverH.ttltimesTicket)}";
                            tmpTicketContent.FixedMode = 4;
                            handOverTickett.Content.Add(tmpTicketContent);
                        }
                        //次卡消费
                        if (handOverH.ttltimesConsumeTicket > 0)
                        {
                            tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["CASHIER"]);
                            tmpTicketContent.Content = $"次卡消费笔数:{DataParse.GetDecimal(handOverH.ttltimesConsumeTicket)}";
                            tmpTicketContent.FixedMode = 4;
                            handOverTickett.Content.Add(tmpTicketContent);
                        }
                        //预定金
                        if (handOverH.ttlYdjTicket > 0)
                        {
                            tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["CASHIER"]);
                            tmpTicketContent.Content = $"预定金笔数:{DataParse.GetDecimal(handOverH.ttlYdjTicket)}";
                            tmpTicketContent.FixedMode = 4;
                            handOverTickett.Content.Add(tmpTicketContent);
                        }
                        //分割线4:
                        tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["HSPLIT4"]);
                        // This HSPLIT4 closes the count lines. It is added even when none of them
                        // printed, so two separators can follow each other.
                        handOverTickett.Content.Add(tmpTicketContent);

                        // The detail mode defaults to 0. Only 1 or 2 turn on the item table, and
                        // both produce the same output here.
                        int salesDetail = 0;
                        // When several values are passed, each pass overwrites salesDetail, so
                        // only the last one decides; with no values it stays 0 and no item detail
                        // is printed.
                        for (int j = 0; j < isSalesDetail.Length; j++)
                        {
                            salesDetail = isSalesDetail[j];
                        }
                        //销售明细
                        if (salesDetail == 1 || salesDetail == 2)
                        {
                            //销售明细
                            tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["HSPLIT4REMARK"]);
                            // The 销售明细 heading is added before the list is checked, so it prints
                            // even when the detail list is null.
                            tmpTicketContent.Content = "销售明细";
                            handOverTickett.Content.Add(tmpTicketContent);
                            // itemDetailDtoList supplies the rows. An empty, non-null list gives
                            // the header row and two separators with no items between them.
                            List<salesDetailDtoInfo> salesDetailDtos = handOverH.itemDetailDtoList;
                            // When the detail list is null, only the "销售明细" title is printed and
                            // no header or split line follows.
                            if (null != salesDetailDtos)
                            {
                                // The header and every detail row read HandDetailAddItemPrice
                                // separately. The setting has to stay the same during one print,
                                // otherwise the header and rows will have different column counts.
                                if (SysConfig.GetInstance().SysINIData.HandDetailAddItemPrice)
                                {
                                    //商品名称
                                    tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["TICKETNAME"]);
                                    // Header cells reuse the TICKETNAME template for font and
                                    // style, with width, alignment, wrap and mode overridden so
                                    // that each one works as a table cell.
                                    tmpTicketContent.Content = "品名";
                                    tmpTicketContent.FixedMode = 1;
                                    tmpTicketContent.IsLineHead = 1;
                                    tmpTicketContent.IsWrap = 0;
                                    tmpTicketContent.TextAlign = 0;
                                    // Width percents must add up to 100 across one row: 30 + 20 +
                                    // 25 + 25 in the priced layout. IsLineHead = 1 starts a new
                                    // row, and the following cells with 0 continue that row.
                                    tmpTicketContent.WidthPercent = 30;
                                    handOverTickett.Content.Add(tmpTicketContent);
                                    //商品价格
                                    tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["TICKETNAME"]);
                                    tmpTicketContent.Content = "单价";
                                    tmpTicketContent.WidthPercent = 20;
                                    tmpTicketContent.IsLineHead = 0;
                                    tmpTicketContent.IsWrap = 0;
                                    // The price heading uses TextAlign 1 while the price values in
                                    // the rows use 2, so the heading and its values can sit
                                    // differently within the column.
                                    tmpTicketContent.TextAlign = 1;
                                    tmpTicketContent.FixedMode = 1;
                                    handOverTickett.Content.Add(tmpTicketContent);
                                    //商品数量
                                    tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["TICKETNAME"]);
                                    tmpTicketContent.Content = "数量";
                                    tmpTicketContent.WidthPercent = 25;
                                    tmpTicketContent.IsLineHead = 0;
                                    tmpTicketContent.IsWrap = 0;
                                    tmpTicketContent.TextAlign = 1;
                                    tmpTicketContent.FixedMode = 1;
                                    handOverTickett.Content.Add(tmpTicketContent);
                                    //商品金额
                                    tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["TICKETNAME"]);
                                    tmpTicketContent.Content = "金额";
                                    tmpTicketContent.IsWrap = 0;
                                    tmpTicketContent.FixedMode = 1;
                                    tmpTicketContent.WidthPercent = 25;
                                    tmpTicketContent.IsLineHead = 0;
                                    tmpTicketContent.TextAlign = 2;
                                    handOverTickett.Content.Add(tmpTicketContent);
                                }
                                else
                                {
                                    //商品名称
                                    tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["TICKETNAME"]);
                                    tmpTicketContent.Content = "品名";
                                    tmpTicketContent.FixedMode = 1;
                                    tmpTicketContent.IsLineHead = 1;
                                    tmpTicketContent.IsWrap = 0;
                                    tmpTicketContent.TextAlign = 0;
                                    // Without the price column the row splits 50 + 20 + 30, which
                                    // is still 100.
                                    tmpTicketContent.WidthPercent = 50;
                                    handOverTickett.Content.Add(tmpTicketContent);
                                    //商品数量
                                    tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["TICKETNAME"]);
                                    tmpTicketContent.Content = "数量";
                                    tmpTicketContent.WidthPercent = 20;
                                    tmpTicketContent.IsLineHead = 0;
                                    tmpTicketContent.IsWrap = 0;
                                    tmpTicketContent.TextAlign = 1;
                                    tmpTicketContent.FixedMode = 1;
                                    handOverTickett.Content.Add(tmpTicketContent);
                                    //商品金额
                                    tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["TICKETNAME"]);
                                    tmpTicketContent.Content = "金额";
                                    tmpTicketContent.IsWrap = 0;
                                    tmpTicketContent.FixedMode = 1;
                                    tmpTicketContent.WidthPercent = 30;
                                    tmpTicketContent.IsLineHead = 0;
                                    tmpTicketContent.TextAlign = 2;
                                    handOverTickett.Content.Add(tmpTicketContent);
                                }
                                //分割线4:
                                tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["HSPLIT4"]);
                                // This separator divides the header row from the item rows and is
                                // added in both layouts.
                                handOverTickett.Content.Add(tmpTicketContent);
                                // Rows print in list order, with four cells each in the priced
                                // layout and three otherwise.
                                foreach (salesDetailDtoInfo salesDetailDto in salesDetailDtos)
                                {
                                    if (SysConfig.GetInstance().SysINIData.HandDetailAddItemPrice)
                                    {
                                        //名称
                                        tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["TICKETNAME"]);
                                        // The leading space indents each item name under the 品名
                                        // header.
                                        tmpTicketContent.Content = $" {salesDetailDto.itemName}";
                                        // FixedMode 1 is used in every detail cell, in the header
                                        // and in the rows alike.
                                        tmpTicketContent.FixedMode = 1;
                                        tmpTicketContent.IsLineHead = 1;
                                        tmpTicketContent.IsWrap = 0;
                                        tmpTicketContent.TextAlign = 0;
                                        // Each detail row has to repeat the header widths,
                                        // 30/20/25/25, so that the columns line up under
                                        // 品名/单价/数量/金额.
                                        tmpTicketContent.WidthPercent = 30;
                                        handOverTickett.Content.Add(tmpTicketContent);
                                        //商品价格
                                        tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["TICKETNAME"]);
                                        // Item prices and amounts use a fixed "N2" format and are
                                        // never masked, even when BaseHiddenAmount is "1".
                                        tmpTicketContent.Content = DataParse.GetDecimal(salesDetailDto.salesPrice).ToString("N2");
                                        tmpTicketContent.IsWrap = 0;
                                        tmpTicketContent.FixedMode = 1;
                                        tmpTicketContent.WidthPercent = 20;
                                        tmpTicketContent.IsLineHead = 0;
                                        tmpTicketContent.TextAlign = 2;
                                        handOverTickett.Content.Add(tmpTicketContent);
                                        //商品数量
                                        tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["TICKETNAME"]);
                                        // The quantity decimals come from QtyNumber; for example,
                                        // 3 gives "2.000". The unit name is appended directly with
                                        // no space, and only when IsPrintUnit is set.
                                        tmpTicketContent.Content = DataParse.GetDecimal(salesDetailDto.salesQty).ToString($"N{SysConfig.GetInstance().G_BaseParamConfig.QtyNumber}") + (SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit ? salesDetailDto.unitName : "");
                                        tmpTicketContent.WidthPercent = 25;
                                        tmpTicketContent.IsLineHead = 0;
                                        tmpTicketContent.IsWrap = 0;
                                        tmpTicketContent.FixedMode = 1;
                                        tmpTicketContent.TextAlign = 1;
                                        handOverTickett.Content.Add(tmpTicketContent);
                                        //商品金额
                                        tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["TICKETNAME"]);
                                        // The item amount prints salesAmt as given and is not
                                        // computed from price and quantity, so rounding in the
                                        // quantity text does not change it.
                                        tmpTicketContent.Content = DataParse.GetDecimal(salesDetailDto.salesAmt).ToString("N2");
                                        tmpTicketContent.IsWrap = 0;
                                        tmpTicketContent.FixedMode = 1;
                                        tmpTicketContent.WidthPercent = 25;
                                        tmpTicketContent.IsLineHead = 0;
                                        tmpTicketContent.TextAlign = 2;
                                        handOverTickett.Content.Add(tmpTicketContent);
                                    }
                                    else
                                    {
                                        //交易明细
                                        tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["TICKETNAME"]);
                                        // In the unpriced layout the name cell is again indented
                                        // by one space so that it sits under the 品名 heading.
                                        tmpTicketContent.Content = $" {salesDetailDto.itemName}";
                                        tmpTicketContent.FixedMode = 1;
                                        tmpTicketContent.IsLineHead = 1;
                                        tmpTicketContent.IsWrap = 0;
                                        tmpTicketContent.TextAlign = 0;
                                        // These widths match the three-column header, 50/20/30.
                                        tmpTicketContent.WidthPercent = 50;
                                        handOverTickett.Content.Add(tmpTicketContent);
                                        //商品数量
                                        tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["TICKETNAME"]);
                                        // This uses the same quantity format as the priced layout:
                                        // QtyNumber decimals plus the optional unit name.
                                        tmpTicketContent.Content = DataParse.GetDecimal(salesDetailDto.salesQty).ToString($"N{SysConfig.GetInstance().G_BaseParamConfig.QtyNumber}") + (SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit ? salesDetailDto.unitName : "");
                                        tmpTicketContent.WidthPercent = 20;
                                        tmpTicketContent.IsLineHead = 0;
                                        tmpTicketContent.IsWrap = 0;
                                        tmpTicketContent.FixedMode = 1;
                                        tmpTicketContent.TextAlign = 1;
                                        handOverTickett.Content.Add(tmpTicketContent);
                                        //商品金额
                                        tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["TICKETNAME"]);
                                        // As in the priced layout, the amount uses N2 and is not
                                        // masked.
                                        tmpTicketContent.Content = DataParse.GetDecimal(salesDetailDto.salesAmt).ToString("N2");
                                        tmpTicketContent.IsWrap = 0;
                                        tmpTicketContent.FixedMode = 1;
                                        tmpTicketContent.WidthPercent = 30;
                                        tmpTicketContent.IsLineHead = 0;
                                        tmpTicketContent.TextAlign = 2;
                                        handOverTickett.Content.Add(tmpTicketContent);
                                    }
                                }
                                //分割线4:
                                tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["HSPLIT4"]);
                                // A closing HSPLIT4 follows the last row. It is added only when
                                // the detail list is not null.
                                handOverTickett.Content.Add(tmpTicketContent);
                            }
                        }
                        // The trailing HSPLIT4REMARK keeps the template's own content, because
                        // Content is not overwritten here.
                        tmpTicketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dctHandoverTemplate["HSPLIT4REMARK"]);
                        handOverTickett.Content.Add(tmpTicketContent);
                    }

                        // The copy count is cast to short, so values outside the short range wrap.
                        short nPrint = (short)SysConfig.GetInstance().G_PrintSettingConfig.PrintHOTickerNum;
                        // retStr holds only the latest DoPrint result. Each copy's result is
                        // checked before the next copy starts.
                        string retStr = null;
                        // The same ticket is sent to the printer nPrint times. A zero or negative
                        // count prints nothing and writes no log line.
                        for (int i = 0; i < nPrint; i++)
                        {
                            // A non-empty return string is treated as an error message. An empty
                            // or null result means the job was handed over, and the printer status
                            // is checked afterwards.
                            retStr = Device.Printer.Printer.GetInstance().DoPrint(doc, handOverTickett, SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType, SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace, SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow, null);
                            // The loop does not stop after an error: the message is shown and the
                            // next copy is attempted, so with two copies a failing printer reports
                            // the problem twice.
                            if (!string.IsNullOrEmpty(retStr))
                            {
                                DrasaRiaMessageBox.ShowMsg(retStr, "提示");
                            }
                            else
                            {
                                // The status check only runs after DoPrint reports no error, so a
                                // job can be queued and still be flagged here if the printer is
                                // off or out of paper.
                                if (!Device.Printer.Printer.GetInstance().GetPrintStatus(doc.PrinterSettings.PrinterName))
                                {
                                    // A failed status check shows this message and skips the log
                                    // line for that copy. The remaining copies are still
                                    // attempted.
                                    DrasaRiaMessageBox.ShowMsg("请检查打印机是否开启或无纸张.");
                                }
                                else
                                {
                                    // Success is logged once for each copy, using the form's
                                    // PrintNo and not a handover number.
                                    Log.SaveLogByBusiness($"操作人员:{SysConfig.GetInstance().G_LoginStaff.StaffCode},单据号:[{PrintNo}]打印成功");
                                }
                            }
                        }
                }
            }
        }
    }
}
