/*
 * Builds customer stored-goods vouchers (storage or collection tickets) from template rows and
 * prints them on the front-desk printer. The methods all follow the same path. They fetch a
 * template dictionary from PTemplateManager and resolve a PrintDocument against the configured or
 * default printer. They then build a Ticket by converting named template entries into
 * TicketContent lines and overriding their text. Finally they send the ticket to Printer for the
 * configured number of copies, showing any error and logging each successful copy against the
 * form's PrintNo. Each template key that a method reads must be present, because missing keys
 * throw from the dictionary indexer instead of being skipped.
 */
using DrasaRia.CustManage.Entity;
using DrasaRia.Device.Printer;
using DrasaRia.SysManage.Entity;
using System.Collections.Generic;
using System.Drawing.Printing;

using System;
using DrasaRia.Common;
using DrasaRia.TLog;

namespace DrasaRia
{
    public partial class FrmCommonPrint : BaseForm
    {
        /// <summary>
        /// Prints one collection voucher for a whole list of ledger entries. The header, member and
        /// remark lines come from the first entry. Each entry then adds an item block, and the
        /// totals are summed across all entries. The list must hold at least one entry, because
        /// element 0 is read without a check.
        /// </summary>
        private void doReceivePrint(List<CustDepoSitLedger> custDepoSitLedgerList)
        {
            // The receive template is a separate dictionary from the storage template used by the
            // other methods. Both are checked only for null or zero count, not for the individual
            // keys read below.
            Dictionary<string, PrintTemplateMaster> dictReceiveTemplate = PTemplateManager.GetInstance().dictReceiveTemplate;
            if (dictReceiveTemplate == null || dictReceiveTemplate.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("公共打印模板数据有误，请检查！");
                return;
            }
            using (PrintDocument pd = new PrintDocument())
            {
                // An empty configured printer name falls back to the document's default printer,
                // so a machine with no configured printer still prints when a default printer
                // exists.
                string printerName = SysConfig.GetInstance().SysINIData.SalePrinter;
                pd.PrinterSettings.PrinterName = string.IsNullOrEmpty(printerName) ? pd.DefaultPageSettings.PrinterSettings.PrinterName : printerName;
                // IsValid is false when the chosen name does not match an installed printer. In
                // that case the user is told to set the front-desk printer and nothing is built or
                // printed.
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
                Ticket t = new Ticket();
                if (t == null)
                {
                    return;
                }
                // ConvertDB2Ticket is called afresh for every line, so each line gets its own
                // TicketContent. Overriding Content or flags on one line does not touch the
                // template row or any other line.
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictReceiveTemplate["TICKETNAME"]);
                tc.Content = "领 取 凭 证";
                tc.FixedMode = 3;
                t.Content.Add(tc);
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictReceiveTemplate["SHOPNAME"]);
                tc.Content = CommonLablePrint.GetCustomStoreName();
                tc.FixedMode = 3;
                t.Content.Add(tc);
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictReceiveTemplate["TICKETNO"]);
                // The template's Content serves as a format string with one placeholder for the
                // value. The single-argument string.Concat returns the formatted string unchanged.
                tc.Content = string.Concat(string.Format(dictReceiveTemplate["TICKETNO"].Content,
                 custDepoSitLedgerList[0].transNo));
                tc.FixedMode = 4;
                t.Content.Add(tc);
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictReceiveTemplate["MACNO"]);
                // The machine-number line always receives the literal "01" rather than a
                // configured value.
                tc.Content = string.Concat(string.Format(dictReceiveTemplate["MACNO"].Content,
                    "01"));
                tc.FixedMode = 4;
                t.Content.Add(tc);
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictReceiveTemplate["TIME"]);
                // depositTime is passed to string.Format as an object, so its printed form follows
                // its own ToString and any format given in the template placeholder.
                tc.Content = string.Concat(string.Format(dictReceiveTemplate["TIME"].Content,
                   custDepoSitLedgerList[0].depositTime));
                tc.FixedMode = 4;
                t.Content.Add(tc);
                //脱敏
                var custNameMasking = SysConfig.GetInstance().G_BaseParamConfig.CustVaguePrint; //脱敏设置
                // Masking is driven by two settings. CustNamePrint chooses whether the name field
                // goes through the name helper ("1") or the phone helper ("2"), and CustVaguePrint
                // is passed to the phone helper as its mode. Any other CustNamePrint value prints
                // the name as stored. An empty or null name skips both helpers.
                var nameOrPhone = SysConfig.GetInstance().G_BaseParamConfig.CustNamePrint; //名字、手机号脱敏
                var custNames = custDepoSitLedgerList[0].custName;
                if (nameOrPhone == "1" || nameOrPhone == "2")
                {
                    if (!string.IsNullOrEmpty(custNames))
                        if (nameOrPhone == "1")
                        {
                            custNames = Utils.GetHideCustName(custNames);
                        }
                        else
                        {
                            custNames = Utils.GetHideCustPhone(custNames, custNameMasking);
                        }
                }
                // The member-name line reuses the TICKETNO template only for its layout, then
                // replaces the whole text. The template's format string is therefore ignored here.
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictReceiveTemplate["TICKETNO"]);
                tc.Content = "会员名:" + custNames;
                tc.FixedMode = 4;
                t.Content.Add(tc);

                string custPhone = "";
                // The phone is masked only when CustVaguePrint is "1" or "2" and the phone is
                // non-empty. Otherwise the raw value, including null, is appended after the label.
                if (custNameMasking == "1" || custNameMasking == "2")
                {
                    if (!string.IsNullOrEmpty(custDepoSitLedgerList[0].custPhone))
                        custPhone = Utils.GetHideCustPhone(custDepoSitLedgerList[0].custPhone, custNameMasking);
                    else
                        custPhone = custDepoSitLedgerList[0].custPhone;
                }
                else
                    custPhone = custDepoSitLedgerList[0].custPhone;
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictReceiveTemplate["TICKETNO"]);
                tc.Content = "会员电话:" + custPhone;
                tc.FixedMode = 4;
                t.Content.Add(tc);
                // A CSPLIT entry is added with its template content untouched and is used as the
                // separator between sections.
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictReceiveTemplate["CSPLIT"]);
                t.Content.Add(tc);
                // The three totals accumulate across every entry. thisCollection sums depositQty,
                // remainNumber sums remainQty, and allaccount sums saveTtlQty. They feed the
                // summary lines after the loop.
                decimal thisCollection = 0, remainNumber = 0, allaccount = 0;
                for (int i = 0; i < custDepoSitLedgerList.Count; i++)
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictReceiveTemplate["PRODUCTNAME"]);
                    // The item line shows the name followed by the quantity in the form "(X n)".
                    // For example, item "Tea" with depositQty 2 prints as "Tea(X2)" inside the
                    // template format.
                    tc.Content = string.Concat(string.Format(dictReceiveTemplate["PRODUCTNAME"].Content,
                      custDepoSitLedgerList[i].itemName + "(X"+ custDepoSitLedgerList[i].depositQty + ")"
                      ));
                    tc.FixedMode = 4;
                    t.Content.Add(tc);
                    // An exchange item gets its own line only when exchangeItemName is non-empty.
                    // It uses a fixed format instead of the template's, and it shows the same
                    // depositQty as the main item.
                    if (!String.IsNullOrEmpty(custDepoSitLedgerList[i].exchangeItemName))
                    {
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictReceiveTemplate["PRODUCTNAME"]);
                        tc.Content = string.Concat(string.Format("换购商品:{0}",
                      custDepoSitLedgerList[i].exchangeItemName + "(X" + custDepoSitLedgerList[i].depositQty + ")"
                      ));
                        tc.FixedMode = 4;
                        t.Content.Add(tc);
                    }
                    // This dictionary is keyed "EndDate" here, while the storage methods use
                    // "ENDDATE". A null or empty endDate prints the fixed permanent-validity text
                    // instead of a date.
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictReceiveTemplate["EndDate"]);
                    tc.Content = string.Concat(string.Format(dictReceiveTemplate["EndDate"].Content,
                     (custDepoSitLedgerList[i].endDate == null || string.IsNullOrEmpty(custDepoSitLedgerList[i].endDate)) ? "永久" : custDepoSitLedgerList[i].endDate));
                    tc.FixedMode = 4;
                    t.Content.Add(tc);

                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictReceiveTemplate["CSPLIT"]);
                    t.Content.Add(tc);
                    // Each entry's quantities are added after its lines are emitted. The order
                    // does not affect the sums, which are used only after the loop ends.
                    thisCollection += custDepoSitLedgerList[i].depositQty;
                    remainNumber += custDepoSitLedgerList[i].remainQty;
                    allaccount += custDepoSitLedgerList[i].saveTtlQty;
                }
                // The total line prints allaccount, the sum of saveTtlQty over all entries.
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictReceiveTemplate["PRODUCTNUM"]);
                tc.Content = string.Concat(string.Format(dictReceiveTemplate["PRODUCTNUM"].Content,
                 allaccount
                  ));
                tc.FixedMode = 4;
                t.Content.Add(tc);
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictReceiveTemplate["THISCOLLECTION"]);
                tc.Content = string.Concat(string.Format(dictReceiveTemplate["THISCOLLECTION"].Content,
                   thisCollection
                  ));
                tc.FixedMode = 4;
                t.Content.Add(tc);
                // The cumulative-collected figure is total minus remaining plus this collection.
                // For example, saveTtlQty 10, remainQty 6 and depositQty 2 print 10 - 6 + 2 = 6.
                // With the same numbers, the remaining line below prints 6 - 2 = 4, so remainQty
                // is treated as the balance before this collection.
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictReceiveTemplate["LJCOLLECTION"]);
                tc.Content = string.Concat(string.Format(dictReceiveTemplate["LJCOLLECTION"].Content,
                  (allaccount - remainNumber + thisCollection)
                  ));
                tc.FixedMode = 4;
                t.Content.Add(tc);
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictReceiveTemplate["SYQTY"]);
                tc.Content = string.Concat(string.Format(dictReceiveTemplate["SYQTY"].Content,
                      (remainNumber - thisCollection)
                  ));
                tc.FixedMode = 4;
                t.Content.Add(tc);
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictReceiveTemplate["REMARK"]);
                // Only the first entry's remark is printed, even when the list holds several
                // entries.
                tc.Content = string.Concat(string.Format(dictReceiveTemplate["REMARK"].Content,
               custDepoSitLedgerList[0].remark
                  ));
                tc.FixedMode = 4;
                t.Content.Add(tc);
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictReceiveTemplate["CSPLIT"]);
                t.Content.Add(tc);
                // The cashier template is formatted with no arguments, so its content must contain
                // no placeholders, or string.Format throws.
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictReceiveTemplate["CASHIER"]);
                tc.Content = string.Concat(string.Format(dictReceiveTemplate["CASHIER"].Content
                   ));
                tc.FixedMode = 4;
                t.Content.Add(tc);
                // PrintTickerNum is cast to short and used as the copy count. A value of zero or
                // less prints nothing and shows no message.
                short PrintTicketNum = (short)SysConfig.GetInstance().G_PrintSettingConfig.PrintTickerNum;
                string msg = null;
                // Each copy re-sends the same document and ticket. A failed copy shows its
                // message, and the loop still goes on to the next copy.
                for (int n = 0; n < PrintTicketNum; n++)
                {
                    msg = Printer.GetInstance().DoPrint(pd, t, SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType,
                               SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace,
                               SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow);
                    // A non-empty message from DoPrint is shown as is. The printer status is
                    // queried only when DoPrint reported nothing. Only when both checks pass is a
                    // success entry written, with the login staff code and the form's PrintNo.
                    if (!string.IsNullOrEmpty(msg))
                    {
                        DrasaRiaMessageBox.ShowMsg(msg, "提示");
                    }
                    else if (Printer.GetInstance().GetPrintStatus(pd.PrinterSettings.PrinterName) == false)
                    {
                        DrasaRiaMessageBox.ShowMsg("请检查打印机是否开启或无纸张.");
                    }
                    else
                        Log.SaveLogByBusiness(string.Format("操作人员:{0},单据号:[{1}]打印成功",
                            SysConfig.GetInstance().G_LoginStaff.StaffCode, PrintNo));
                }

            }
        }

        /// <summary>
        /// Prints a voucher for a single ledger entry. The title depends on depositType, and
        /// reprint equal to "Reprint" switches the remaining-quantity source and drops the cashier
        /// line. Any other reprint value, including null, takes the normal path.
        /// </summary>
        private void doStoragePrint(CustDepoSitLedger custDepoSitLedger, string reprint)
        {
            // Uses the storage template dictionary, which is shared with doListStoragePrint. Every
            // key read below must exist in it.
            Dictionary<string, PrintTemplateMaster> dictStorageTemplate = PTemplateManager.GetInstance().dictStorageTemplate;
            if (dictStorageTemplate == null || dictStorageTemplate.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("公共打印模板数据有误，请检查！");
                return;
            }
            using (PrintDocument pd = new PrintDocument())
            {
                string printerName = SysConfig.GetInstance().SysINIData.SalePrinter;
                pd.PrinterSettings.PrinterName = string.IsNullOrEmpty(printerName) ? pd.DefaultPageSettings.PrinterSettings.PrinterName : printerName;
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
                Ticket t = new Ticket();
                if (t == null)
                {
                    return;
                }
                // Only depositType "S" gets the storage title. Every other value, including null,
                // gets the collection title.
                if (custDepoSitLedger.depositType == "S")
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictStorageTemplate["TICKETNAME"]);
                    tc.Content = "存 储 凭 证";
                    tc.FixedMode = 3;
                    t.Content.Add(tc);
                }
                else
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictStorageTemplate["TICKETNAME"]);
                    tc.Content = "领 取 凭 证";
                    tc.FixedMode = 3;
                    t.Content.Add(tc);
                }
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictStorageTemplate["SHOPNAME"]);
                tc.Content = CommonLablePrint.GetCustomStoreName();//门店名称
                tc.FixedMode = 3;
                t.Content.Add(tc);
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictStorageTemplate["TICKETNO"]);
                tc.Content = string.Concat(string.Format(dictStorageTemplate["TICKETNO"].Content,//凭证单号
                  custDepoSitLedger.transNo));
                tc.FixedMode = 4;
                t.Content.Add(tc);
                // Unlike doReceivePrint, the member name is printed unmasked through the NAME
                // template.
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictStorageTemplate["NAME"]);
                tc.Content = string.Concat(string.Format(dictStorageTemplate["NAME"].Content,//会员姓名
                  custDepoSitLedger.custName));
                tc.FixedMode = 4;
                t.Content.Add(tc);
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictStorageTemplate["MACNO"]);
                tc.Content = string.Concat(string.Format(dictStorageTemplate["MACNO"].Content,//收银机号
                     "01"));
                tc.FixedMode = 4;
                t.Content.Add(tc);
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictStorageTemplate["TIME"]);
                tc.Content = string.Concat(string.Format(dictStorageTemplate["TIME"].Content,//日期时间
                   custDepoSitLedger.depositTime));
                tc.FixedMode = 4;
                t.Content.Add(tc);
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictStorageTemplate["CSPLIT"]);
                t.Content.Add(tc);
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictStorageTemplate["PRODUCTNAME"]);
                tc.Content = string.Concat(string.Format(dictStorageTemplate["PRODUCTNAME"].Content,//商品名称
                  custDepoSitLedger.itemName
                  ));
                tc.FixedMode = 4;
                t.Content.Add(tc);
                // The quantity line shows depositQty, the amount moved in this transaction, not a
                // running balance.
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictStorageTemplate["PRODUCTNUM"]);
                tc.Content = string.Concat(string.Format(dictStorageTemplate["PRODUCTNUM"].Content,//商品数量
                 custDepoSitLedger.depositQty
                  ));
                tc.FixedMode = 4;
                t.Content.Add(tc);
                // A reprint shows beforeTtlQty as the remaining figure, while a first print shows
                // remainQty. A missing beforeTtlQty is written back to the caller's entry as 0
                // before use, so the caller sees that change afterwards.
                if (reprint == "Reprint")
                {
                    if (custDepoSitLedger.beforeTtlQty == null || string.IsNullOrEmpty(custDepoSitLedger.beforeTtlQty.ToString()))
                        custDepoSitLedger.beforeTtlQty = 0;
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictStorageTemplate["REMAPRODUCTNUM"]);
                    tc.Content = string.Concat(string.Format(dictStorageTemplate["REMAPRODUCTNUM"].Content,
                         custDepoSitLedger.beforeTtlQty
                       ));
                    tc.FixedMode = 4;
                    t.Content.Add(tc);
                }
                else
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictStorageTemplate["REMAPRODUCTNUM"]);
                    tc.Content = string.Concat(string.Format(dictStorageTemplate["REMAPRODUCTNUM"].Content,//剩余数量
                           custDepoSitLedger.remainQty
                         ));
                    tc.FixedMode = 4;
                    t.Content.Add(tc);
                }

                // The validity line is always added to the ticket. When isSendingStockTurnStock is
                // false, its IsPrint is set to 0 instead of leaving it out.
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictStorageTemplate["ENDDATE"]);
                tc.Content = string.Concat(string.Format(dictStorageTemplate["ENDDATE"].Content,//有效期
                   custDepoSitLedger.endDate));
                if (!SysConfig.GetInstance().G_BaseParamConfig.isSendingStockTurnStock)
                    tc.IsPrint = 0;
                tc.FixedMode = 4;
                t.Content.Add(tc);
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictStorageTemplate["REMARK"]);
                tc.Content = string.Concat(string.Format(dictStorageTemplate["REMARK"].Content,//备注
                  custDepoSitLedger.remark));
                tc.FixedMode = 4;
                t.Content.Add(tc);
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictStorageTemplate["CSPLIT"]);
                t.Content.Add(tc);

                // The cashier line appears only on a first print. A reprint ends at the closing
                // separator.
                if (reprint != "Reprint")
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictStorageTemplate["CASHIER"]);
                    tc.Content = string.Concat(string.Format(dictStorageTemplate["CASHIER"].Content//收银员
                       ));
                    tc.FixedMode = 4;
                    t.Content.Add(tc);
                }
                // Same copy loop as the other methods: the copy count comes from PrintTickerNum,
                // each copy reports its own failure, and each success is logged against PrintNo.
                short PrintTicketNum = (short)SysConfig.GetInstance().G_PrintSettingConfig.PrintTickerNum;
                string msg = null;
                for (int n = 0; n < PrintTicketNum; n++)
                {
                    msg = Printer.GetInstance().DoPrint(pd, t, SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType,
                               SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace,
                               SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow);
                    if (!string.IsNullOrEmpty(msg))
                    {
                        DrasaRiaMessageBox.ShowMsg(msg, "提示");
                    }
                    else if (Printer.GetInstance().GetPrintStatus(pd.PrinterSettings.PrinterName) == false)
                    {
                        DrasaRiaMessageBox.ShowMsg("请检查打印机是否开启或无纸张.");
                    }
                    else
                        Log.SaveLogByBusiness(string.Format("操作人员:{0},单据号:[{1}]打印成功",
                            SysConfig.GetInstance().G_LoginStaff.StaffCode, PrintNo));
                }

            }
        }

        /// <summary>
        /// Prints one voucher that covers several ledger entries. The header and footer come from a
        /// single entry, and each entry adds its own name and quantity lines. Unlike
        /// doStoragePrint, a reprint here changes only whether the cashier line is added.
        /// </summary>
        private void doListStoragePrint(List<CustDepoSitLedger> ListcustDepoSitLedger, string reprint)
        {
            Dictionary<string, PrintTemplateMaster> dictStorageTemplate = PTemplateManager.GetInstance().dictStorageTemplate;
            if (dictStorageTemplate == null || dictStorageTemplate.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("公共打印模板数据有误，请检查！");
                return;
            }
            // The loop leaves custDepoSitLedger pointing at the last list entry, so the title,
            // number, name, time, validity and remark all come from that entry. An empty list
            // keeps the new, blank instance, which yields the collection title and no item lines.
            CustDepoSitLedger custDepoSitLedger = new CustDepoSitLedger();
            foreach (var cust in ListcustDepoSitLedger)
            {
                custDepoSitLedger = cust;
            }
            using (PrintDocument pd = new PrintDocument())
            {
                string printerName = SysConfig.GetInstance().SysINIData.SalePrinter;
                pd.PrinterSettings.PrinterName = string.IsNullOrEmpty(printerName) ? pd.DefaultPageSettings.PrinterSettings.PrinterName : printerName;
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
                Ticket t = new Ticket();
                if (t == null)
                {
                    return;
                }
                // The title depends only on the last entry's depositType, even if the entries
                // carry different types.
                if (custDepoSitLedger.depositType == "S")
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictStorageTemplate["TICKETNAME"]);
                    tc.Content = "存 储 凭 证";
                    tc.FixedMode = 3;
                    t.Content.Add(tc);
                }
                else
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictStorageTemplate["TICKETNAME"]);
                    tc.Content = "领 取 凭 证";
                    tc.FixedMode = 3;
                    t.Content.Add(tc);
                }
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictStorageTemplate["SHOPNAME"]);
                tc.Content = CommonLablePrint.GetCustomStoreName();//门店名称
                tc.FixedMode = 3;
                t.Content.Add(tc);
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictStorageTemplate["TICKETNO"]);
                tc.Content = string.Concat(string.Format(dictStorageTemplate["TICKETNO"].Content,//凭证单号
                  custDepoSitLedger.transNo));
                tc.FixedMode = 4;
                t.Content.Add(tc);
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictStorageTemplate["NAME"]);
                tc.Content = string.Concat(string.Format(dictStorageTemplate["NAME"].Content,//会员姓名
                  custDepoSitLedger.custName));
                tc.FixedMode = 4;
                t.Content.Add(tc);
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictStorageTemplate["MACNO"]);
                tc.Content = string.Concat(string.Format(dictStorageTemplate["MACNO"].Content,//收银机号
                     "01"));
                tc.FixedMode = 4;
                t.Content.Add(tc);
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictStorageTemplate["TIME"]);
                tc.Content = string.Concat(string.Format(dictStorageTemplate["TIME"].Content,//日期时间
                   custDepoSitLedger.depositTime));
                tc.FixedMode = 4;
                t.Content.Add(tc);
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictStorageTemplate["CSPLIT"]);
                t.Content.Add(tc);
                // Each entry contributes a name line and a quantity line, both with IsWrap set to
                // 0. No totals are computed, and the remaining quantity is not printed in this
                // variant.
                foreach (var cust in ListcustDepoSitLedger)
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictStorageTemplate["PRODUCTNAME"]);
                    tc.Content = string.Concat(string.Format(dictStorageTemplate["PRODUCTNAME"].Content,//商品名称
                      cust.itemName
                      ));
                    tc.FixedMode = 4;
                    tc.IsWrap = 0;
                    t.Content.Add(tc);
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictStorageTemplate["PRODUCTNUM"]);
                    tc.Content = string.Concat(string.Format(dictStorageTemplate["PRODUCTNUM"].Content,//商品数量
                     cust.depositQty
                      ));
                    tc.FixedMode = 4;
                    tc.IsWrap = 0;
                    t.Content.Add(tc);
                }
                // The validity line uses the last entry's endDate and follows the same
                // isSendingStockTurnStock rule as the single-entry voucher.
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictStorageTemplate["ENDDATE"]);
                tc.Content = string.Concat(string.Format(dictStorageTemplate["ENDDATE"].Content,//有效期
                   custDepoSitLedger.endDate));
                if (!SysConfig.GetInstance().G_BaseParamConfig.isSendingStockTurnStock)
                    tc.IsPrint = 0;
                tc.FixedMode = 4;
                t.Content.Add(tc);
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictStorageTemplate["REMARK"]);
                tc.Content = string.Concat(string.Format(dictStorageTemplate["REMARK"].Content,//备注
                  custDepoSitLedger.remark));
                tc.FixedMode = 4;
                t.Content.Add(tc);
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictStorageTemplate["CSPLIT"]);
                t.Content.Add(tc);

                // On a first print the cashier line closes the ticket. A reprint omits it and ends
                // at the separator.
                if (reprint != "Reprint")
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictStorageTemplate["CASHIER"]);
                    tc.Content = string.Concat(string.Format(dictStorageTemplate["CASHIER"].Content//收银员
                       ));
                    tc.FixedMode = 4;
                    t.Content.Add(tc);
                }
                short PrintTicketNum = (short)SysConfig.GetInstance().G_PrintSettingConfig.PrintTickerNum;
                string msg = null;
                // The copy loop repeats the shared print, status-check and log sequence for each
                // configured copy.
                for (int n = 0; n < PrintTicketNum; n++)
                {
                    msg = Printer.GetInstance().DoPrint(pd, t, SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType,
                               SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace,
                               SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow);
                    if (!string.IsNullOrEmpty(msg))
                    {
                        DrasaRiaMessageBox.ShowMsg(msg, "提示");
                    }
                    else if (Printer.GetInstance().GetPrintStatus(pd.PrinterSettings.PrinterName) == false)
                    {
                        DrasaRiaMessageBox.ShowMsg("请检查打印机是否开启或无纸张.");
                    }
                    else
                        Log.SaveLogByBusiness(string.Format("操作人员:{0},单据号:[{1}]打印成功",
                            SysConfig.GetInstance().G_LoginStaff.StaffCode, PrintNo));
                }

            }
        }
    }
}
