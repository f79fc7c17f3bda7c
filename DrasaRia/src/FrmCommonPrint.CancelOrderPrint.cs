/*
 * Prints a receipt listing the items removed when a shopping cart is cancelled. It first loads the
 * shared print templates and a configured printer, and stops with a message if either is unusable.
 * The receipt is built as an ordered list of template-derived content entries: a header, a
 * two-column name/quantity table, and a quantity subtotal. It is sent to the printer once, and
 * success is written to the business log. The rest of the partial class holds the form's designer
 * disposal and layout code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

using DrasaRia.TData;
using DrasaRia.ItemManage.Entity;
using DrasaRia.CustManage.Entity;
using DrasaRia.Common;
using DrasaRia.Device.Printer;
using DrasaRia.Device;
using DrasaRia.TLog;
using DrasaRia.SysManage.Entity;
using DrasaRia.API;
using DrasaRia.ItemManage.BLL;

namespace DrasaRia
{
    /// <summary>
    /// 公共打印详单
    /// </summary>
    public partial class FrmCommonPrint: BaseForm
    {
        private void doPrintCancelOrder(List<SalesDetailMaster> salesDetails, string cashier, string storeName)
        {            
            //加载模板数据
            var objPrintTemplateMasterr = PTemplateManager.GetInstance().dictStorageTemplate;
            // If there are no templates, nothing is printed; the method returns before the printer
            // is touched.
            if (objPrintTemplateMasterr == null || objPrintTemplateMasterr.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("公共打印模板数据有误，请检查！");
                return;
            }
            //加载打印机配置信息
            using (PrintDocument prtdoc = new PrintDocument())
            {
                string ReceiptPrinter = SysConfig.GetInstance().SysINIData.SalePrinter;
                // An empty SalePrinter setting falls back to the system default printer's name.
                prtdoc.PrinterSettings.PrinterName = string.IsNullOrEmpty(ReceiptPrinter) ? prtdoc.DefaultPageSettings.PrinterSettings.PrinterName : ReceiptPrinter;
                // An unknown or unavailable printer name makes IsValid false; returning inside the
                // using block still disposes prtdoc.
                if (prtdoc.PrinterSettings.IsValid == false)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
                prtdoc.PrinterSettings.DefaultPageSettings.Margins.Left = 0; //设置边距
                prtdoc.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
                prtdoc.PrinterSettings.DefaultPageSettings.Margins.Right = 0;
                prtdoc.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;
                TicketContent TC = null;
                DrasaRia.Device.Printer.Ticket Ticket = new DrasaRia.Device.Printer.Ticket();
                if (Ticket == null) return;
                //标题
                TC = PrintTpl.GetInstance().ConvertDB2Ticket(objPrintTemplateMasterr["TICKETNAME"]);
                TC.Content =storeName.Trim();
                TC.FixedMode = 3;
                Ticket.Content.Add(TC);//标题
                TC = PrintTpl.GetInstance().ConvertDB2Ticket(objPrintTemplateMasterr["TICKETNO"]);
                TC.Content = "单据:购物车取消单";
                TC.FixedMode = 3;
                Ticket.Content.Add(TC);
                TC = PrintTpl.GetInstance().ConvertDB2Ticket(objPrintTemplateMasterr["TICKETNO"]);
                TC.Content = "收银员:" + cashier;
                TC.FixedMode = 4;
                Ticket.Content.Add(TC);
                TC = PrintTpl.GetInstance().ConvertDB2Ticket(objPrintTemplateMasterr["TIME"]);
                TC.Content = "打印时间:" + SysConfig.CurrentDateTimeString;
                TC.FixedMode = 4;
                Ticket.Content.Add(TC);
                TC = PrintTpl.GetInstance().ConvertDB2Ticket(objPrintTemplateMasterr["CSPLIT"]);
                Ticket.Content.Add(TC);
                  
                       //打印明细
                if (salesDetails != null)
                {
                    // Each table row is a pair of entries: the first has IsLineHead 1 and
                    // WidthPercent 70, the second IsLineHead 0 and 30, so the two widths add up to
                    // 100.
                    TC = PrintTpl.GetInstance().ConvertDB2Ticket(objPrintTemplateMasterr["TICKETNAME"]);
                    TC.Content = "品名";
                    TC.FixedMode = 1;
                    TC.IsLineHead = 1;
                    TC.IsWrap = 0;
                    TC.TextAlign = 0;
                    TC.WidthPercent = 70;
                    TC.FontSize =9;
                    Ticket.Content.Add(TC);//头部                                
                    TC = PrintTpl.GetInstance().ConvertDB2Ticket(objPrintTemplateMasterr["TICKETNAME"]);
                    TC.Content = "数量";
                    TC.WidthPercent = 30;
                    TC.IsLineHead = 0;
                    TC.IsWrap = 0;
                    TC.TextAlign = 2;
                    TC.FixedMode = 1;
                    TC.FontSize = 9;
                    Ticket.Content.Add(TC);//头部

                    // A separator between the column header and the item rows.
                    TC = PrintTpl.GetInstance().ConvertDB2Ticket(objPrintTemplateMasterr["CSPLIT"]);
                    Ticket.Content.Add(TC);

                    foreach (var salesDetailMaster in salesDetails)
                    {
                        TC = PrintTpl.GetInstance().ConvertDB2Ticket(objPrintTemplateMasterr["TICKETNAME"]);
                        TC.Content =salesDetailMaster.ItemName.ToString();
                        TC.FixedMode = 1;
                        TC.IsLineHead = 1;
                        TC.IsWrap = 0;
                        TC.TextAlign = 0;
                        TC.WidthPercent = 70;
                        TC.FontSize =9;
                        TC.TextAlign = 0;
                        Ticket.Content.Add(TC);

                        TC = PrintTpl.GetInstance().ConvertDB2Ticket(objPrintTemplateMasterr["TICKETNAME"]);
                        // The quantity is rounded to 2 places (banker's rounding) and then
                        // formatted with QtyNumber decimals. For example, 1.235 becomes 1.24,
                        // printed as "1.240" when QtyNumber is 3 or "1" when it is 0; N formatting
                        // also adds the culture's group separators.
                        TC.Content = decimal.Round(salesDetailMaster.SalesQty.GetDecimal(), 2).ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                        TC.FixedMode = 1;
                        TC.IsLineHead = 0;
                        TC.IsWrap = 0;
                        TC.WidthPercent = 30;
                        TC.FontSize = 9;
                        TC.TextAlign = 2;
                        Ticket.Content.Add(TC);
                    }
                }
                TC = PrintTpl.GetInstance().ConvertDB2Ticket(objPrintTemplateMasterr["CSPLIT"]);
                Ticket.Content.Add(TC);

                // The subtotal rows sit outside the null check on salesDetails, so a null list
                // is summed as an empty one below.
                TC = PrintTpl.GetInstance().ConvertDB2Ticket(objPrintTemplateMasterr["TICKETNAME"]);
                TC.Content = "小计：";
                TC.FixedMode = 1;
                TC.IsLineHead = 1;
                TC.IsWrap = 0;
                TC.TextAlign =  0;
                TC.WidthPercent = 70;
                TC.FontSize = 9;
                Ticket.Content.Add(TC);

                TC = PrintTpl.GetInstance().ConvertDB2Ticket(objPrintTemplateMasterr["TICKETNAME"]);
                // The raw quantities are summed without the 2-place rounding applied to each row.
                // For example, three rows of 0.333 with QtyNumber 2 each print as 0.33, but the
                // subtotal is 0.999, which prints as "1.00".
                TC.Content = (salesDetails ?? new List<SalesDetailMaster>()).Sum(p => p.SalesQty).ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                TC.WidthPercent = 30;
                TC.IsLineHead = 0;
                TC.IsWrap = 0;
                TC.TextAlign = 2;
                TC.FixedMode = 1;
                TC.FontSize = 9;
                Ticket.Content.Add(TC);

                //打印单数
                int iPrintCount = 1;
                string sResult = null;
                // iPrintCount is fixed at 1, so exactly one copy is printed per call.
                for (int iCount = 0; iCount < iPrintCount; iCount++)
                {
                    // DoPrint returns an empty string on success and a message otherwise. Font,
                    // row spacing and trailing blank rows come from the print settings.
                    sResult = Printer.GetInstance().DoPrint(prtdoc, Ticket,SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType,SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace, SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow, null);
                    if (!string.IsNullOrEmpty(sResult))
                    {
                        DrasaRiaMessageBox.ShowMsg(sResult, "提示");
                    }
                    else
                    {
                        // The printer's status is checked only after DoPrint reports no error; a
                        // false status shows the power/paper hint instead of logging.
                        if (Printer.GetInstance().GetPrintStatus(prtdoc.PrinterSettings.PrinterName) == false)
                            DrasaRiaMessageBox.ShowMsg("请检查打印机是否开启或无纸张.");
                        else
                        {//记录日志显示
                            // The log line records the logged-in staff code and the form's PrintNo
                            // value, which this method does not assign.
                            Log.SaveLogByBusiness(string.Format("操作人员:{0},单据号:[{1}]打印成功", SysConfig.GetInstance().G_LoginStaff.StaffCode, PrintNo));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Designer disposal: the components container is released only on an explicit Dispose, not
        /// during finalization, and then the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// SuspendLayout and ResumeLayout(false) group the size and scaling changes so the form
        /// lays out once, without forcing an immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(353, 323);
            this.Name = "FrmCommonPrint";
            this.Text = "FrmCommonPrint";
            this.ResumeLayout(false);
        }

    }
}
