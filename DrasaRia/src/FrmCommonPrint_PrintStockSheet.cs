/*
 * Builds a stock-count list ticket from a table of items and a category name, then sends it to the
 * front-desk sale printer. Every ticket entry starts from a row of the sale-ticket template
 * dictionary, converted by PrintTpl and then given its own text and layout values. The ticket is
 * laid out in this order: a title and header block, a two-column heading, the category line, and
 * one name/quantity pair per item. Printing repeats once per configured copy, and each attempt
 * reports either the message returned by the printer or a printer-status warning.
 */
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using DrasaRia.Device.Printer;
using System.Drawing.Printing;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.Common;
namespace DrasaRia
{
    public partial class FrmCommonPrint : BaseForm
    {
        /// <summary>
        /// 查询库存打印
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="cateName"></param>
        private void doQueryStockPrint(DataTable dt, string cateName)
        {
            // The template keys TICKETNAME, SSPLIT1, ITEMNAME and ITEMQTY are indexed directly
            // further down, so a dictionary without one of them throws KeyNotFoundException.
            Dictionary<string, PrintTemplateMaster> dictTemplate = PTemplateManager.GetInstance().dictSaleTicketTemplate;
            if (dictTemplate == null || dictTemplate.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("销售单打印模板数据有误，请检查！");
                return;
            }
            // Returns silently, with no message, when there is no table or the category name is
            // exactly the empty string.
            if (dt == null || cateName == "")
            {
                return;
            }
            using (PrintDocument pDCustomTicket = new PrintDocument())
            {
                string printerName = SysConfig.GetInstance().SysINIData.SalePrinter;
                // An empty configured sale printer falls back to the document's default printer
                // name.
                pDCustomTicket.PrinterSettings.PrinterName = string.IsNullOrEmpty(printerName) ? pDCustomTicket.DefaultPageSettings.PrinterSettings.PrinterName : printerName;
                if (!pDCustomTicket.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
                // Zero margins on all four sides let the ticket content start at the paper edge.
                pDCustomTicket.PrinterSettings.DefaultPageSettings.Margins.Left = 0;
                pDCustomTicket.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
                pDCustomTicket.PrinterSettings.DefaultPageSettings.Margins.Right = 0;
                pDCustomTicket.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;
                // A value of zero or less skips the print loop below, so nothing is printed and no
                // message is shown.
                int printCount = (short)SysConfig.GetInstance().G_PrintSettingConfig.PrintTickerNum;
                bool isPrintSrcPrice = SysConfig.GetInstance().G_PrintSettingConfig.IsPrintSrcPrice;
                //创建收银单
                Ticket dd = new Ticket();
                if (null == dd)
                {
                    return;
                }
                //添加标题
                TicketContent tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TICKETNAME"]);
                // FixedMode 3 is set on every header and column-heading entry; the item entries
                // below use 0.
                tc.Content = "盘点清单";
                tc.IsPrint = 1;
                tc.FixedMode = 3;
                dd.Content.Add(tc);
                //添加门店信息
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TICKETNAME"]);
                tc.Content = "店铺名称:" + CommonLablePrint.GetCustomStoreName();
                tc.IsPrint = 1;
                tc.TextAlign = 0;
                tc.FixedMode = 3;
                tc.FontSize = 9;
                dd.Content.Add(tc);

                //添加POS信息
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TICKETNAME"]);
                tc.Content = "收银机编号:" + POSId;
                tc.IsPrint = 1;
                tc.TextAlign = 0;
                tc.FixedMode = 3;
                tc.FontSize = 9;
                dd.Content.Add(tc);

                //添加时间
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TICKETNAME"]);
                tc.Content = "打印时间:" + SysConfig.CurrentDateTimeString;
                tc.IsPrint = 1;
                tc.TextAlign = 0;
                tc.FixedMode = 3;
                tc.FontSize = 9;
                dd.Content.Add(tc);

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["SSPLIT1"]);
                dd.Content.Add(tc);

                // This entry and the next form one heading line: IsLineHead 1 starts the line, and
                // the widths of 80 and 20 percent fill it. FixedMode is assigned twice here, and
                // the later value of 3 is the one kept.
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TICKETNAME"]);
                tc.Content = "品名(条码)";
                tc.FixedMode = 1;
                tc.IsLineHead = 1;
                tc.IsWrap = 0;
                tc.TextAlign = 0;
                tc.WidthPercent = 80;
                tc.IsPrint = 1;
                tc.FixedMode = 3;
                tc.FontSize = 9;
                dd.Content.Add(tc);

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TICKETNAME"]);
                tc.Content = "库存";
                tc.WidthPercent = 20;
                tc.IsLineHead = 0;
                tc.IsWrap = 0;
                tc.TextAlign = 2;
                tc.FixedMode = 1;
                tc.IsPrint = 1;
                tc.FixedMode = 3;
                tc.FontSize = 9;
                dd.Content.Add(tc);

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["SSPLIT1"]);
                dd.Content.Add(tc);

                //分类名称
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["ITEMNAME"]);
                // The ITEMNAME template is used here with FixedMode 0 so the category line is
                // styled like the item lines.
                tc.Content = "分类名称:" + cateName;
                tc.TextAlign = 0;
                tc.FixedMode = 0;
                dd.Content.Add(tc);

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["SSPLIT1"]);
                dd.Content.Add(tc);

                //商品信息
                if (dt != null)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Rows whose itemCode is empty are skipped, and a DBNull code also becomes
                        // "" through ToString. The numbering still uses the row index, so a
                        // skipped second row gives the entries 1. and 3.
                        if (dt.Rows[i]["itemCode"].ToString() != "")
                        {
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["ITEMNAME"]);
                            // For example, row index 0 with name Cola and code 6901 prints
                            // "1.Cola(6901)".
                            tc.Content = (i + 1) + "." + dt.Rows[i]["itemName"].ToString() + "(" + dt.Rows[i]["itemCode"].ToString() + ")";
                            tc.TextAlign = 0;
                            tc.FixedMode = 0;
                            tc.WidthPercent = 80;
                            dd.Content.Add(tc);

                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["ITEMQTY"]);
                            // The quantity column is right-aligned (TextAlign 2) at 20 percent
                            // width, which matches the 库存 heading column.
                            tc.Content = dt.Rows[i]["qty"].ToString();
                            tc.TextAlign = 2;
                            tc.FixedMode = 0;
                            tc.WidthPercent = 20;
                            dd.Content.Add(tc);
                        }
                    }
                }
                string strResult = null;
                // Each copy is a separate DoPrint call. A failure is reported but does not stop
                // the loop, so the same message can appear once per copy.
                for (int i = 0; i < printCount; i++)
                {
                    strResult = Printer.GetInstance().DoPrint(pDCustomTicket, dd,
                        SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType,
                        SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace,
                        SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow,
                        null);
                    // A non-empty result from DoPrint is shown as the error text.
                    if (!string.IsNullOrEmpty(strResult))
                    {
                        DrasaRiaMessageBox.ShowMsg(strResult, "提示");
                    }
                    else
                    {
                        // When DoPrint returns no message, the printer status is still checked by
                        // name, and a status of false shows the hardware-settings and paper hint.
                        if (!Printer.GetInstance().GetPrintStatus(pDCustomTicket.PrinterSettings.PrinterName))
                        {
                            DrasaRiaMessageBox.ShowMsg(" 请检查---其他--参数设置--硬件设置 中的前台小票是否开启或检查打印机是否有纸张.", 2);
                        }
                    }
                }

            }
        }
    }
}
