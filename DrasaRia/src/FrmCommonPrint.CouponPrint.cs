/*
 * Builds and prints four kinds of receipt tickets for this form: a coupon slip, a gift-package
 * sales slip, a coupon-sales slip laid out from the coupon's own line template, and a
 * points-exchange slip. Each method follows the same path. It reads the shared charge-template
 * dictionary from PTemplateManager, points a PrintDocument at the configured sale printer or the
 * system default, and sets the margins to zero. It then fills a Ticket with TicketContent lines
 * that ConvertDB2Ticket builds from the "TICKETNAME", "SHOPNAME", "TIME" and "CSPLIT" template
 * entries, overwriting their text. The finished ticket goes to Printer.DoPrint once per copy, and
 * after each copy the printer status decides between a warning box and a business log entry that
 * cites the form's PrintNo. Every method returns void, so callers learn of problems only through
 * message boxes or, for coupon sales, the error log.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.Device.Printer;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;

namespace DrasaRia
{
    public partial class FrmCommonPrint : BaseForm
    {
        /// <summary>
        /// 优惠券打印
        /// </summary>
        /// <param name="posCoupondetail">优惠券信息</param>
        private void doCouponPrint(PosCoupondetail posCoupondetail)
        {
            #region 模板数据加载判断
            // The template dictionary is shared state loaded elsewhere; if it is null or empty the
            // user gets a message and nothing is printed. Lines below index it directly, so the
            // "TICKETNAME", "SHOPNAME" and "TIME" keys must all exist or the indexer throws.
            Dictionary<string, PrintTemplateMaster> dictTemplate = PTemplateManager.GetInstance().dictChargeTemplate;
            if (dictTemplate == null || dictTemplate.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("打印模板数据有误，请检查！");
                return;
            }
            #endregion
            // The using block disposes the PrintDocument on every exit, including the early
            // returns, and only after all copies have been sent.
            using (PrintDocument printDocument = new PrintDocument())
            {
                // The sale printer name comes from the INI settings; when it is empty, the name
                // already set in the document's default page settings is used.
                string printerName = SysConfig.GetInstance().SysINIData.SalePrinter;
                if (!string.IsNullOrEmpty(printerName))
                    printDocument.PrinterSettings.PrinterName = printerName;
                else
                    printDocument.PrinterSettings.PrinterName = printDocument.DefaultPageSettings.PrinterSettings.PrinterName;
                // IsValid is false when the chosen name does not match an installed printer, so
                // the method stops before building any ticket content.
                if (!printDocument.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
                // All four margins of the default page settings are set to 0, so template
                // coordinates are not shifted by page margins.
                printDocument.PrinterSettings.DefaultPageSettings.Margins.Left = 0;//左边距
                printDocument.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
                printDocument.PrinterSettings.DefaultPageSettings.Margins.Right = 0;
                printDocument.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;
                // Holds the line currently being built. It is reassigned for every line, and each
                // line is added to ticket.Content in the order it is built.
                TicketContent ticketContent;//票据打印内容
                Ticket ticket = new Ticket();
                if (null == ticket)
                {
                    return;
                }
                //票据名
                string ticketName = dictTemplate["TICKETNAME"].Content;//模板标题
                                                                        //打印样式
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TICKETNAME"]);
                // Keeps the TICKETNAME template's styling but replaces its text with the fixed
                // coupon title and forces font size 12.
                ticketContent.Content = "优惠券";
                ticketContent.FontSize = 12;
                ticket.Content.Add(ticketContent);
                //保管提示
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["SHOPNAME"]);
                // Reuses the SHOPNAME template's style to print a fixed notice asking the holder
                // to keep the coupon safe, instead of a store name.
                ticketContent.Content = "请妥善保管,及时使用,遗失不补";
                ticketContent.FixedMode = 3;
                ticket.Content.Add(ticketContent);
                string couponNo = posCoupondetail.couponNo;
                // Inserts a code image for the coupon number, produced by Printer.GetPrintCodeImg,
                // between the notice and the text lines.
                ticket.Content.Add(Printer.GetPrintCodeImg(couponNo));
                //空行
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TIME"]);
                // A newline-only line styled like TIME. Its Y is raised by 50 over the value
                // ConvertDB2Ticket gives, and the name and code lines that follow get the same +50
                // offset.
                ticketContent.Content = "\n";
                ticketContent.FixedMode = 4;
                ticketContent.Y = ticketContent.Y + 50;
                ticket.Content.Add(ticketContent);
                //优惠券名称
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TIME"]);
                ticketContent.Content = "优惠券名称:" + posCoupondetail.couponName;
                ticketContent.FixedMode = 4;
                ticketContent.Y = ticketContent.Y + 50;
                ticket.Content.Add(ticketContent);
                //优惠券码
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TIME"]);
                ticketContent.Content = "优惠券码:" + couponNo;
                ticketContent.FixedMode = 4;
                ticketContent.Y = ticketContent.Y + 50;
                ticket.Content.Add(ticketContent);
                //如有任何问题请联系门店服务台
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TIME"]);
                // From here on, the remaining fixed lines keep the template's Y with no extra
                // offset.
                ticketContent.Content = "如有任何问题请联系门店服务台";
                ticketContent.FixedMode = 4;
                ticket.Content.Add(ticketContent);
                //优惠券使用规则:
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TIME"]);
                ticketContent.Content = "优惠券使用规则:";
                ticketContent.FixedMode = 4;
                ticket.Content.Add(ticketContent);
                //该券只能在有效期内购买商品时使用
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TIME"]);
                ticketContent.Content = "该券只能在有效期内购买商品时使用";
                ticketContent.FixedMode = 4;
                ticket.Content.Add(ticketContent);
                //该券不可分次使用
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TIME"]);
                ticketContent.Content = "该券不可分次使用";
                ticketContent.FixedMode = 4;
                ticket.Content.Add(ticketContent);
                // The copy count is fixed through DataParse.GetInt(1) here. The gift and exchange
                // slips instead take their counts from their records.
                int iPrintCopyCont = DataParse.GetInt(1);
                string strMessage = null;
                // Each copy is printed and checked on its own. A failure on one copy shows a
                // message but does not stop the remaining copies.
                for (int intRowCont = 0; intRowCont < iPrintCopyCont; intRowCont++)
                {
                    // Font type, row spacing and footer blank rows all come from the global print
                    // settings. A non-empty return value is error text from the printer layer.
                    strMessage = Printer.GetInstance().DoPrint(printDocument, ticket, SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType, SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace, SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow);
                    if (!string.IsNullOrEmpty(strMessage))
                    {
                        DrasaRiaMessageBox.ShowMsg(strMessage, "提示");
                    }
                    else
                    {
                        // After a successful send, GetPrintStatus on the same printer name decides
                        // whether to warn that the printer may be off or out of paper. In that
                        // case nothing is logged for the copy.
                        if (!Printer.GetInstance().GetPrintStatus(printDocument.PrinterSettings.PrinterName))
                        {
                            DrasaRiaMessageBox.ShowMsg("请检查打印机是否开启或无纸张.");
                        }
                        else
                        {
                            // The success entry records the logged-in staff code and the form's
                            // PrintNo, not the coupon number.
                            TLog.Log.SaveLogByBusiness(string.Format("操作人员:{0},单据号:[{1}]打印成功", SysConfig.GetInstance().G_LoginStaff.StaffCode, PrintNo));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 礼包打印
        /// </summary>
        /// <param name="cpd"></param>
        private void doGiftPackagePrint(CustgiftpackageledgerMaster cpd)
        {
            #region 模板数据加载判断
            // Same guard as the coupon slip: an empty or missing template dictionary stops
            // printing with a message.
            Dictionary<string, PrintTemplateMaster> dictTemplate = PTemplateManager.GetInstance().dictChargeTemplate;
            if (dictTemplate == null || dictTemplate.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("打印模板数据有误，请检查！");
                return;
            }
            #endregion
            using (PrintDocument printDocument = new PrintDocument())
            {
                // Printer selection matches the other methods: the configured sale printer, or the
                // default name when the setting is empty.
                string printerName = SysConfig.GetInstance().SysINIData.SalePrinter;
                if (!string.IsNullOrEmpty(printerName))
                    printDocument.PrinterSettings.PrinterName = printerName;
                else
                    printDocument.PrinterSettings.PrinterName = printDocument.DefaultPageSettings.PrinterSettings.PrinterName;
                printDocument.PrinterSettings.DefaultPageSettings.Margins.Left = 0;//左边距
                printDocument.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
                printDocument.PrinterSettings.DefaultPageSettings.Margins.Right = 0;
                printDocument.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;
                TicketContent ticketContent;//票据打印内容
                Ticket ticket = new Ticket();
                if (null == ticket)
                {
                    return;
                }
                //票据名
                string ticketName = dictTemplate["TICKETNAME"].Content;//模板标题
                                                                        //打印样式
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TICKETNAME"]);
                // The title keeps the TICKETNAME template's own font size; only its text is
                // replaced with the gift-package sale title.
                ticketContent.Content = "礼包销售";
                ticket.Content.Add(ticketContent);
                //门店名称
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["SHOPNAME"]);
                // The store name comes from CommonLablePrint.GetCustomStoreName and uses the
                // SHOPNAME template's style.
                ticketContent.Content = CommonLablePrint.GetCustomStoreName();
                ticketContent.FixedMode = 3;
                ticket.Content.Add(ticketContent);
                //收银机
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TIME"]);
                // The terminal id comes from the ledger record, but the cashier on the next line
                // is the currently logged-in staff member, not a value stored with the sale.
                ticketContent.Content = "收银机:" + cpd.posId;
                ticketContent.FixedMode = 4;
                ticket.Content.Add(ticketContent);
                //收银员工号
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TIME"]);
                ticketContent.Content = "收银员:" + SysConfig.GetInstance().G_LoginStaff.StaffCode;
                ticketContent.FixedMode = 4;
                ticket.Content.Add(ticketContent);
                //导购员
                if (!string.IsNullOrEmpty(cpd.salesmanId))
                {
                    // The salesman line is added only when salesmanId is non-empty. It prints
                    // salesmanName, so an id with an empty name prints just the label.
                    ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TIME"]);
                    ticketContent.Content = "导购员:" + cpd.salesmanName;
                    ticketContent.FixedMode = 4;
                    ticket.Content.Add(ticketContent);
                }
                //购买时间
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TIME"]);
                // createdTime is concatenated with its default string conversion, so its format
                // follows the field's type and the current culture.
                ticketContent.Content = "购买时间:" + cpd.createdTime;
                ticketContent.FixedMode = 4;
                ticket.Content.Add(ticketContent);
                // The CSPLIT entry is added unchanged as a separator between the header block and
                // the package name, and again after the name.
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["CSPLIT"]);
                ticket.Content.Add(ticketContent);

                //礼包名称
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TIME"]);
                ticketContent.Content = "礼包名称:" + cpd.packageName;
                ticketContent.FixedMode = 4;
                ticket.Content.Add(ticketContent);
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["CSPLIT"]);
                ticket.Content.Add(ticketContent);
                //金额
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TIME"]);
                // payAmt is printed after a yuan sign using its default string form, with no
                // rounding or fixed decimals applied here.
                ticketContent.Content = "金额: ¥" + cpd.payAmt;
                ticketContent.FixedMode = 4;
                ticket.Content.Add(ticketContent);
                //会员卡号
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TIME"]);
                ticketContent.Content = "会员卡号: " + cpd.custCode;
                ticketContent.FixedMode = 4;
                ticket.Content.Add(ticketContent);
                //支付方式
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TIME"]);
                ticketContent.Content = "支付方式: " + cpd.payName;
                ticketContent.FixedMode = 4;
                ticket.Content.Add(ticketContent);
                //业务编号
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TIME"]);
                ticketContent.Content = "业务编号: " + cpd.transNo;
                ticketContent.FixedMode = 4;
                ticket.Content.Add(ticketContent);

                // The copy count is the record's printNum parsed by DataParse.GetInt. A count of 0
                // or less skips the loop, so nothing prints and no message appears.
                int iPrintCopyCont = DataParse.GetInt(cpd.printNum);
                string strMessage = null;
                for (int intRowCont = 0; intRowCont < iPrintCopyCont; intRowCont++)
                {
                    strMessage = Printer.GetInstance().DoPrint(printDocument, ticket, SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType, SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace, SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow);
                    if (!string.IsNullOrEmpty(strMessage))
                    {
                        DrasaRiaMessageBox.ShowMsg(strMessage, "提示");
                    }
                    else
                    {
                        if (!Printer.GetInstance().GetPrintStatus(printDocument.PrinterSettings.PrinterName))
                        {
                            DrasaRiaMessageBox.ShowMsg("请检查打印机是否开启或无纸张.");
                        }
                        else
                        {
                            TLog.Log.SaveLogByBusiness(string.Format("操作人员:{0},单据号:[{1}]打印成功", SysConfig.GetInstance().G_LoginStaff.StaffCode, PrintNo));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Prints a coupon-sales slip by walking the coupon's posPrintTemplate line by line and
        /// turning each line into a ticket line. The whole body is wrapped in try/catch, so
        /// exceptions are written to the error log and never reach the caller.
        /// </summary>
        private void doCouponSalesPrint(CouponH couponH)
        {
            // Any exception raised while building or printing, such as a missing template key,
            // ends the method here. It produces only an error-log entry and no message box.
            try
            {
                #region 模板数据加载判断
                // Same template guard as the other methods, but inside the try block.
                Dictionary<string, PrintTemplateMaster> dictTemplate = PTemplateManager.GetInstance().dictChargeTemplate;
                if (dictTemplate == null || dictTemplate.Count == 0)
                {
                    DrasaRiaMessageBox.ShowMsg("打印模板数据有误，请检查！");
                    return;
                }
                #endregion
                using (PrintDocument printDocument = new PrintDocument())
                {
                    string printerName = SysConfig.GetInstance().SysINIData.SalePrinter;
                    if (!string.IsNullOrEmpty(printerName))
                        printDocument.PrinterSettings.PrinterName = printerName;
                    else
                        printDocument.PrinterSettings.PrinterName = printDocument.DefaultPageSettings.PrinterSettings.PrinterName;
                    if (!printDocument.PrinterSettings.IsValid)
                    {
                        DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                        return;
                    }
                    printDocument.PrinterSettings.DefaultPageSettings.Margins.Left = 0;//左边距
                    printDocument.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
                    printDocument.PrinterSettings.DefaultPageSettings.Margins.Right = 0;
                    printDocument.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;
                    TicketContent ticketContent;//票据打印内容
                    Ticket ticket = new Ticket();
                    if (null == ticket)
                    {
                        return;
                    }
                    // The coupon's own template text drives the layout, one ticket line per
                    // template line.
                    string posPrintTemplate = couponH.posPrintTemplate;
                    // The text is split only on "\n" with StringSplitOptions.None, so empty lines
                    // are kept and a "\r" left by CRLF text stays at the end of each piece. For
                    // example, "A\n{优惠券码}\n" gives three pieces: "A", "{优惠券码}" and "".
                    string[] posPrintTemplates = posPrintTemplate.Split(new string[] { "\n" }, StringSplitOptions.None);
                    // Template lines become ticket lines only when the template text is non-empty;
                    // otherwise the ticket is sent with no content lines.
                    if (!string.IsNullOrEmpty(posPrintTemplate) && null != couponH)
                    {
                        // For each line, the first matching placeholder wins, checked in this
                        // order: name, code image, code text, validity date, print time. A line
                        // containing a placeholder is replaced entirely by label and value, so "Hi
                        // {优惠券名称} !" prints only the name label and the coupon name.
                        for (int i = 0; i < posPrintTemplates.Length; i++)
                        {
                            if (posPrintTemplates[i].Contains("{优惠券名称}"))
                            {
                                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TIME"]);
                                ticketContent.Content = "优惠券名称：" + couponH.couponName;
                                ticketContent.FixedMode = 4;
                                ticketContent.Y = ticketContent.Y + 50;
                                ticket.Content.Add(ticketContent);
                            }
                            else if (posPrintTemplates[i].Contains("{优惠券条码}"))
                            {
                                // The code-image placeholder becomes an image of couponNo rather
                                // than a text line, so it gets no Y offset.
                                ticket.Content.Add(Printer.GetPrintCodeImg(couponH.couponNo));
                            }
                            else if (posPrintTemplates[i].Contains("{优惠券码}"))
                            {
                                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TIME"]);
                                // The code placeholder prints couponNo as text, separate from the
                                // image placeholder above.
                                ticketContent.Content = "优惠券码：" + couponH.couponNo;
                                ticketContent.FixedMode = 4;
                                ticketContent.Y = ticketContent.Y + 50;
                                ticket.Content.Add(ticketContent);
                            }
                            else if (posPrintTemplates[i].Contains("{优惠券有效日期}"))
                            {
                                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TIME"]);
                                // validityTerm is printed as stored, with no date formatting
                                // applied here.
                                ticketContent.Content = "优惠券有效日期：" + couponH.validityTerm;
                                ticketContent.FixedMode = 4;
                                ticketContent.Y = ticketContent.Y + 50;
                                ticket.Content.Add(ticketContent);
                            }
                            else if (posPrintTemplates[i].Contains("{打印时间}"))
                            {
                                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TIME"]);
                                // The print-time placeholder is filled with the time at printing
                                // from SysConfig.CurrentDateTimeString, not a time stored with the
                                // coupon.
                                ticketContent.Content = "打印时间：" + SysConfig.CurrentDateTimeString;
                                ticketContent.FixedMode = 4;
                                ticketContent.Y = ticketContent.Y + 50;
                                ticket.Content.Add(ticketContent);
                            }
                            else
                            {
                                // A line with no placeholder is printed verbatim in the TIME style
                                // with the same +50 Y offset as the filled lines; empty template
                                // lines become empty ticket lines.
                                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TIME"]);
                                ticketContent.Content = posPrintTemplates[i];
                                ticketContent.FixedMode = 4;
                                ticketContent.Y = ticketContent.Y + 50;
                                ticket.Content.Add(ticketContent);
                            }
                        }
                    }
                    // Prints one copy, using the same send, status check and logging sequence as
                    // the other slips.
                    int iPrintCopyCont = DataParse.GetInt(1);
                    string strMessage = null;
                    for (int intRowCont = 0; intRowCont < iPrintCopyCont; intRowCont++)
                    {
                        strMessage = Printer.GetInstance().DoPrint(printDocument, ticket, SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType, SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace, SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow);
                        if (!string.IsNullOrEmpty(strMessage))
                        {
                            DrasaRiaMessageBox.ShowMsg(strMessage, "提示");
                        }
                        else
                        {
                            if (!Printer.GetInstance().GetPrintStatus(printDocument.PrinterSettings.PrinterName))
                            {
                                DrasaRiaMessageBox.ShowMsg("请检查打印机是否开启或无纸张.");
                            }
                            else
                            {
                                TLog.Log.SaveLogByBusiness(string.Format("操作人员:{0},单据号:[{1}]打印成功", SysConfig.GetInstance().G_LoginStaff.StaffCode, PrintNo));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, with a prefix about pushing coupons from
                // the cashier, and the exception is swallowed.
                TLog.Log.SaveLogByError("收银端推送优惠券:" + ex.Message);
            }
        }

        /// <summary>
        /// 积分兑换商品打印
        /// </summary>
        /// <param name="exItemDetail"></param>
        /// <param name="thisPoint"></param>
        /// <param name="ttlPoint"></param>
        private void doExItemPrint(List<CustExItemDetailMaster> exItemDetail, decimal thisPoint, decimal ttlPoint)
        {
            #region 模板数据加载判断
            // Same template guard as the other methods; the exchange details are not examined
            // until after the printer is chosen.
            Dictionary<string, PrintTemplateMaster> dictTemplate = PTemplateManager.GetInstance().dictChargeTemplate;
            if (dictTemplate == null || dictTemplate.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("打印模板数据有误，请检查！");
                return;
            }
            #endregion
            using (PrintDocument printDocument = new PrintDocument())
            {
                string printerName = SysConfig.GetInstance().SysINIData.SalePrinter;
                if (!string.IsNullOrEmpty(printerName))
                    printDocument.PrinterSettings.PrinterName = printerName;
                else
                    printDocument.PrinterSettings.PrinterName = printDocument.DefaultPageSettings.PrinterSettings.PrinterName;
                if (!printDocument.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
                printDocument.PrinterSettings.DefaultPageSettings.Margins.Left = 0;//左边距
                printDocument.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
                printDocument.PrinterSettings.DefaultPageSettings.Margins.Right = 0;
                printDocument.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;
                TicketContent ticketContent;//票据打印内容
                Ticket ticket = new Ticket();
                if (null == ticket)
                {
                    return;
                }
                //票据名
                string ticketName = dictTemplate["TICKETNAME"].Content;//模板标题
                //打印样式
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TICKETNAME"]);
                // The header reads everything from exItemDetail[0], so the list must have at least
                // one element and all header fields come from the first detail only. When that
                // detail's ExtReprint is set, the title gets a reprint suffix.
                string ExtReprintCt = "";
                if (exItemDetail[0].ExtReprint)
                {
                    ExtReprintCt = "-重印单";
                }
                ticketContent.Content = "积分兑换单据" + ExtReprintCt;
                ticket.Content.Add(ticketContent);

                //门店名称
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["SHOPNAME"]);
                ticketContent.Content = CommonLablePrint.GetCustomStoreName();
                ticketContent.FixedMode = 3;
                ticket.Content.Add(ticketContent);

                //收银机
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TIME"]);
                // Terminal id, member code and member name come from the first detail; the cashier
                // is again the logged-in staff member.
                ticketContent.Content = "收银机:" + exItemDetail[0].posId;
                ticketContent.FixedMode = 4;
                ticket.Content.Add(ticketContent);
                //收银员工号
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TIME"]);
                ticketContent.Content = "收银员:" + SysConfig.GetInstance().G_LoginStaff.StaffCode;
                ticketContent.FixedMode = 4;
                ticket.Content.Add(ticketContent);
                //会员号
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TIME"]);
                ticketContent.Content = "会员号:" + exItemDetail[0].custCode;
                ticketContent.FixedMode = 4;
                ticket.Content.Add(ticketContent);

                //会员名
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TIME"]);
                ticketContent.Content = "会员名:" + exItemDetail[0].custName;
                ticketContent.FixedMode = 4;
                ticket.Content.Add(ticketContent);

                //兑换类型
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TIME"]);
                // exchangeType "A" is labelled as goods exchange, and any other value, including
                // null, is labelled as manual exchange.
                ticketContent.Content = "兑换类型:" + (exItemDetail[0].exchangeType == "A" ? "商品兑换" : "手动兑换");
                ticketContent.FixedMode = 4;
                ticket.Content.Add(ticketContent);

                //兑换时间
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TIME"]);
                // The exchange time is the current time at printing, so a reprint shows the
                // reprint time rather than the original exchange time.
                ticketContent.Content = "兑换时间:" + SysConfig.CurrentDateTimeString;
                ticketContent.FixedMode = 4;
                ticket.Content.Add(ticketContent);
                if (exItemDetail[0].exchangeType == "A")
                {
                    //兑换数量
                    ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TIME"]);
                    // Shown only for type "A". This is the absolute value of the summed quantities
                    // with null counted as 0, so -2, null and -1 print 3. Because it takes the
                    // absolute value of the sum, mixed signs such as 2 and -1 print 1.
                    ticketContent.Content = "兑换数量:" + Math.Abs(exItemDetail.Sum(p => p.exChangeQty ?? 0));
                    ticketContent.FixedMode = 4;
                    ticket.Content.Add(ticketContent);
                }
                // On a reprint, the before-exchange total and remaining points are left out and
                // only the exchanged points are printed. The before total is the absolute value of
                // thisPoint + ttlPoint; for example, 200 and 800 print 1000.
                if (!exItemDetail[0].ExtReprint)
                {
                    //兑换前总积分
                    ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TIME"]);
                    ticketContent.Content = "兑换前总积分:" + Math.Abs(thisPoint + ttlPoint);
                    ticketContent.FixedMode = 4;
                    ticket.Content.Add(ticketContent);
                }
                //兑换积分
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TIME"]);
                // thisPoint is printed as passed in, with no Math.Abs, unlike the total and
                // quantity lines.
                ticketContent.Content = "兑换积分:" + thisPoint;
                ticketContent.FixedMode = 4;
                ticket.Content.Add(ticketContent);
                //剩余积分
                if (!exItemDetail[0].ExtReprint)
                {
                    ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TIME"]);
                    // Remaining points are masked with asterisks when the logged-in staff member
                    // has IsHiddenCustPoint set. Staff code "1001" always sees the real value,
                    // whatever that flag says.
                    if (!SysConfig.GetInstance().G_LoginStaff.StaffCode.Equals("1001"))
                    {
                        if (SysConfig.GetInstance().G_LoginStaff.IsHiddenCustPoint)
                        {
                            ticketContent.Content = "剩余积分:*****";
                        }
                        else
                        {
                            ticketContent.Content = "剩余积分:" + ttlPoint;
                        }
                    }
                    else
                    {
                        ticketContent.Content = "剩余积分:" + ttlPoint;
                    }
                    ticketContent.FixedMode = 4;
                    ticket.Content.Add(ticketContent);
                }
                // The remark line appears only for type "M". A type that is neither "A" nor "M"
                // gets the manual label but no remark and no item table.
                if (exItemDetail[0].exchangeType == "M")
                {
                    //备注
                    ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TIME"]);
                    ticketContent.Content = "备注:" + exItemDetail[0].remark;
                    ticketContent.FixedMode = 4;
                    ticket.Content.Add(ticketContent);
                }
                // The CSPLIT separator is always added, whether or not an item table follows.
                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["CSPLIT"]);
                ticket.Content.Add(ticketContent);
                //兑换商品名称、数量、积分
                if (exItemDetail[0].exchangeType == "A")
                {
                    // The item table, for type "A" only, uses TICKETNAME styling with three
                    // columns of WidthPercent 50, 30 and 20, which add up to 100. Each item row
                    // below repeats the same widths and IsLineHead pattern (1 on the first column,
                    // 0 on the others) as this header.
                    ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TICKETNAME"]);
                    ticketContent.Content = "品名";
                    ticketContent.FixedMode = 1;
                    ticketContent.IsLineHead = 1;
                    ticketContent.IsWrap = 0;
                    ticketContent.TextAlign = 0;
                    ticketContent.WidthPercent = 50;
                    ticket.Content.Add(ticketContent);

                    ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TICKETNAME"]);
                    ticketContent.Content = "积分值";
                    ticketContent.IsWrap = 0;
                    ticketContent.FixedMode = 1;
                    ticketContent.WidthPercent = 30;
                    ticketContent.IsLineHead = 0;
                    ticketContent.TextAlign = 2;
                    ticket.Content.Add(ticketContent);

                    ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TICKETNAME"]);
                    ticketContent.Content = "数量";
                    ticketContent.WidthPercent = 20;
                    ticketContent.IsLineHead = 0;
                    ticketContent.IsWrap = 0;
                    ticketContent.TextAlign = 2;
                    ticketContent.FixedMode = 1;
                    ticket.Content.Add(ticketContent);
                    // itmRow starts at 1 and advances for every item, named or not, so names "",
                    // "Tea" and "" print as "商品1", "Tea" and "商品3".
                    int itmRow = 1;
                    foreach (CustExItemDetailMaster cemm in exItemDetail)
                    {
                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TICKETNAME"]);
                        // Convert.ToString turns a null itemName into an empty string, which the
                        // check below replaces with the positional fallback name.
                        ticketContent.Content = Convert.ToString(cemm.itemName);
                        if(string.IsNullOrEmpty(ticketContent.Content))
                        {
                            ticketContent.Content = "商品" + itmRow;
                        }
                        itmRow++;
                        ticketContent.FixedMode = 1;
                        ticketContent.IsLineHead = 1;
                        ticketContent.IsWrap = 0;
                        ticketContent.TextAlign = 0;
                        ticketContent.WidthPercent = 50;
                        ticket.Content.Add(ticketContent);

                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TICKETNAME"]);
                        // Point value and quantity treat null as 0 and are printed as absolute
                        // values, so stored negative amounts appear positive.
                        ticketContent.Content = Math.Abs(cemm.pointValue ?? 0).ToString();
                        ticketContent.WidthPercent = 30;
                        ticketContent.IsLineHead = 0;
                        ticketContent.IsWrap = 0;
                        ticketContent.FixedMode = 1;
                        ticketContent.TextAlign = 1;
                        ticket.Content.Add(ticketContent);

                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTemplate["TICKETNAME"]);
                        ticketContent.Content = Math.Abs(cemm.exChangeQty ?? 0).ToString();
                        ticketContent.IsWrap = 0;
                        ticketContent.FixedMode = 1;
                        ticketContent.WidthPercent = 20;
                        ticketContent.IsLineHead = 0;
                        ticketContent.TextAlign = 2;
                        ticket.Content.Add(ticketContent);
                    }
                }
                // The copy count is taken from the first detail's printTickerNum; a count of 0 or
                // less prints nothing and shows no message.
                int iPrintCopyCont = DataParse.GetInt(exItemDetail[0].printTickerNum);
                string strMessage = null;
                for (int intRowCont = 0; intRowCont < iPrintCopyCont; intRowCont++)
                {
                    // Each copy goes through the same send, status check and logging sequence as
                    // the other slips, and errors do not stop the remaining copies.
                    strMessage = Printer.GetInstance().DoPrint(printDocument, ticket, SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType, SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace, SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow);
                    if (!string.IsNullOrEmpty(strMessage))
                    {
                        DrasaRiaMessageBox.ShowMsg(strMessage, "提示");
                    }
                    else
                    {
                        if (!Printer.GetInstance().GetPrintStatus(printDocument.PrinterSettings.PrinterName))
                        {
                            DrasaRiaMessageBox.ShowMsg("请检查打印机是否开启或无纸张.");
                        }
                        else
                        {
                            TLog.Log.SaveLogByBusiness(string.Format("操作人员:{0},单据号:[{1}]打印成功", SysConfig.GetInstance().G_LoginStaff.StaffCode, PrintNo));
                        }
                    }
                }
            }
        }
    }
}
