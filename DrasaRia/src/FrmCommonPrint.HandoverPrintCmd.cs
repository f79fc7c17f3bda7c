/*
 * Prints the shift-handover receipt for one handover id as raw printer command bytes. It checks
 * the handover templates, loads the handover record, validates a printer through a PrintDocument
 * and picks the line width from the paper-size setting. Sections are appended to one byte list in
 * receipt order: title, header fields, turnover, prepayment, income and expense, summary, payment
 * breakdown, counts, then item detail or category totals, an optional DJQ item block, the footer
 * and the cut. The finished buffer is sent once per copy, over a socket or to the spooler.
 * Alignment and size commands persist until changed, so each must precede the text it formats.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Device;
using DrasaRia.Device.Printer;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;

namespace DrasaRia
{
    public partial class FrmCommonPrint : BaseForm
    {
        /// <summary>
        /// Builds the whole shift-handover receipt as one ESC/POS byte buffer and sends it to the
        /// configured printer once per configured copy. Every amount line follows one layout rule:
        /// the label is right-aligned so that it ends at column 13, and the value is right-aligned
        /// to the paper width. When BaseHiddenAmount is "1", amounts print as "***", except where a
        /// separate show flag overrides this for a given line.
        /// </summary>
        private void doHandoverPrintCmd(string strHandoverId, params int[] isSalesDetail)
        {
            // The dictionary is keyed by template code. The code below indexes it directly with
            // TICKETNAME, MACNO, CASHIER, STARTTIME, ENDTIME, SALEAMT, CANCELAMT, RETAMT,
            // TIMESCARDAMT and TOTALAMT. All of those keys must exist: a non-empty dictionary that
            // lacks one passes this check and then throws KeyNotFoundException partway through
            // building, before anything is sent.
            Dictionary<string, SysManage.Entity.PrintTemplateMaster> dictHandoverTemplate = Device.Printer.PTemplateManager.GetInstance().dictHandoverTemplate;
            if (dictHandoverTemplate == null || dictHandoverTemplate.Count == 0)
            {
                // The message is shown and the method returns before the handover record is read
                // or any printer is touched, so the caller sees no exception and no output.
                Common.DrasaRiaMessageBox.ShowMsg("交接班打印模板数据有误，请检查！");
                return;
            }

            // Reads the handover header by id. Nearly every printed amount, count, time and staff
            // field comes from this one object. The exceptions are the blind-handover amount from
            // SysConfig and the rows returned by the payment and sales queries further down.
            HandoverHMaster handoverHmaster = SysManage.BLL.HandoverHBLL.GetInstance().GetModel(strHandoverId);
            // A null record, for example for an unknown id, ends the method with no message and no
            // output.
            if (handoverHmaster != null)
            {
                // The PrintDocument only resolves and validates a printer name. The send loop runs
                // inside this using block, so the document is disposed only after every copy has
                // been sent.
                using (PrintDocument pd = new PrintDocument())
                {
                    // An empty SalePrinter setting falls back to the system default printer.
                    String printer = SysConfig.GetInstance().SysINIData.SalePrinter;
                    if (!String.IsNullOrEmpty(printer))
                    {
                        // The configured name is used exactly as stored. Whether it matches an
                        // installed printer is left to the IsValid check below.
                        pd.PrinterSettings.PrinterName = printer;
                    }
                    else
                    {
                        // The default printer name is copied from the document's own default page
                        // settings, so the same validity check covers the fallback.
                        pd.PrinterSettings.PrinterName = pd.DefaultPageSettings.PrinterSettings.PrinterName;
                    }

                    // An invalid or missing printer stops the method before any bytes are built.
                    if (!pd.PrinterSettings.IsValid)
                    {
                        // Like the template check, this exit happens before any bytes exist, so
                        // the printer receives nothing and the handover record is left unused.
                        Common.DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                        return;
                    }

                    // Zero margins take effect only for printing through the PrintDocument. The
                    // raw byte path ignores them.
                    pd.PrinterSettings.DefaultPageSettings.Margins.Left = 0;//左边距设为0           
                    pd.PrinterSettings.DefaultPageSettings.Margins.Top = 0;//上边距设为0
                    pd.PrinterSettings.DefaultPageSettings.Margins.Right = 0;//右边距设为0
                    pd.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;//下边距设为0

                    //获取当前纸张宽度字符数
                    int i_printLength = PrintCmdByte.FiftyEightNum;
                    // PrintPaperSize "1" and "2" select the wider papers. Any other value,
                    // including empty, keeps the narrowest width. The same three-way choice picks
                    // the column widths in the detail sections below.
                    if (SysConfig.GetInstance().SysINIData.PrintPaperSize == "1")
                    {
                        // i_printLength is the number of characters per line. It sets the length
                        // of every dotted separator and the right edge that each two-column amount
                        // line pads its value out to.
                        i_printLength = PrintCmdByte.SeventySixNum;
                    }
                    else if (SysConfig.GetInstance().SysINIData.PrintPaperSize == "2")
                    {
                        // Both tests are exact string comparisons, so a value such as " 2" or "02"
                        // falls through to the narrowest width.
                        i_printLength = PrintCmdByte.EightytNum;
                    }

                    // Commands, text and the final cut all collect in this list. Nothing reaches
                    // the printer until the whole receipt is built, so an exception at any point
                    // while building means no part of the receipt prints.
                    List<byte> lstBytes = new List<byte>();
                    // Initialisation goes first so that the row spacing, alignment and size
                    // commands after it are not undone by a later reset.
                    lstBytes.AddRange(PrintCmdByte.getCmdInitPrinter()); //初始化打印机

                    //设置行距
                    lstBytes.AddRange(PrintCmdByte.CmdRowPadding(SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace));

                    //货币小数精度控制
                    String formatAmt = String.Format("N{0}", SysConfig.GetInstance().G_PrintSettingConfig.PrintAmountFormat);

                    //设置居中并加倍高宽打印票头
                    lstBytes.AddRange(PrintCmdByte.CmdTextMiddle());
                    Ticket ticket1 = new Ticket();
                    if (ticket1 == null)
                    {
                        return;
                    }
                    // The size is reset and then changed by GetTextWH(10, 0) for the title line
                    // only. The reset appended right after the title brings the rest of the
                    // receipt back to the normal size, and the title is centred because
                    // CmdTextMiddle was appended just before.
                    lstBytes.AddRange(getInitTextWH());
                    lstBytes.AddRange(GetTextWH(10, 0));

                    // Overwritten on the next statement with the TICKETNAME template content.
                    String ticketHeader = "";

                    // A reprint appends the reprint suffix to the template's ticket name.
                    ticketHeader = (Reprint ? dictHandoverTemplate["TICKETNAME"].Content + "-重印单" : dictHandoverTemplate["TICKETNAME"].Content);
                    // Every text line below appends this CRLF itself. The column rows in the item
                    // sections do not, so their layout depends on the column widths filling the
                    // line.
                    String newLine = "\r\n";
                    // Each piece of text is converted with Common.Utils.StrToByte and appended
                    // directly after the commands that format it. Order in the list is order on
                    // paper.
                    lstBytes.AddRange(Common.Utils.StrToByte(ticketHeader + newLine));

                    //重置打印格式为左对齐正常大小
                    lstBytes.AddRange(getInitTextWH());
                    // The title is printed at double size, then the size resets before the dotted
                    // separator so that the separator fits one normal-width line.
                    lstBytes.AddRange(Common.Utils.StrToByte(getDottedLineStr(i_printLength)));//分界线---------.......

                    //打印基本信息
                    lstBytes.AddRange(PrintCmdByte.CmdTextLeft());
                    // The store name comes from CommonLablePrint.GetCustomStoreName, not from the
                    // handover record. The header lines are left-aligned because CmdTextLeft was
                    // appended just before.
                    lstBytes.AddRange(Common.Utils.StrToByte("店铺名称:" + CommonLablePrint.GetCustomStoreName() + newLine));
                    // These template contents are format strings. MACNO uses {0}, and CASHIER uses
                    // {0} and {1} for staff code and name. A template with more placeholders than
                    // arguments throws a FormatException.
                    lstBytes.AddRange(Common.Utils.StrToByte(String.Format(dictHandoverTemplate["MACNO"].Content, handoverHmaster.POSId) + newLine));
                    // Both staff code and staff name are passed, so a CASHIER template may show
                    // either or both. String.Format ignores arguments that the format string does
                    // not reference.
                    lstBytes.AddRange(Common.Utils.StrToByte(String.Format(dictHandoverTemplate["CASHIER"].Content, handoverHmaster.StaffCode, handoverHmaster.StaffName) + newLine));
                    // No date format is applied here. The STARTTIME and ENDTIME template strings
                    // alone decide how the start and end values look.
                    lstBytes.AddRange(Common.Utils.StrToByte(String.Format(dictHandoverTemplate["STARTTIME"].Content, handoverHmaster.StartTime) + newLine));
                    lstBytes.AddRange(Common.Utils.StrToByte(String.Format(dictHandoverTemplate["ENDTIME"].Content, handoverHmaster.EndTime) + newLine));
                    // The print time is read once while the buffer is built. Every copy sent later
                    // carries the same time, not the moment that copy printed.
                    lstBytes.AddRange(Common.Utils.StrToByte(string.Format("打印时间:{0}", Common.Utils.CurrentDateTimeToString) + newLine));
                    lstBytes.AddRange(Common.Utils.StrToByte(getDottedLineStr(i_printLength)));//分界线---------.......

                    // Every section heading follows this pattern: centre, heading text with CRLF,
                    // then back to left alignment so that the amount lines below are not centred.
                    lstBytes.AddRange(PrintCmdByte.CmdTextMiddle());
                    lstBytes.AddRange(Common.Utils.StrToByte("营业额" + newLine));
                    lstBytes.AddRange(PrintCmdByte.CmdTextLeft());
                    // The label column is 13 characters wide, and the value column fills the rest
                    // of the line. For example, a label measuring 5 columns gets 8 leading blanks.
                    // A value like "1,234.50" (8 columns) gets i_printLength - 13 - 8 leading
                    // blanks, so its last digit sits at the right edge.
                    int maxLength = 13; //第二列开始位
                    // These variables are shared by every amount line in the method. Each block
                    // assigns both strAmount and strLable before use, so no value carries over
                    // from one line to the next.
                    int strLength = 0;
                    String strLable = string.Empty;
                    String strAmount = string.Empty;

                    //销售          
                    if (handoverHmaster.TTLSalesAmt != 0)
                    {
                        PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["SALEAMT"]);
                        // Masking is decided line by line. BaseHiddenAmount must equal "1"
                        // exactly, and any other value, including empty, prints the real amount.
                        if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                        {
                            strAmount = "***";
                        }
                        else
                        {
                            // formatAmt is "N" followed by PrintAmountFormat. For example "N2"
                            // formats 1234.5 as "1,234.50", with group separators and decimal mark
                            // taken from the current culture.
                            strAmount = handoverHmaster.TTLSalesAmt.ToString(formatAmt);
                        }
                        strLable = "销售金额:";
                        // Width is measured with Common.Utils.StrLength, not string.Length, so the
                        // padding follows that method's column count for the Chinese label
                        // characters.
                        strLength = Common.Utils.StrLength(strLable);
                        // For example, if StrLength measures this label as 9, four blanks are
                        // prepended and the colon lands in column 13.
                        strLable = getBlankStr(maxLength - strLength) + strLable;
                        // If the value is wider than i_printLength - 13, the requested blank count
                        // is zero or negative. How that prints depends on getBlankStr.
                        strAmount = getBlankStr(i_printLength - maxLength - Common.Utils.StrLength(strAmount)) + strAmount;
                        // Label and value are joined with nothing between them. The value's
                        // leading blanks fill the gap, so a line whose parts both fit is exactly
                        // i_printLength columns wide.
                        lstBytes.AddRange(Common.Utils.StrToByte(strLable + strAmount + newLine));
                    }
                    //取消消费
                    if (handoverHmaster.TTLVoidAmt != 0)
                    {
                        PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["CANCELAMT"]);
                        if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                        {
                            strAmount = "***";
                        }
                        else
                        {
                            // A negative void total keeps its minus sign. The sign adds one column
                            // to the measured width and so takes away one leading blank.
                            strAmount = handoverHmaster.TTLVoidAmt.ToString(formatAmt);
                        }
                        // Same layout as the sales line. Only the label text and the source field
                        // differ.
                        strLable = "取消金额:";
                        strLength = Common.Utils.StrLength(strLable);
                        strLable = getBlankStr(maxLength - strLength) + strLable;
                        strAmount = getBlankStr(i_printLength - maxLength - Common.Utils.StrLength(strAmount)) + strAmount;
                        lstBytes.AddRange(Common.Utils.StrToByte(strLable + strAmount + newLine));
                    }

                    //退货
                    if (handoverHmaster.TTLReturntAmt != 0)
                    {
                        PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["RETAMT"]);
                        if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                        {
                            strAmount = "***";
                        }
                        else
                        {
                            // The returns line reads TTLReturntAmt, spelled that way in the
                            // record, and appears only when that value is non-zero, negative
                            // values included.
                            strAmount = handoverHmaster.TTLReturntAmt.ToString(formatAmt);
                        }
                        strLable = "退货金额:";
                        strLength = Common.Utils.StrLength(strLable);
                        strLable = getBlankStr(maxLength - strLength) + strLable;
                        strAmount = getBlankStr(i_printLength - maxLength - Common.Utils.StrLength(strAmount)) + strAmount;
                        lstBytes.AddRange(Common.Utils.StrToByte(strLable + strAmount + newLine));
                    }

                    //次卡消费                  
                    if (handoverHmaster.TTLTimesConsumeAmt != 0)
                    {
                        PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TIMESCARDAMT"]);
                        if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                        {
                            strAmount = "***";
                        }
                        else
                        {
                            // The times-card consumption line shows only for a non-zero
                            // TTLTimesConsumeAmt and follows the same two-column rule.
                            strAmount = handoverHmaster.TTLTimesConsumeAmt.ToString(formatAmt);
                        }
                        strLable = "次卡金额:";
                        strLength = Common.Utils.StrLength(strLable);
                        strLable = getBlankStr(maxLength - strLength) + strLable;
                        strAmount = getBlankStr(i_printLength - maxLength - Common.Utils.StrLength(strAmount)) + strAmount;
                        lstBytes.AddRange(Common.Utils.StrToByte(strLable + strAmount + newLine));
                    }

                    //订单                  
                    if (DataParse.GetDecimal(handoverHmaster.ttlOrderAmt) != 0)
                    {
                        PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TIMESCARDAMT"]);
                        if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                        {
                            strAmount = "***";
                        }
                        else
                        {
                            // ttlOrderAmt goes through DataParse.GetDecimal for both the zero test
                            // and the formatting, so the stored field is converted each time it is
                            // used.
                            strAmount = DataParse.GetDecimal(handoverHmaster.ttlOrderAmt).ToString(formatAmt);
                        }
                        strLable = "订单金额:";
                        strLength = Common.Utils.StrLength(strLable);
                        strLable = getBlankStr(maxLength - strLength) + strLable;
                        strAmount = getBlankStr(i_printLength - maxLength - Common.Utils.StrLength(strAmount)) + strAmount;
                        lstBytes.AddRange(Common.Utils.StrToByte(strLable + strAmount + newLine));
                    }


                    //合计
                    PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TOTALAMT"]);
                    // The turnover total has no zero test. It prints even when every line above
                    // was skipped, and it shows TTLTurnoverAmt from the record, not a sum of the
                    // printed lines.
                    if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                    {
                        strAmount = "***";
                    }
                    else
                    {
                        strAmount = handoverHmaster.TTLTurnoverAmt.ToString(formatAmt);
                    }
                    strLable = "合计:";
                    strLength = Common.Utils.StrLength(strLable);
                    strLable = getBlankStr(maxLength - strLength) + strLable;
                    strAmount = getBlankStr(i_printLength - maxLength - Common.Utils.StrLength(strAmount)) + strAmount;
                    lstBytes.AddRange(Common.Utils.StrToByte(strLable + strAmount + newLine));


                    //预付
                    if (handoverHmaster.TTLAdvanceAmt > 0)
                    {
                        // The whole prepayment section, separator included, needs TTLAdvanceAmt
                        // above zero. A zero or negative advance total hides all of its sub-lines,
                        // even those whose own fields are non-zero.
                        lstBytes.AddRange(Common.Utils.StrToByte(getDottedLineStr(i_printLength)));

                        lstBytes.AddRange(PrintCmdByte.CmdTextMiddle());
                        lstBytes.AddRange(Common.Utils.StrToByte("预付款" + newLine));
                        lstBytes.AddRange(PrintCmdByte.CmdTextLeft());

                        //充值礼包
                        if (handoverHmaster.TTLRechargeAmt != 0)
                        {
                            // Recharge and gift-pack line. Like each sub-line in this section, it
                            // shows only when its own field is non-zero.
                            if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                            {
                                strAmount = "***";
                            }
                            else
                            {
                                strAmount = handoverHmaster.TTLRechargeAmt.ToString(formatAmt);
                            }
                            strLable = "充值/礼包:";
                            strLength = Common.Utils.StrLength(strLable);
                            strLable = getBlankStr(maxLength - strLength) + strLable;
                            strAmount = getBlankStr(i_printLength - maxLength - Common.Utils.StrLength(strAmount)) + strAmount;
                            lstBytes.AddRange(Common.Utils.StrToByte(strLable + strAmount + newLine));
                        }
                        //次卡
                        if (handoverHmaster.TTLTimesAmt != 0)
                        {
                            // The times-card purchase line reads TTLTimesAmt, which is a different
                            // field from the times-card consumption in the turnover section.
                            if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                            {
                                strAmount = "***";
                            }
                            else
                            {
                                strAmount = handoverHmaster.TTLTimesAmt.ToString(formatAmt);
                            }
                            strLable = "次卡购买:";
                            strLength = Common.Utils.StrLength(strLable);
                            strLable = getBlankStr(maxLength - strLength) + strLable;
                            strAmount = getBlankStr(i_printLength - maxLength - Common.Utils.StrLength(strAmount)) + strAmount;
                            lstBytes.AddRange(Common.Utils.StrToByte(strLable + strAmount + newLine));
                        }
                        // Deposit line from ttlYdjAmt, with the same non-zero rule and layout as
                        // its neighbours.
                        if (handoverHmaster.ttlYdjAmt != 0)
                        {
                            if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                            {
                                strAmount = "***";
                            }
                            else
                            {
                                strAmount = handoverHmaster.ttlYdjAmt.ToString(formatAmt);
                            }
                            strLable = "预定金:";
                            strLength = Common.Utils.StrLength(strLable);
                            strLable = getBlankStr(maxLength - strLength) + strLable;
                            strAmount = getBlankStr(i_printLength - maxLength - Common.Utils.StrLength(strAmount)) + strAmount;
                            lstBytes.AddRange(Common.Utils.StrToByte(strLable + strAmount + newLine));
                        }
                        //合计
                        if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                        {
                            // The prepayment subtotal has no test of its own. It prints whenever
                            // the section does and shows TTLAdvanceAmt from the record.
                            strAmount = "***";
                        }
                        else
                        {
                            strAmount = handoverHmaster.TTLAdvanceAmt.ToString(formatAmt);
                        }
                        strLable = "合计:";
                        strLength = Common.Utils.StrLength(strLable);
                        strLable = getBlankStr(maxLength - strLength) + strLable;
                        strAmount = getBlankStr(i_printLength - maxLength - Common.Utils.StrLength(strAmount)) + strAmount;
                        lstBytes.AddRange(Common.Utils.StrToByte(strLable + strAmount + newLine));
                        // The free amount is printed after the prepayment total line, so it
                        // appears below the total that precedes it.
                        if (handoverHmaster.TTLFreeAmt != 0)
                        {
                            if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                            {
                                strAmount = "***";
                            }
                            else
                            {
                                strAmount = handoverHmaster.TTLFreeAmt.ToString(formatAmt);
                            }
                            strLable = "赠送金额:";
                            strLength = Common.Utils.StrLength(strLable);
                            strLable = getBlankStr(maxLength - strLength) + strLable;
                            strAmount = getBlankStr(i_printLength - maxLength - Common.Utils.StrLength(strAmount)) + strAmount;
                            lstBytes.AddRange(Common.Utils.StrToByte(strLable + strAmount + newLine));
                        }
                    }
                    // The income/expense block prints only for a non-zero TtlIncAmt, and the inner
                    // test repeats the same condition.
                    if (handoverHmaster.TtlIncAmt != 0)
                    {
                        // The separator and heading print once. They are followed by the
                        // income/expense line and its subtotal, and both lines carry the same
                        // TtlIncAmt value.
                        lstBytes.AddRange(Common.Utils.StrToByte(getDottedLineStr(i_printLength)));

                        lstBytes.AddRange(PrintCmdByte.CmdTextMiddle());
                        lstBytes.AddRange(Common.Utils.StrToByte("收支金额" + newLine));
                        lstBytes.AddRange(PrintCmdByte.CmdTextLeft());
                        if (handoverHmaster.TtlIncAmt != 0)
                        {
                            if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                            {
                                strAmount = "***";
                            }
                            else
                            {
                                strAmount = handoverHmaster.TtlIncAmt.ToString(formatAmt);
                            }
                            strLable = "收支金额:";
                            strLength = Common.Utils.StrLength(strLable);
                            strLable = getBlankStr(maxLength - strLength) + strLable;
                            strAmount = getBlankStr(i_printLength - maxLength - Common.Utils.StrLength(strAmount)) + strAmount;
                            lstBytes.AddRange(Common.Utils.StrToByte(strLable + strAmount + newLine));
                        }

                        //合计
                        if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                        {
                            strAmount = "***";
                        }
                        else
                        {
                            strAmount = handoverHmaster.TtlIncAmt.ToString(formatAmt);
                        }
                        strLable = "合计:";
                        strLength = Common.Utils.StrLength(strLable);
                        strLable = getBlankStr(maxLength - strLength) + strLable;
                        strAmount = getBlankStr(i_printLength - maxLength - Common.Utils.StrLength(strAmount)) + strAmount;
                        lstBytes.AddRange(Common.Utils.StrToByte(strLable + strAmount + newLine));

                    }

                    // The summary section below prints turnover, advance, income/expense and the
                    // overall total with no zero test. Petty cash, card fee, prepaid card, coupon
                    // and repayment lines still depend on their own conditions.
                    lstBytes.AddRange(Common.Utils.StrToByte(getDottedLineStr(i_printLength)));

                    lstBytes.AddRange(PrintCmdByte.CmdTextMiddle());
                    lstBytes.AddRange(Common.Utils.StrToByte("总金额" + newLine));
                    lstBytes.AddRange(PrintCmdByte.CmdTextLeft());

                    //备用金
                    if (handoverHmaster.PettyCash != 0)
                    {
                        // Petty cash stays visible under hidden amounts when HandBYJShow is set.
                        if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1" && !SysConfig.GetInstance().HandBYJShow)
                        {
                            // Masked only when BaseHiddenAmount is "1" and HandBYJShow is false.
                            // With either condition unmet, the formatted petty cash amount prints.
                            strAmount = "***";
                        }
                        else
                        {
                            strAmount = handoverHmaster.PettyCash.ToString(formatAmt);
                        }
                        strLable = "备用金:";
                        strLength = Common.Utils.StrLength(strLable);
                        strLable = getBlankStr(maxLength - strLength) + strLable;
                        strAmount = getBlankStr(i_printLength - maxLength - Common.Utils.StrLength(strAmount)) + strAmount;
                        lstBytes.AddRange(Common.Utils.StrToByte(strLable + strAmount + newLine));
                    }

                    //营业额
                    if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                    {
                        strAmount = "***";
                    }
                    else
                    {
                        // The same TTLTurnoverAmt as the turnover total above, printed again as
                        // the first line of the summary.
                        strAmount = handoverHmaster.TTLTurnoverAmt.ToString(formatAmt);
                    }
                    strLable = "营业额:";
                    strLength = Common.Utils.StrLength(strLable);
                    strLable = getBlankStr(maxLength - strLength) + strLable;
                    strAmount = getBlankStr(i_printLength - maxLength - Common.Utils.StrLength(strAmount)) + strAmount;
                    lstBytes.AddRange(Common.Utils.StrToByte(strLable + strAmount + newLine));

                    //预付
                    if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                    {
                        strAmount = "***";
                    }
                    else
                    {
                        // Unlike the prepayment section heading, this line has no positive test,
                        // so a zero or negative advance total still prints here.
                        strAmount = handoverHmaster.TTLAdvanceAmt.ToString(formatAmt);
                    }
                    strLable = "预付款:" ;
                    strLength = Common.Utils.StrLength(strLable);
                    strLable = getBlankStr(maxLength - strLength) + strLable;
                    strAmount = getBlankStr(i_printLength - maxLength - Common.Utils.StrLength(strAmount)) + strAmount;
                    lstBytes.AddRange(Common.Utils.StrToByte(strLable + strAmount + newLine));


                    //收支金额
                    if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                    {
                        strAmount = "***";
                    }
                    else
                    {
                        // Printed with no zero test, unlike the income/expense section above,
                        // which disappears when TtlIncAmt is zero.
                        strAmount = handoverHmaster.TtlIncAmt.ToString(formatAmt);
                    }
                    strLable = "收支金额:";
                    strLength = Common.Utils.StrLength(strLable);
                    strLable = getBlankStr(maxLength - strLength) + strLable;
                    strAmount = getBlankStr(i_printLength - maxLength - Common.Utils.StrLength(strAmount)) + strAmount;
                    lstBytes.AddRange(Common.Utils.StrToByte(strLable + strAmount + newLine));
                    //工本费
                    if (handoverHmaster.ttlCustCardFeeAmt != 0)
                    {
                        if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                        {
                            strAmount = "***";
                        }
                        else
                        {
                            // The card fee field is converted with DataParse.GetDecimal before
                            // formatting, while the zero test above compares the field directly.
                            strAmount = DataParse.GetDecimal(handoverHmaster.ttlCustCardFeeAmt).ToString(formatAmt);
                        }
                        strLable = "工本费:";
                        strLength = Common.Utils.StrLength(strLable);
                        strLable = getBlankStr(maxLength - strLength) + strLable;
                        strAmount = getBlankStr(i_printLength - maxLength - Common.Utils.StrLength(strAmount)) + strAmount;
                        lstBytes.AddRange(Common.Utils.StrToByte(strLable + strAmount + newLine));
                    }
                    // The prepaid card purchase line shows only for a non-zero ttlPrecardAmt and
                    // is converted and formatted the same way as the card fee.
                    if (handoverHmaster.ttlPrecardAmt != 0)
                    {
                        if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                        {
                            strAmount = "***";
                        }
                        else
                        {
                            strAmount = DataParse.GetDecimal(handoverHmaster.ttlPrecardAmt).ToString(formatAmt);
                        }
                        strLable = "购买预付卡:";
                        strLength = Common.Utils.StrLength(strLable);
                        strLable = getBlankStr(maxLength - strLength) + strLable;
                        strAmount = getBlankStr(i_printLength - maxLength - Common.Utils.StrLength(strAmount)) + strAmount;
                        lstBytes.AddRange(Common.Utils.StrToByte(strLable + strAmount + newLine));
                    }
                    //合计
                    if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                    {
                        strAmount = "***";
                    }
                    else
                    {
                        // The summary total is TTLAmt taken from the record. The lines above are
                        // not added up here, so any difference between them and this total comes
                        // from how the record was filled.
                        strAmount = handoverHmaster.TTLAmt.ToString(formatAmt);
                    }
                    strLable = "合计:";
                    strLength = Common.Utils.StrLength(strLable);
                    strLable = getBlankStr(maxLength - strLength) + strLable;
                    strAmount = getBlankStr(i_printLength - maxLength - Common.Utils.StrLength(strAmount)) + strAmount;
                    lstBytes.AddRange(Common.Utils.StrToByte(strLable + strAmount + newLine));
                    // Expected cash follows HandYYXJShow, and business receipts below follow
                    // HandYYSSShow. Both override the general hide setting just for their own
                    // line.
                    if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1" && !SysConfig.GetInstance().HandYYXJShow)
                    {
                        // Expected cash reads TTLCash. The same HandYYXJShow flag also unmasks the
                        // RB row in the payment breakdown, so the two values stay visible or
                        // hidden together.
                        strAmount = "***";
                    }
                    else
                    {
                        strAmount = handoverHmaster.TTLCash.ToString(formatAmt);
                    }
                    strLable = "应有现金:";
                    strLength = Common.Utils.StrLength(strLable);
                    strLable = getBlankStr(maxLength - strLength) + strLable;
                    strAmount = getBlankStr(i_printLength - maxLength - Common.Utils.StrLength(strAmount)) + strAmount;
                    lstBytes.AddRange(Common.Utils.StrToByte(strLable + strAmount + newLine));

                    if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1" && !SysConfig.GetInstance().HandYYSSShow)
                    {
                        strAmount = "***";
                    }
                    else
                    {
                        // Business receipts come from ttlBusinessIn and are masked only when
                        // HandYYSSShow is off.
                        strAmount = handoverHmaster.ttlBusinessIn.ToString(formatAmt);
                    }
                    strLable = "营业实收:";
                    strLength = Common.Utils.StrLength(strLable);
                    strLable = getBlankStr(maxLength - strLength) + strLable;
                    strAmount = getBlankStr(i_printLength - maxLength - Common.Utils.StrLength(strAmount)) + strAmount;
                    lstBytes.AddRange(Common.Utils.StrToByte(strLable + strAmount + newLine));

                    //代金券实收
                    //handoverHmaster.payCouponActAmt = 10;
                    // The coupon receipts line needs both HandCouponActAmt set to "1" and a
                    // non-zero payCouponActAmt.
                    if (SysConfig.GetInstance().SysINIData.HandCouponActAmt == "1" && handoverHmaster.payCouponActAmt != 0)
                    {
                        // Once the line is enabled, masking depends on BaseHiddenAmount alone.
                        if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                        {
                            strAmount = "***";
                        }
                        else
                        {
                            strAmount = handoverHmaster.payCouponActAmt.ToString(formatAmt);
                        }
                        strLable = "代金券实收:";
                        strLength = Common.Utils.StrLength(strLable);
                        strLable = getBlankStr(maxLength - strLength) + strLable;
                        strAmount = getBlankStr(i_printLength - maxLength - Common.Utils.StrLength(strAmount)) + strAmount;
                        lstBytes.AddRange(Common.Utils.StrToByte(strLable + strAmount + newLine));
                    }

                    // The repayment line and its separator appear only when TtlHkAmt is non-zero.
                    if (handoverHmaster.TtlHkAmt != 0)
                    {
                        // The inner test repeats the outer one, so the repayment line always
                        // prints whenever this separator does.
                        lstBytes.AddRange(Common.Utils.StrToByte(getDottedLineStr(i_printLength)));

                        if (handoverHmaster.TtlHkAmt != 0)
                        {
                            if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                            {
                                strAmount = "***";
                            }
                            else
                            {
                                strAmount = handoverHmaster.TtlHkAmt.ToString(formatAmt);
                            }
                            strLable = "还款金额:";
                            strLength = Common.Utils.StrLength(strLable);
                            strLable = getBlankStr(maxLength - strLength) + strLable;
                            strAmount = getBlankStr(i_printLength - maxLength - Common.Utils.StrLength(strAmount)) + strAmount;
                            lstBytes.AddRange(Common.Utils.StrToByte(strLable + strAmount + newLine));
                        }
                    }

                    lstBytes.AddRange(Common.Utils.StrToByte(getDottedLineStr(i_printLength)));

                    //支付统计
                    lstBytes.AddRange(PrintCmdByte.CmdTextMiddle());
                    // This heading prints even when the payment query returns no rows, which
                    // leaves a heading with nothing under it.
                    lstBytes.AddRange(Common.Utils.StrToByte("付款明细" + newLine));
                    lstBytes.AddRange(PrintCmdByte.CmdTextLeft());

                    //是否有代金券支付
                    bool isCateringTurnover = false;

                    // Per-method payment totals for this handover. Everything from here to the
                    // printing loop sits inside the test below, so a null DataSet or a null first
                    // table skips the counts, detail, footer and the send as well, with no
                    // message.
                    DataSet dsPaySummary = SysManage.BLL.HandoverDetailBLL.GetInstance().GetHandoverDetailById(strHandoverId);
                    // This assumes the returned DataSet holds at least one table. The null test on
                    // Tables[0] only covers a null entry, not an empty table collection.
                    if (dsPaySummary != null && dsPaySummary.Tables[0] != null)
                    {
                        DataTable dtPaySummary = dsPaySummary.Tables[0];
                        //支付统计
                        for (int paySummary = 0; dtPaySummary != null && paySummary < dtPaySummary.Rows.Count; paySummary++)
                        {
                            // Each row must carry PayCode, PayName and PayAmt columns. A table
                            // without one of them throws ArgumentException at the column lookup.
                            DataRow dr = dtPaySummary.Rows[paySummary];
                            // These defaults apply when a column holds DBNull: empty code, empty
                            // name and amount 0. A row with a DBNull amount is then dropped by the
                            // zero test.
                            string payName = string.Empty;
                            string payCode = string.Empty;
                            decimal payAmt = 0.00M;
                            if (dr["PayCode"] != DBNull.Value)
                            {
                                payCode = dr["PayCode"].ToString();
                            }
                            if (dr["PayName"] != DBNull.Value)
                            {
                                payName = dr["PayName"].ToString();
                            }
                            if (dr["PayAmt"] != DBNull.Value)
                            {
                                payAmt = ConvertData.GetDecimalValue(dr["PayAmt"]);
                            }

                            //判断餐饮营业额是否需要显示
                            if (payCode.Equals("DJQ"))
                            {
                                // The DJQ flag is set before the zero-amount skip, so even a DJQ
                                // row with amount 0 enables the item block near the end. This
                                // comparison is exact and case-sensitive, unlike the RB checks
                                // below.
                                isCateringTurnover = true;
                            }

                            // Zero-amount methods are left off the breakdown. Negative amounts
                            // still print.
                            if (payAmt == 0)
                            {
                                continue;
                            }

                            // When PayDetailPrintRB is "1", only the RB payment row is listed and
                            // all other methods are skipped. The RB comparison ignores case.
                            if (SysConfig.GetInstance().SysINIData.PayDetailPrintRB == "1" && string.Compare(payCode, "RB", true) != 0)
                            {
                                // For example, with rows coded RB, A and B and PayDetailPrintRB
                                // "1", only the RB line prints. Rows A and B are skipped before
                                // any masking or padding happens.
                                continue;
                            }
                            // Under hidden amounts, the RB (cash) row follows HandYYXJShow, and
                            // every other method follows HandFXJShow. Either flag can reveal its
                            // rows while the rest stay masked.
                            if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                            {
                                if (string.Compare(payCode, "RB", true) == 0)
                                {
                                    //现金单独判断是否显示
                                    if (SysConfig.GetInstance().HandYYXJShow)
                                    {
                                        strAmount = string.Format("{0}", payAmt.ToString(formatAmt));
                                    }
                                    else
                                    {
                                        strAmount = "***";
                                    }

                                }
                                else if (SysConfig.GetInstance().HandFXJShow)
                                {
                                    strAmount = string.Format("{0}", payAmt.ToString(formatAmt));
                                }
                                else
                                {
                                    strAmount = "***";
                                }
                            }
                            else
                            {
                                strAmount = string.Format("{0}", payAmt.ToString(formatAmt));
                            }
                            // The label is the payment name plus a colon. A DBNull name gives a
                            // bare ":", which is padded to column 13 like any other label.
                            strLable = string.Format("{0}:", payName);

                            strLength = Common.Utils.StrLength(strLable);
                            strLable = getBlankStr(maxLength - strLength) + strLable;
                            strAmount = getBlankStr(i_printLength - maxLength - Common.Utils.StrLength(strAmount)) + strAmount;
                            lstBytes.AddRange(Common.Utils.StrToByte(strLable + strAmount + newLine));
                        }
                        //分界线--------
                        lstBytes.AddRange(Common.Utils.StrToByte(getDottedLineStr(i_printLength)));
                        // The blind-handover amount comes from SysConfig, not from the handover
                        // record. It prints only when it is greater than zero.
                        if (SysConfig.GetInstance().inputAmt > 0)
                        {
                            // The blind-handover amount has no show flag of its own and is masked
                            // by BaseHiddenAmount alone.
                            if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                            {
                                strAmount = "***";
                            }
                            else
                            {
                                strAmount = SysConfig.GetInstance().inputAmt.ToString(formatAmt);
                            }
                            strLable = string.Format("{0}:", "盲交金额");
                            strLength = Common.Utils.StrLength(strLable);
                            strLable = getBlankStr(maxLength - strLength) + strLable;
                            strAmount = getBlankStr(i_printLength - maxLength - Common.Utils.StrLength(strAmount)) + strAmount;
                            lstBytes.AddRange(Common.Utils.StrToByte(strLable + strAmount + newLine));
                        }

                        // The prepayment payment breakdown needs both the HandOpenAdvancePayInfo
                        // setting and a positive advance total. Three queries feed
                        // SetHandoverPayInfo, and nothing prints when it returns null or an empty
                        // list.
                        if (SysConfig.GetInstance().SysINIData.HandOpenAdvancePayInfo == "1" && handoverHmaster.TTLAdvanceAmt > 0)
                        {
                            // Three queries feed the breakdown: recharge payments for this
                            // handover and the form's StoreId, times-card data for the handover,
                            // and advance payments from SalesPayBLL.
                            DataSet dsPayAmount = SysManage.BLL.HandoverHBLL.GetInstance().GetTTLRechargePayByHandoverId(strHandoverId, StoreId);
                            //预付合计-预约定金支付统计
                            DataSet ds1 = SysManage.BLL.HandoverHBLL.GetInstance().GetItemTimesDataByHandoverId(strHandoverId);

                            DataSet ds2 = SalesPayBLL.GetInstance().GetTTLAdvanceByHandoverId(strHandoverId);


                            // SetHandoverPayInfo turns the three DataSets into entries with
                            // payName and payAmt. Its result alone decides whether the breakdown
                            // and its two separators print.
                            List<TableSalesPayDetail> payInfoList = SetHandoverPayInfo(dsPayAmount, ds1, ds2);

                            if (payInfoList != null && payInfoList.Count > 0)
                            {
                                //分界线--------
                                lstBytes.AddRange(Common.Utils.StrToByte(getDottedLineStr(i_printLength)));

                                // The heading is left-aligned, because the last alignment command
                                // in the buffer is the CmdTextLeft from the payment heading.
                                lstBytes.AddRange(Common.Utils.StrToByte("预付款支付统计" + newLine));
                                for (int i = 0; i < payInfoList.Count; i++)
                                {
                                    PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["CASHIER"]);
                                    // Each breakdown line is "name:amount" on a single line,
                                    // without the two-column padding used elsewhere.
                                    strAmount = payInfoList[i].payName + ":" + (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1" ? "***" : ConvertData.GetDecimalValue(payInfoList[i].payAmt).ToString(formatAmt));
                                    // Each entry ends with CRLF. A long name plus amount is
                                    // neither padded nor wrapped, so it can run past the paper
                                    // width.
                                    lstBytes.AddRange(Common.Utils.StrToByte(strAmount + newLine));
                                }
                                //分界线--------
                                lstBytes.AddRange(Common.Utils.StrToByte(getDottedLineStr(i_printLength)));
                            }
                        }
                        //销售笔数                 
                        if (handoverHmaster.TTLSalesTicket > 0)
                        {
                            // Counts print as plain integers and are never masked, even when
                            // BaseHiddenAmount is "1". Each count shows only when it is greater
                            // than zero.
                            strAmount = string.Format("{0}", handoverHmaster.TTLSalesTicket);
                            strLable = string.Format("{0}:", "销售笔数");
                            strLength = Common.Utils.StrLength(strLable);
                            strLable = getBlankStr(maxLength - strLength) + strLable;
                            strAmount = getBlankStr(i_printLength - maxLength - Common.Utils.StrLength(strAmount)) + strAmount;
                            lstBytes.AddRange(Common.Utils.StrToByte(strLable + strAmount + newLine));
                        }
                        //销售优惠                  
                        if (handoverHmaster.TtlDiscoutAmt > 0)
                        {
                            if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                            {
                                strAmount = "***";
                            }
                            else
                            {
                                // Discount and free amounts always use two decimals, N2, rather
                                // than the configured formatAmt.
                                strAmount = handoverHmaster.TtlDiscoutAmt.ToString("N2");
                            }
                            // The discount and sales-free lines test for greater than zero, so
                            // negative values are skipped rather than printed.
                            strLable = string.Format("{0}:", "销售优惠金额");
                            strLength = Common.Utils.StrLength(strLable);
                            strLable = getBlankStr(maxLength - strLength) + strLable;
                            strAmount = getBlankStr(i_printLength - maxLength - Common.Utils.StrLength(strAmount)) + strAmount;
                            lstBytes.AddRange(Common.Utils.StrToByte(strLable + strAmount + newLine));
                        }
                        //销售赠送
                        if (handoverHmaster.ttlSalesFreeAmt > 0)
                        {
                            if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                            {
                                strAmount = "***";
                            }
                            else
                            {
                                strAmount = handoverHmaster.ttlSalesFreeAmt.ToString("N2");
                            }
                            strLable = string.Format("{0}:", "销售赠送金额");
                            strLength = Common.Utils.StrLength(strLable);
                            strLable = getBlankStr(maxLength - strLength) + strLable;
                            strAmount = getBlankStr(i_printLength - maxLength - Common.Utils.StrLength(strAmount)) + strAmount;
                            lstBytes.AddRange(Common.Utils.StrToByte(strLable + strAmount + newLine));
                        }
                        //取消笔数                   
                        if (handoverHmaster.TTLVoidTicket > 0)
                        {
                            // Void count from TTLVoidTicket, with the same layout as the amount
                            // lines and no masking.
                            strAmount = string.Format("{0}", handoverHmaster.TTLVoidTicket);
                            strLable = string.Format("{0}:", "取消笔数");
                            strLength = Common.Utils.StrLength(strLable);
                            strLable = getBlankStr(maxLength - strLength) + strLable;
                            strAmount = getBlankStr(i_printLength - maxLength - Common.Utils.StrLength(strAmount)) + strAmount;
                            lstBytes.AddRange(Common.Utils.StrToByte(strLable + strAmount + newLine));
                        }

                        //退货笔数                    
                        if (handoverHmaster.TTLReturntTicket > 0)
                        {
                            strAmount = string.Format("{0}", handoverHmaster.TTLReturntTicket);
                            strLable = string.Format("{0}:", "退货笔数");
                            strLength = Common.Utils.StrLength(strLable);
                            strLable = getBlankStr(maxLength - strLength) + strLable;
                            strAmount = getBlankStr(i_printLength - maxLength - Common.Utils.StrLength(strAmount)) + strAmount;
                            lstBytes.AddRange(Common.Utils.StrToByte(strLable + strAmount + newLine));
                        }

                        //充值笔数                   
                        if (handoverHmaster.TTLRechargeTicket > 0)
                        {
                            // Recharge count from TTLRechargeTicket.
                            strAmount = string.Format("{0}", handoverHmaster.TTLRechargeTicket);
                            strLable = string.Format("{0}:", "充值笔数");
                            strLength = Common.Utils.StrLength(strLable);
                            strLable = getBlankStr(maxLength - strLength) + strLable;
                            strAmount = getBlankStr(i_printLength - maxLength - Common.Utils.StrLength(strAmount)) + strAmount;
                            lstBytes.AddRange(Common.Utils.StrToByte(strLable + strAmount + newLine));
                        }

                        //收支笔数                    
                        if (handoverHmaster.TtlIncTicket > 0)
                        {
                            // The label names cash income/expense, and the value is TtlIncTicket.
                            strAmount = string.Format("{0}", handoverHmaster.TtlIncTicket);
                            strLable = string.Format("{0}:", "现金收支笔数");
                            strLength = Common.Utils.StrLength(strLable);
                            strLable = getBlankStr(maxLength - strLength) + strLable;
                            strAmount = getBlankStr(i_printLength - maxLength - Common.Utils.StrLength(strAmount)) + strAmount;
                            lstBytes.AddRange(Common.Utils.StrToByte(strLable + strAmount + newLine));
                        }

                        //次卡笔数                   
                        if (handoverHmaster.TTLTimesTicket > 0)
                        {
                            strAmount = string.Format("{0}", handoverHmaster.TTLTimesTicket);
                            strLable = string.Format("{0}:", "次卡笔数");
                            strLength = Common.Utils.StrLength(strLable);
                            strLable = getBlankStr(maxLength - strLength) + strLable;
                            strAmount = getBlankStr(i_printLength - maxLength - Common.Utils.StrLength(strAmount)) + strAmount;
                            lstBytes.AddRange(Common.Utils.StrToByte(strLable + strAmount + newLine));
                        }

                        //次卡消费笔数                    
                        if (handoverHmaster.TTLTimesConsumeTicket > 0)
                        {
                            strAmount = string.Format("{0}", handoverHmaster.TTLTimesConsumeTicket);
                            strLable = string.Format("{0}:", "次卡消费笔数");
                            strLength = Common.Utils.StrLength(strLable);
                            strLable = getBlankStr(maxLength - strLength) + strLable;
                            strAmount = getBlankStr(i_printLength - maxLength - Common.Utils.StrLength(strAmount)) + strAmount;
                            lstBytes.AddRange(Common.Utils.StrToByte(strLable + strAmount + newLine));
                        }

                        //预定金笔数                    
                        if (handoverHmaster.ttlYdjTicket > 0)
                        {
                            // Deposit count from ttlYdjTicket.
                            strAmount = string.Format("{0}", handoverHmaster.ttlYdjTicket);
                            strLable = string.Format("{0}:", "预定金笔数");
                            strLength = Common.Utils.StrLength(strLable);
                            strLable = getBlankStr(maxLength - strLength) + strLable;
                            strAmount = getBlankStr(i_printLength - maxLength - Common.Utils.StrLength(strAmount)) + strAmount;
                            lstBytes.AddRange(Common.Utils.StrToByte(strLable + strAmount + newLine));
                        }

                        //订单笔数                        
                        if (handoverHmaster.ttlOrderTicket > 0)
                        {
                            // Order count from ttlOrderTicket. It is the last of the count lines
                            // before the separator.
                            strAmount = string.Format("{0}", handoverHmaster.ttlOrderTicket);
                            strLable = string.Format("{0}:", "订单笔数");
                            strLength = Common.Utils.StrLength(strLable);
                            strLable = getBlankStr(maxLength - strLength) + strLable;
                            strAmount = getBlankStr(i_printLength - maxLength - Common.Utils.StrLength(strAmount)) + strAmount;
                            lstBytes.AddRange(Common.Utils.StrToByte(strLable + strAmount + newLine));
                        }

                        //分界线------
                        lstBytes.AddRange(Common.Utils.StrToByte(getDottedLineStr(i_printLength)));

                        // Only the last element of isSalesDetail counts, because each pass
                        // overwrites the value. With no arguments the value stays 0, which skips
                        // item detail and falls through to the optional category-total block.
                        int isPrintSalesDetail = 0;
                        for (int i = 0; i < isSalesDetail.Length; i++)
                        {
                            isPrintSalesDetail = isSalesDetail[i];
                        }
                        //销售明细
                        if (isPrintSalesDetail == 1 || isPrintSalesDetail == 2)
                        {
                            // Values 1 and 2 take the same path through the code that follows. Any
                            // other value, including the default 0, goes to the category-total
                            // branch.
                            lstBytes.AddRange(PrintCmdByte.CmdTextMiddle());
                            lstBytes.AddRange(Common.Utils.StrToByte("销售明细" + newLine));
                            lstBytes.AddRange(PrintCmdByte.CmdTextLeft());

                            List<SalesDetailMaster> lstSales = null;
                            // This repeats the outer test, so one of the three queries below
                            // always assigns lstSales in this branch.
                            if (isPrintSalesDetail == 1 || isPrintSalesDetail == 2)
                            {
                                // HandDetailAddItemPrice adds a unit-price column (four columns
                                // instead of three), and PriceUnequalMerge sets the next flag
                                // passed to the query. Both queries filter by handover id through
                                // a bound parameter.
                                if (SysConfig.GetInstance().SysINIData.HandDetailAddItemPrice)
                                {
                                    if (SysConfig.GetInstance().SysINIData.PriceUnequalMerge)
                                    {
                                        // The first boolean follows HandDetailAddItemPrice and the
                                        // second follows PriceUnequalMerge. QtyNumber is passed on
                                        // as the number of quantity decimals.
                                        lstSales = SalesCommonBLL.GetInstance().GetSalesDetailList(" AND HandoverId=@HandoverId",
                                            new SQLiteParameter[] { new SQLiteParameter("@HandoverId", strHandoverId) }, true, true, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                                    }
                                    else
                                    {
                                        lstSales = SalesCommonBLL.GetInstance().GetSalesDetailList(" AND HandoverId=@HandoverId",
                                            new SQLiteParameter[] { new SQLiteParameter("@HandoverId", strHandoverId) }, true, false, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                                    }
                                }
                                else
                                {
                                    // Without the price column both flags are false, so
                                    // PriceUnequalMerge has no effect on this path.
                                    lstSales = SalesCommonBLL.GetInstance().GetSalesDetailList(" AND HandoverId=@HandoverId",
                                            new SQLiteParameter[] { new SQLiteParameter("@HandoverId", strHandoverId) }, false, false, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                                }
                            }
                            // The category list drives the loop below, and items come from
                            // lstSales by matching CategoryId. Items whose category is missing
                            // from this list are not printed.
                            List<SalesDetailMaster> lstSalesByCate = SalesCommonBLL.GetInstance().GetSalesDetailListGroupByCate(strHandoverId);

                            // A null item list skips the column header, the separators and every
                            // category. Only the "销售明细" heading above is left on the receipt.
                            if (lstSales != null)
                            {
                                // The column widths for each paper size are meant to add up to
                                // roughly one line. Item rows and headers are padded to these
                                // widths and end without a newline of their own.
                                List<int> lstTitleLength = new List<int>();
                                // Widths come from PrintCmdByte constants and use the same
                                // three-way match on PrintPaperSize as the line width, so the
                                // column set and the separator length always belong to one paper
                                // size.
                                if (SysConfig.GetInstance().SysINIData.HandDetailAddItemPrice)
                                {
                                    if (SysConfig.GetInstance().SysINIData.PrintPaperSize == "1")
                                    {
                                        lstTitleLength.Add(PrintCmdByte.TwelveNum);
                                        lstTitleLength.Add(PrintCmdByte.NineNum);
                                        lstTitleLength.Add(PrintCmdByte.ElevenNum);
                                        lstTitleLength.Add(PrintCmdByte.TenNum);
                                    }
                                    else if (SysConfig.GetInstance().SysINIData.PrintPaperSize == "2")
                                    {
                                        lstTitleLength.Add(PrintCmdByte.FourteenNum);
                                        lstTitleLength.Add(PrintCmdByte.TenNum);
                                        lstTitleLength.Add(PrintCmdByte.TwelveNum);
                                        lstTitleLength.Add(PrintCmdByte.TwelveNum);
                                    }
                                    else
                                    {
                                        lstTitleLength.Add(PrintCmdByte.NineNum);
                                        lstTitleLength.Add(PrintCmdByte.SevenNum);
                                        lstTitleLength.Add(PrintCmdByte.EightNum);
                                        lstTitleLength.Add(PrintCmdByte.EightNum);
                                    }
                                    String firTitle = "品名";
                                    String secTitle = "单价";
                                    String threTitle = "数量";
                                    String fouTitle = "金额";

                                    // The name header is left-aligned and padded on the right. The
                                    // price, quantity and amount headers are right-aligned, which
                                    // matches how item rows pad their values.
                                    String thirdTitle = firTitle + getBlankStr(lstTitleLength[0] - Common.Utils.StrLength(firTitle));
                                    String fourthTitle = getBlankStr(lstTitleLength[1] - Common.Utils.StrLength(secTitle)) + secTitle;
                                    String fifthTitle = getBlankStr(lstTitleLength[2] - Common.Utils.StrLength(threTitle)) + threTitle;
                                    String sixthTitle = getBlankStr(lstTitleLength[3] - Common.Utils.StrLength(fouTitle)) + fouTitle;
                                    lstBytes.AddRange(Common.Utils.StrToByte(thirdTitle + fourthTitle + fifthTitle + sixthTitle));
                                }
                                else
                                {
                                    if (SysConfig.GetInstance().SysINIData.PrintPaperSize == "1")
                                    {
                                        lstTitleLength.Add(PrintCmdByte.TwentyOneNum);
                                        lstTitleLength.Add(PrintCmdByte.ElevenNum);
                                        lstTitleLength.Add(PrintCmdByte.TenNum);
                                    }
                                    else if (SysConfig.GetInstance().SysINIData.PrintPaperSize == "2")
                                    {
                                        lstTitleLength.Add(PrintCmdByte.TwentyfourNum);
                                        lstTitleLength.Add(PrintCmdByte.TwelveNum);
                                        lstTitleLength.Add(PrintCmdByte.TwelveNum);
                                    }
                                    else
                                    {
                                        lstTitleLength.Add(PrintCmdByte.SixteenNum);
                                        lstTitleLength.Add(PrintCmdByte.EightNum);
                                        lstTitleLength.Add(PrintCmdByte.EightNum);
                                    }
                                    String firTitle = "品名";
                                    String secTitle = "数量";
                                    String threTitle = "金额";
                                    // Same padding rule for the three-column header, with quantity
                                    // now in the second column.
                                    String thirdTitle = firTitle + getBlankStr(lstTitleLength[0] - Common.Utils.StrLength(firTitle));
                                    String fourthTitle = getBlankStr(lstTitleLength[1] - Common.Utils.StrLength(secTitle)) + secTitle;
                                    String fifthTitle = getBlankStr(lstTitleLength[2] - Common.Utils.StrLength(threTitle)) + threTitle;
                                    lstBytes.AddRange(Common.Utils.StrToByte(thirdTitle + fourthTitle + fifthTitle));
                                }
                                //分界线------
                                lstBytes.AddRange(Common.Utils.StrToByte(getDottedLineStr(i_printLength)));
                                // These settings come from the POS section of the INI file. "1"
                                // turns on the item count after each category name and the
                                // per-category total line. The filter list is comma-separated
                                // category ids to leave out.
                                String strIsPrintCate = INIFile.GetInstance().IniReadValue("POS", INIType.IsPrintReceiptCate.ToString());

                                // When PtCateightCount is "1", a total line prints after each
                                // category's items.
                                String strPtCateightCount = INIFile.GetInstance().IniReadValue("POS", INIType.PtCateightCount.ToString());

                                // The split does not trim. A setting of "A, B" gives "A" and " B",
                                // so category B is not filtered. An empty setting yields one empty
                                // string, which matches only a category whose id is empty.
                                string[] strSelFilterCateId = INIFile.GetInstance().IniReadValue("POS", INIType.FilterPrintReceiptCateId.ToString()).Split(',');

                                // accumAmt holds the running total of the current category only.
                                decimal accumAmt = 0;

                                // Categories print in the order GetSalesDetailListGroupByCate
                                // returns them.
                                foreach (var objCate in lstSalesByCate)
                                {
                                    // The total is reset for each category, so the printed total
                                    // covers only that category's items.
                                    accumAmt = 0;
                                    // Filtered categories print no heading, items or separator.
                                    if (strSelFilterCateId.Contains(objCate.CategoryId))
                                    {

                                        continue;
                                    }
                                    PrintTpl.GetInstance().ConvertDB2Ticket(dictHandoverTemplate["TICKETNAME"]).Content
                                        = string.Format("{0}", objCate.CategoryName);
                                    if (strIsPrintCate == "1")
                                    {

                                        // The count is the number of item rows in this category,
                                        // not the sum of their quantities. It is printed only when
                                        // non-zero.
                                        int CateCount = lstSales.FindAll(delegate (SalesDetailMaster p)
                                        {
                                            return p.CategoryId == objCate.CategoryId;

                                        }).ToList().Count;

                                        // A category with no matching item rows prints its bare
                                        // name and then a separator. With three matching rows, the
                                        // heading is the name followed by "(数量:3)".
                                        if (CateCount == 0)
                                        {
                                            strAmount = string.Format("{0}", objCate.CategoryName);
                                        }
                                        else
                                        {
                                            strAmount = string.Format("{0}", objCate.CategoryName) + "(数量:" + CateCount + ")";
                                        }

                                    }
                                    else
                                    {
                                        strAmount = string.Format("{0}", objCate.CategoryName);
                                    }
                                    // The category heading starts at the left margin, while item
                                    // names below get one leading blank.
                                    lstBytes.AddRange(Common.Utils.StrToByte(strAmount + newLine));


                                    // These column strings are declared once per category and
                                    // reassigned for every item row.
                                    string firStr = string.Empty;
                                    string secStr = string.Empty;
                                    string thyStr = string.Empty;
                                    string fouStr = string.Empty;

                                    // Items are picked by CategoryId equality and keep their order
                                    // from lstSales.
                                    foreach (SalesDetailMaster obj in lstSales.FindAll(delegate (SalesDetailMaster p)
                                    {
                                        return p.CategoryId == objCate.CategoryId;
                                    }).ToList())
                                    {
                                        if (SysConfig.GetInstance().SysINIData.HandDetailAddItemPrice)
                                        {
                                            // The leading blank indents the item name under its
                                            // category heading and counts toward the first
                                            // column's width.
                                            firStr = string.Format(" {0}", obj.ItemName);
                                            if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                                            {
                                                secStr = "***";
                                            }
                                            else
                                            {
                                                // The unit price is formatted with ToString() and no
                                                // format string, so formatAmt does not apply. Its
                                                // digits depend on the value ReturnAmt returns.
                                                secStr = ReturnAmt(obj.SalesPrice).ToString();
                                            }

                                            // The quantity uses QtyNumber decimals, and the unit
                                            // name is appended only when IsPrintUnit is set.
                                            thyStr = (obj.SalesQty).ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber) + (SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit ? obj.UnitName : "");
                                            if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                                            {
                                                fouStr = "***";
                                            }
                                            else
                                            {
                                                // The line amount goes through ReturnAmt and is then
                                                // formatted with formatAmt, which is the same path
                                                // the category totals take.
                                                fouStr = ReturnAmt(obj.SalesAmt).ToString(formatAmt);
                                            }

                                            // A name wider than the first column goes on its own
                                            // line. The next line starts the price under the same
                                            // position by padding it to the first two column
                                            // widths combined. For example, with widths 9 and 7,
                                            // the price is right-aligned in 16 columns.
                                            if (Common.Utils.StrLength(firStr) > lstTitleLength[0])
                                            {
                                                // The wrapped name line is printed without padding,
                                                // so a very long name can itself run past the paper
                                                // width.
                                                lstBytes.AddRange(Common.Utils.StrToByte(firStr + newLine));
                                                secStr = getBlankStr(lstTitleLength[0] + lstTitleLength[1] - Common.Utils.StrLength(secStr)) + secStr;
                                                thyStr = getBlankStr(lstTitleLength[2] - Common.Utils.StrLength(thyStr)) + thyStr;
                                                fouStr = getBlankStr(lstTitleLength[3] - Common.Utils.StrLength(fouStr)) + fouStr;
                                                // The continuation row has no name column. Price,
                                                // quantity and amount still end in the same columns
                                                // as the header.
                                                lstBytes.AddRange(Common.Utils.StrToByte(secStr + thyStr + fouStr));
                                            }
                                            else
                                            {
                                                // The short-name case pads the name on the right so
                                                // that the price starts where the header's price
                                                // column starts.
                                                firStr = firStr + getBlankStr(lstTitleLength[0] - Common.Utils.StrLength(firStr));
                                                secStr = getBlankStr(lstTitleLength[1] - Common.Utils.StrLength(secStr)) + secStr;
                                                thyStr = getBlankStr(lstTitleLength[2] - Common.Utils.StrLength(thyStr)) + thyStr;
                                                fouStr = getBlankStr(lstTitleLength[3] - Common.Utils.StrLength(fouStr)) + fouStr;
                                                lstBytes.AddRange(Common.Utils.StrToByte(firStr + secStr + thyStr + fouStr));
                                            }

                                        }
                                        else
                                        {
                                            firStr = string.Format(" {0}", obj.ItemName);

                                            // In the three-column layout the second column is the
                                            // quantity, so the wrap case below pads the quantity
                                            // to the first two widths combined.
                                            secStr = (obj.SalesQty).ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber) + (SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit ? obj.UnitName : "");
                                            if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                                            {
                                                thyStr = "***";
                                            }
                                            else
                                            {
                                                thyStr = ReturnAmt(obj.SalesAmt).ToString(formatAmt);
                                            }

                                            if (Common.Utils.StrLength(firStr) > lstTitleLength[0])
                                            {
                                                lstBytes.AddRange(Common.Utils.StrToByte(firStr + newLine));
                                                secStr = getBlankStr(lstTitleLength[0] + lstTitleLength[1] - Common.Utils.StrLength(secStr)) + secStr;
                                                thyStr = getBlankStr(lstTitleLength[2] - Common.Utils.StrLength(thyStr)) + thyStr;
                                                lstBytes.AddRange(Common.Utils.StrToByte(secStr + thyStr));
                                            }
                                            else
                                            {
                                                firStr = firStr + getBlankStr(lstTitleLength[0] - Common.Utils.StrLength(firStr));
                                                secStr = getBlankStr(lstTitleLength[1] - Common.Utils.StrLength(secStr)) + secStr;
                                                thyStr = getBlankStr(lstTitleLength[2] - Common.Utils.StrLength(thyStr)) + thyStr;
                                                lstBytes.AddRange(Common.Utils.StrToByte(firStr + secStr + thyStr));
                                            }
                                        }
                                        // The running total adds the raw SalesAmt. The printed
                                        // item amounts go through ReturnAmt first, so the two can
                                        // differ.
                                        accumAmt += obj.SalesAmt;
                                    }
                                    if (strPtCateightCount == "1")
                                    { //打印合计栏
                                        if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                                        {
                                            strAmount = "***";
                                        }
                                        else
                                        {
                                            strAmount = accumAmt.ToString(formatAmt);
                                        }
                                        // The label is "合计:" and is not padded to column 13 like
                                        // the summary lines.
                                        strLable = string.Format("{0}:", "合计");
                                        strLength = Common.Utils.StrLength(strLable);

                                        // Unlike the amount lines above, the category total is
                                        // right-aligned over the full width after the label, not
                                        // from column 13.
                                        strAmount = getBlankStr(i_printLength - strLength - Common.Utils.StrLength(strAmount)) + strAmount;
                                        // No CRLF follows. With label width L and amount width A,
                                        // the amount gets i_printLength - L - A blanks, so the
                                        // line fills the width exactly and the separator follows
                                        // it.
                                        lstBytes.AddRange(Common.Utils.StrToByte(strLable + strAmount));

                                    }
                                    // A separator closes each category that was not filtered out,
                                    // whether or not its total line printed.
                                    lstBytes.AddRange(Common.Utils.StrToByte(getDottedLineStr(i_printLength)));


                                }

                            }
                        }
                        else
                        {

                            //打印销售明细合计按类别
                            if (SysConfig.GetInstance().SysINIData.PrintItemCateTotal == "1")
                            {
                                // The category-total table uses the same three width sets as the
                                // three-column item detail.
                                List<int> lstTitleLength = new List<int>();

                                if (SysConfig.GetInstance().SysINIData.PrintPaperSize == "1")
                                {
                                    lstTitleLength.Add(PrintCmdByte.TwentyOneNum);
                                    lstTitleLength.Add(PrintCmdByte.ElevenNum);
                                    lstTitleLength.Add(PrintCmdByte.TenNum);
                                }
                                else if (SysConfig.GetInstance().SysINIData.PrintPaperSize == "2")
                                {
                                    lstTitleLength.Add(PrintCmdByte.TwentyfourNum);
                                    lstTitleLength.Add(PrintCmdByte.TwelveNum);
                                    lstTitleLength.Add(PrintCmdByte.TwelveNum);
                                }
                                else
                                {
                                    lstTitleLength.Add(PrintCmdByte.SixteenNum);
                                    lstTitleLength.Add(PrintCmdByte.EightNum);
                                    lstTitleLength.Add(PrintCmdByte.EightNum);
                                }
                                String firTitle = "分类";
                                String secTitle = "数量";
                                String threTitle = "金额";
                                String thirdTitle = firTitle + getBlankStr(lstTitleLength[0] - Common.Utils.StrLength(firTitle));
                                String fourthTitle = getBlankStr(lstTitleLength[1] - Common.Utils.StrLength(secTitle)) + secTitle;
                                String fifthTitle = getBlankStr(lstTitleLength[2] - Common.Utils.StrLength(threTitle)) + threTitle;
                                // The header ends without CRLF, like the other column headers, and
                                // the dotted separator follows at once.
                                lstBytes.AddRange(Common.Utils.StrToByte(thirdTitle + fourthTitle + fifthTitle));
                                //分界线------
                                lstBytes.AddRange(Common.Utils.StrToByte(getDottedLineStr(i_printLength)));

                                // Category totals always use the unmerged, price-less item query.
                                // Quantity and amount are summed per category from those rows.
                                List<SalesDetailMaster> lstSales = SalesCommonBLL.GetInstance().GetSalesDetailList(" AND HandoverId=@HandoverId", new SQLiteParameter[] { new SQLiteParameter("@HandoverId", strHandoverId) }, false, false, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);

                                // The grouped list supplies the category order and names. Its
                                // rows' own amounts are not used, because totals are summed from
                                // lstSales below.
                                List<SalesDetailMaster> lstSalesByCate = SalesCommonBLL.GetInstance().GetSalesDetailListGroupByCate(strHandoverId);
                                // This block prints nothing when either the category list or the
                                // item list is empty or null.
                                if (lstSalesByCate != null && lstSalesByCate.Count > 0 && lstSales != null && lstSales.Count > 0)
                                {
                                    String firStr = string.Empty;
                                    String secStr = string.Empty;
                                    String thyStr = string.Empty;
                                    for (int i = 0; i < lstSalesByCate.Count; i++)
                                    {
                                        // Quantity and amount for a category are summed from the
                                        // item rows whose CategoryId matches. Each sum scans
                                        // lstSales again, two passes per category.
                                        decimal ttlQty = lstSales.Where(p => p.CategoryId == lstSalesByCate[i].CategoryId).Sum(p => p.SalesQty);
                                        decimal ttlAmt = lstSales.Where(p => p.CategoryId == lstSalesByCate[i].CategoryId).Sum(p => p.SalesAmt);
                                        // Categories are numbered from 1 in the order the grouped
                                        // query returns them.
                                        firStr = " " + (i + 1) + "." + lstSalesByCate[i].CategoryName;
                                        // The quantity total is never masked. For example, with
                                        // QtyNumber 2, a summed quantity of 5 prints as "5.00".
                                        secStr = ttlQty.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                                        if (SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1")
                                        {
                                            thyStr = "***";
                                        }
                                        else
                                        {
                                            // ReturnAmt is applied once to the category's summed
                                            // amount, not to each row.
                                            thyStr = (ReturnAmt(ttlAmt)).ToString(formatAmt);
                                        }
                                        // Same wrap rule as the item detail. A label wider than
                                        // the first column goes on its own line, and the numbers
                                        // move to the next row.
                                        if (Common.Utils.StrLength(firStr) > lstTitleLength[0])
                                        {
                                            lstBytes.AddRange(Common.Utils.StrToByte(firStr + newLine));
                                            secStr = getBlankStr(lstTitleLength[0] + lstTitleLength[1] - Common.Utils.StrLength(secStr)) + secStr;
                                            thyStr = getBlankStr(lstTitleLength[2] - Common.Utils.StrLength(thyStr)) + thyStr;
                                            lstBytes.AddRange(Common.Utils.StrToByte(secStr + thyStr));
                                        }
                                        else
                                        {
                                            firStr = firStr + getBlankStr(lstTitleLength[0] - Common.Utils.StrLength(firStr));
                                            secStr = getBlankStr(lstTitleLength[1] - Common.Utils.StrLength(secStr)) + secStr;
                                            thyStr = getBlankStr(lstTitleLength[2] - Common.Utils.StrLength(thyStr)) + thyStr;
                                            lstBytes.AddRange(Common.Utils.StrToByte(firStr + secStr + thyStr));
                                        }

                                    }

                                    //分界线------
                                    lstBytes.AddRange(Common.Utils.StrToByte(getDottedLineStr(i_printLength)));

                                    // The grand-total row rebuilds the same widths into a second
                                    // list.
                                    List<int> lstTitleSecLength = new List<int>();

                                    if (SysConfig.GetInstance().SysINIData.PrintPaperSize == "1")
                                    {
                                        lstTitleSecLength.Add(PrintCmdByte.TwentyOneNum);
                                        lstTitleSecLength.Add(PrintCmdByte.ElevenNum);
                                        lstTitleSecLength.Add(PrintCmdByte.TenNum);
                                    }
                                    else if (SysConfig.GetInstance().SysINIData.PrintPaperSize == "2")
                                    {
                                        lstTitleSecLength.Add(PrintCmdByte.TwentyfourNum);
                                        lstTitleSecLength.Add(PrintCmdByte.TwelveNum);
                                        lstTitleSecLength.Add(PrintCmdByte.TwelveNum);
                                    }
                                    else
                                    {
                                        lstTitleSecLength.Add(PrintCmdByte.SixteenNum);
                                        lstTitleSecLength.Add(PrintCmdByte.EightNum);
                                        lstTitleSecLength.Add(PrintCmdByte.EightNum);
                                    }
                                    String firTotalTitle = "分类合计";
                                    // The grand totals add up every item row, including any whose
                                    // category is not in the grouped list. The amount here is
                                    // masked under hidden amounts, and ReturnAmt is not applied.
                                    String secTotalTitle = lstSales.Sum(p => p.SalesQty).ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                                    String thyTotalTitle = SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount == "1" ? "***" : lstSales.Sum(p => p.SalesAmt).ToString(formatAmt);
                                    String thirdTotalTitle = firTotalTitle + getBlankStr(lstTitleSecLength[0] - Common.Utils.StrLength(firTotalTitle));
                                    String fourthTotalTitle = getBlankStr(lstTitleSecLength[1] - Common.Utils.StrLength(secTotalTitle)) + secTotalTitle;
                                    String fifthTotalTitle = getBlankStr(lstTitleSecLength[2] - Common.Utils.StrLength(thyTotalTitle)) + thyTotalTitle;
                                    lstBytes.AddRange(Common.Utils.StrToByte(thirdTotalTitle + fourthTotalTitle + fifthTotalTitle));
                                    lstBytes.AddRange(Common.Utils.StrToByte(getDottedLineStr(i_printLength)));

                                }

                            }
                        }
                        // The store information used for the condition below comes from SysConfig.
                        StoreMaster storeMaster = SysConfig.GetInstance().G_StoreInfo;
                        //测试体验门店打印
                        if (storeMaster != null && !string.IsNullOrEmpty(storeMaster.ParentId)
                            && storeMaster.ParentId.Equals("p3754187471327960781301444364836")
                            && isCateringTurnover)
                        {
                            // Lists items tied to this handover for the block below. A null table
                            // skips the block entirely, heading included.
                            DataTable dtTestDetail = ItemManage.BLL.SalesCommonBLL.GetInstance().GetListDetailByHandoverId(strHandoverId);
                            if (dtTestDetail != null)
                            {
                                // The block opens with a centred heading and returns to left
                                // alignment for its rows.
                                lstBytes.AddRange(PrintCmdByte.CmdTextMiddle());
                                lstBytes.AddRange(Common.Utils.StrToByte("蛋券支付商品" + newLine));
                                lstBytes.AddRange(PrintCmdByte.CmdTextLeft());

                                // Two-column widths for name and quantity, chosen by paper size
                                // like the other tables.
                                List<int> lstTestLength = new List<int>();
                                if (SysConfig.GetInstance().SysINIData.PrintPaperSize == "1")
                                {
                                    lstTestLength.Add(PrintCmdByte.TwentySevenNum);
                                    lstTestLength.Add(PrintCmdByte.FifteenNum);
                                }
                                else if (SysConfig.GetInstance().SysINIData.PrintPaperSize == "2")
                                {
                                    lstTestLength.Add(PrintCmdByte.ThirtyNum);
                                    lstTestLength.Add(PrintCmdByte.EighteenNum);

                                }
                                else
                                {
                                    lstTestLength.Add(PrintCmdByte.TwentyNum);
                                    lstTestLength.Add(PrintCmdByte.TwelveNum);
                                }
                                String firTitle = "品名";
                                String secTitle = "数量";

                                String thirdTitle = firTitle + getBlankStr(lstTestLength[0] - Common.Utils.StrLength(firTitle));
                                String fourthTitle = getBlankStr(lstTestLength[1] - Common.Utils.StrLength(secTitle)) + secTitle;
                                // The header ends without CRLF, and the item rows follow directly
                                // after it.
                                lstBytes.AddRange(Common.Utils.StrToByte(thirdTitle + fourthTitle));
                                foreach (DataRow item in dtTestDetail.Rows)
                                {
                                    // Name and quantity print as the cells' string forms. The
                                    // quantity is not reformatted with QtyNumber, unlike in the
                                    // other sections.
                                    string itemName = item["ItemName"].ToString() ?? "";
                                    string saleQty = item["SalesQty"].ToString() ?? "";
                                    // As in the item detail, long names wrap and the quantity is
                                    // right-aligned under the combined width of both columns.
                                    if (Common.Utils.StrLength(itemName) > lstTestLength[0])
                                    {
                                        lstBytes.AddRange(Common.Utils.StrToByte(itemName + newLine));
                                        saleQty = getBlankStr(lstTestLength[0] + lstTestLength[1] - Common.Utils.StrLength(saleQty)) + saleQty;
                                        lstBytes.AddRange(Common.Utils.StrToByte(saleQty));
                                    }
                                    else
                                    {
                                        itemName = itemName + getBlankStr(lstTestLength[0] - Common.Utils.StrLength(itemName));
                                        saleQty = getBlankStr(lstTestLength[1] - Common.Utils.StrLength(saleQty)) + saleQty;
                                        // Rows end without CRLF, as in the other column tables.
                                        lstBytes.AddRange(Common.Utils.StrToByte(itemName + saleQty));
                                    }
                                }
                                //分界线------
                                lstBytes.AddRange(Common.Utils.StrToByte(getDottedLineStr(i_printLength)));
                            }

                        }

                        // The closing line is centred, and that alignment stays in effect for the
                        // blank footer rows that follow.
                        lstBytes.AddRange(PrintCmdByte.CmdTextMiddle());
                        lstBytes.AddRange(Common.Utils.StrToByte("完成" + newLine));
                        // The copy count is narrowed through short before use. A count of zero or
                        // less runs the send loop zero times, so nothing reaches the printer even
                        // though the buffer was built.
                        int printCopyNum = (short)SysConfig.GetInstance().G_PrintSettingConfig.PrintHOTickerNum;

                        //页脚空行
                        if (SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow > 0)
                        {
                            // Blank lines are added after "完成" and before the cut, so the last
                            // printed line clears the cutter.
                            for (int i = 0; i < SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow; i++)
                            {
                                // Each footer row is a single blank plus Environment.NewLine. With
                                // FooterBlankRow 3, three such rows feed extra paper before the
                                // cut.
                                lstBytes.AddRange(Common.Utils.StrToByte(" " + Environment.NewLine));
                            }
                        }

                        // The cut command goes at the end of the buffer, after the footer blank
                        // rows. Each copy resends the whole buffer, so every copy is cut
                        // separately.
                        lstBytes.AddRange(PrintCmdByte.getCmdCutPaper());
                        // Only PrintType "1" runs the printer-ready check, and it checks the same
                        // printer name the spooler path uses.
                        if (!string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.PrintType)
                            && SysConfig.GetInstance().SysINIData.PrintType.Equals("1"))
                        {
                            // This status check only warns. The print loop below still runs
                            // whether or not the printer reports ready.
                            if (!Device.Printer.Printer.GetInstance().GetPrintStatus(pd.PrinterSettings.PrinterName))
                            {
                                DrasaRiaMessageBox.ShowMsg(" 请检查---其他--参数设置--硬件设置 中的前台小票是否开启或检查打印机是否有纸张.", 2);
                            }
                        }
                        // Every copy resends the same finished buffer, so the copies are
                        // identical, print time and cut included.
                        for (int i = 0; i < printCopyNum; i++)
                        {
                            // PrintType "2" with a non-empty IpPrint sends over the network. Every
                            // other combination sends to the Windows printer name chosen above.
                            if (!string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.PrintType)
                                && SysConfig.GetInstance().SysINIData.PrintType.Equals("2")
                                && !string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.IpPrint))
                            {
                                // The address must be a dotted IPv4 quad with each part 0–255, for
                                // example 192.168.1.100. Host names and ports fail this match, and
                                // the message is shown once per copy.
                                if (Regex.IsMatch(SysConfig.GetInstance().SysINIData.IpPrint, @"^((2[0-4]\d|25[0-5]|[01]?\d\d?)\.){3}(2[0-4]\d|25[0-5]|[01]?\d\d?)$"))
                                {
                                    // The socket is closed before every send, so each copy starts
                                    // a new connection.
                                    SocketPrinter.GetInstace().Close();
                                    // strPrintResult receives the socket printer's status text for
                                    // this copy, and the check below uses it.
                                    String strPrintResult = "";
                                    // The whole byte list is passed for each copy, and the IpPrint
                                    // setting is used as the address.
                                    SocketPrinter.GetInstace().IpPrint(SysConfig.GetInstance().SysINIData.IpPrint, lstBytes, out strPrintResult);
                                    // An empty result string counts as success. Only a non-empty
                                    // result without the success text is shown to the user.
                                    if (!string.IsNullOrEmpty(strPrintResult) && !strPrintResult.Contains("发送数据成功"))
                                    {
                                        // Failures are reported per copy. For example, an
                                        // unreachable printer with three copies configured shows
                                        // three messages.
                                        DrasaRiaMessageBox.ShowMsg(strPrintResult);
                                    }
                                }
                                else
                                {
                                    DrasaRiaMessageBox.ShowMsg(SysConfig.GetInstance().SysINIData.IpPrint + "不符合IP地址规则，请检查后重试！");
                                }
                            }
                            else
                            {
                                // Raw command bytes go straight to the spooler by printer name.
                                // The PrintDocument only supplies that name and is never printed
                                // through.
                                PrinterCmd.SendCmdData(pd.PrinterSettings.PrinterName, lstBytes.ToArray());
                            }
                        }
                    }
                }
            }
        }
    }
}
