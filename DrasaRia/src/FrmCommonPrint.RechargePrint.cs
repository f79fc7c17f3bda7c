/*
 * Builds receipt slips for two member operations and sends them to the receipt printer named in
 * the settings. The first is a stored-value card recharge or refund, and the second is a
 * gift-coupon purchase. Both methods read the shared charge template dictionary from
 * PTemplateManager and check that the printer is valid. Each then turns template entries into
 * TicketContent lines with PrintTpl and overrides their text from the input object. The lines go
 * into one Ticket, which is printed the requested number of copies. Template entries give each
 * line's settings, and some also give a format string whose placeholders are filled from the data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing.Printing;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.Sockets;
using DrasaRia.Device.Printer;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using DrasaRia.CustManage;
using DrasaRia.TLog;
using DrasaRia.SysManage;
using DrasaRia.SysManage.Entity;
using DrasaRia.ItemManage;
using DrasaRia.TBLog;
using DrasaRia.TControl;
using DrasaRia.Report;
using DrasaRia.Pay;

namespace DrasaRia
{
    public partial class FrmCommonPrint : BaseForm
    {
        #region 打印
        /// <summary>
        /// 充值卡充值票据打印
        /// </summary>
        /// <param name="cpd"></param>
        /// <param name="pType">退卡/充值</param>
        private void doChargePrint(CustPrintData cpd,string pType)
        {
            // Every key used below (TICKETNAME, SHOPNAME, TICKETNO, MACNO, CASHIER, SALESMANID,
            // SALESMANNAME, TIME, CSPLIT, NAME, CARD, LASTBALANCE, CHARGE, PRESENT, CURBALANCE)
            // must exist, or the indexer throws. Only an empty or missing dictionary is reported
            // to the user.
            var dictChargeTemplate = PTemplateManager.GetInstance().dictChargeTemplate;
            // The template check comes before any printer work, so a bad template dictionary never
            // creates a PrintDocument.
            if (dictChargeTemplate == null || dictChargeTemplate.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("打印模板数据有误，请检查！");
                return;
            }
            // A null cpd is dropped silently, after the template check.
            if (cpd == null)
                return;
            // The PrintDocument is disposed when the using block ends. That happens after every
            // copy has been sent, and also on each early return inside the block.
            using (PrintDocument pd = new PrintDocument())
            {
                // The coupon receipt below reads the same SalePrinter setting, so both slips
                // always go to the same device.
                string printerName = SysConfig.GetInstance().SysINIData.SalePrinter;
                // An empty configured name falls back to the system default printer. An invalid
                // name stops printing with a prompt.
                pd.PrinterSettings.PrinterName = (!string.IsNullOrEmpty(printerName)) ? printerName : pd.DefaultPageSettings.PrinterSettings.PrinterName;
                if (!pd.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
                // All four margins are zeroed on the printer settings' default page before pd is
                // handed to DoPrint, so default margins do not shrink the printable area.
                pd.PrinterSettings.DefaultPageSettings.Margins.Left = 0;
                pd.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
                pd.PrinterSettings.DefaultPageSettings.Margins.Right = 0;
                pd.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;
                //设置小票内容
                TicketContent tc;
                // One Ticket collects every line. The copy loop at the end prints this same
                // instance each time, so the content is built only once however many copies are
                // asked for.
                Ticket tk = new Ticket();
                if (tk == null)
                {
                    return;
                }
                // The raw TICKETNAME template text is kept so that it can carry the reprint
                // suffix. The converted tc.Content is then overwritten in both branches below.
                string ticketHead = dictChargeTemplate["TICKETNAME"].Content;
                // 打印表头
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["TICKETNAME"]);               
                // pType is used only as empty or non-empty: any non-empty value turns this into a
                // refund slip.
                if (string.IsNullOrEmpty(pType))
                {
                   // For example, with a template title of T and Reprint true, the header reads
                   // "T-重印单". With Reprint false it reads T unchanged.
                   tc.Content = Reprint ? ticketHead + "-重印单" : ticketHead;
                }
                else
                {
                    // The refund title is fixed text and ignores the TICKETNAME template content.
                    tc.Content = Reprint ? "储值卡退款-重印单" : "储值卡退款单";
                }
                tk.Content.Add(tc);
                //打印门店名称
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["SHOPNAME"]);
                // The store name comes from CommonLablePrint, not from the template text.
                // FixedMode 3 is set only on the store-name lines in this file. The detail lines
                // use 4, and the title and separator lines keep whatever the template gives them.
                tc.Content = CommonLablePrint.GetCustomStoreName();
                tc.FixedMode = 3;
                tk.Content.Add(tc);
                //打印流水号
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["TICKETNO"]);
                // The TICKETNO template content is used as a format string, with {0} taking
                // rechargeNo. A template with no placeholder prints its text unchanged. One with
                // {1} or higher throws FormatException, because only one argument is supplied.
                tc.Content = string.Format(dictChargeTemplate["TICKETNO"].Content, cpd.rechargeNo);
                tc.FixedMode = 4;
                tk.Content.Add(tc);
                //打印机号
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["MACNO"]);
                // MACNO follows the same pattern as TICKETNO, with {0} taking cpd.posId, so the
                // same placeholder limit applies.
                tc.Content = string.Format(dictChargeTemplate["MACNO"].Content, cpd.posId);
                tc.FixedMode = 4;
                tk.Content.Add(tc);
                //收银 
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["CASHIER"]);
                // The cashier, salesperson and recharge-date lines ignore their template text and
                // use fixed labels. Only the template's other settings carry over. The cashier
                // code is taken from the logged-in staff, not from cpd.
                tc.Content = string.Format("收银员:{0}", SysConfig.GetInstance().G_LoginStaff.StaffCode);
                tc.FixedMode = 4;
                tk.Content.Add(tc);
                //导购员编号
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["SALESMANID"]);
                tc.Content = string.Format("导购员编号:{0}",cpd.salesmanrCode);
                tc.FixedMode = 4;
                tk.Content.Add(tc);
                //导购员名称
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["SALESMANNAME"]);
                tc.Content = string.Format("导购员名称:{0}", cpd.salesmanName);
                tc.FixedMode = 4;
                tk.Content.Add(tc);
                //充值日期
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["TIME"]);
                // rechargeDate is printed in its default string form, so whatever type and culture
                // formatting it has decides how the date looks.
                tc.Content = string.Format("充值日期:{0}", cpd.rechargeDate);
                tc.FixedMode = 4;
                tk.Content.Add(tc);
                //打印时间 
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["TIME"]);
                // The TIME template is used twice. The recharge-date line above ignores its text,
                // while this line uses that text as the format string, with {0} taking the current
                // time from Utils.
                tc.Content = string.Format(dictChargeTemplate["TIME"].Content, Utils.CurrentDateTimeToString);
                tc.FixedMode = 4;
                tk.Content.Add(tc);
                //打印分隔线
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["CSPLIT"]);
                // The separator keeps the CSPLIT template's own content and settings, since
                // nothing is overridden.
                tk.Content.Add(tc);
                //会员卡名称
                string IsCustomerAnonym = SysConfig.GetInstance().SysINIData.CustRechargeTicketAnonym;
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["NAME"]);
                if (IsCustomerAnonym == "1")
                {
                    string NewName = Utils.GetHideCustName(cpd.custName);
                    tc.Content = string.Format(dictChargeTemplate["NAME"].Content, NewName);
                }
                else
                {
                    tc.Content = string.Format(dictChargeTemplate["NAME"].Content, cpd.custName);
                }
                tc.FixedMode = 4;
                // WidthPercent 100 is set only on the name and card lines of this slip.
                tc.WidthPercent = 100;
                tk.Content.Add(tc);

                // 实名会员打印卡号
                int isPrint = 0;
                string NewCardCode = "";
                // The card line, like the cashier line, uses a fixed label and ignores the CARD
                // template text. Its print flag still comes from the template, and the lines below
                // reuse it.
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["CARD"]);
                string printcard = cpd.custCode;
                // With anonymity on ("1"), both the card number and the name are masked by the
                // Utils helpers before formatting.
                if (IsCustomerAnonym == "1")
                {
                    printcard = Utils.GetHideCustCode(cpd.custCode, "1");
                }
                else
                {
                    printcard = cpd.custCode;
                }
                tc.Content = string.Format("卡号:{0}", printcard);
                // IsLineHead is set only on this card line among all the lines this file builds.
                tc.IsLineHead = 1;
                tc.FixedMode = 4;
                tc.WidthPercent = 100;
                tk.Content.Add(tc);
                // The CARD template's print flag is captured here. The remark and gift-item lines
                // below copy it, so they print only when the card line prints.
                isPrint = tc.IsPrint;
                //上次余额
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["LASTBALANCE"]);
                // LASTBALANCE is a format string whose {0} takes the balance before this
                // operation.
                tc.Content = string.Format(dictChargeTemplate["LASTBALANCE"].Content, cpd.preBalanceAmt);
                tc.FixedMode = 4;
                tk.Content.Add(tc);
                //是否退货
                string chargeTicket = dictChargeTemplate["CHARGE"].Content;
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["CHARGE"]);
                if(string.IsNullOrEmpty(pType))
                {
                    // For a recharge, {0} takes rechargeAmt and {1} takes PayName. A template that
                    // also uses {2} or higher throws FormatException.
                    tc.Content = string.Format(chargeTicket, cpd.rechargeAmt, cpd.PayName);
                }
                else
                {
                    // For refunds, the CHARGE template text is reused with "充值" changed to "退款";
                    // placeholder {0} takes the amount and {1} the payment name.
                    chargeTicket = chargeTicket.Replace("充值", "退款");
                    tc.Content = string.Format(chargeTicket, cpd.rechargeAmt, cpd.PayName);
                }
                tc.FixedMode = 4;
                tk.Content.Add(tc);
                //打印赠送金额
                if (cpd.freeAmt != 0)
                {
                    // The gift amount line reuses CHARGE with its label changed and the
                    // parentheses stripped, so the empty payment-name argument leaves no "()"
                    // behind.
                    chargeTicket = dictChargeTemplate["CHARGE"].Content;
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["CHARGE"]);
                    // For example, a template of "充值金额:{0}({1})" becomes "赠送金额:{0}{1}", and with
                    // freeAmt 20 and an empty {1} it prints "赠送金额:20". Only ASCII parentheses are
                    // removed. Full-width ones stay.
                    chargeTicket = chargeTicket.Replace("充值", "赠送").Replace("(","").Replace(")","");
                    tc.Content = string.Format(chargeTicket, cpd.freeAmt, "");
                    tc.FixedMode = 4;
                    tk.Content.Add(tc);
                }
                //打印赠送积分
                if (string.IsNullOrEmpty(pType))
                {
                    // "赠送金额" is matched against lines already added, which in practice means a
                    // CHARGE template whose "充值" was rewritten to "赠送" above. If such a line
                    // exists, the PRESENT amount line is skipped so the gift amount is not printed
                    // twice. Only the points line can still be added.
                    var contents = tk.Content.FindAll(p => p.Content != null && p.Content.Contains("赠送金额"));
                    if (contents != null && contents.Count > 0)
                    {
                        if (cpd.freePoint != 0)
                        {
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["PRESENT"]);
                            // The points line uses a fixed label with freePoint and borrows only
                            // the PRESENT template's settings. The same code is repeated in the
                            // other branch below.
                            tc.Content = string.Format("赠送积分:{0}", cpd.freePoint);
                            tc.FixedMode = 4;
                            tk.Content.Add(tc);
                        }
                    }
                    else
                    {
                        // This branch runs when freeAmt is 0, because then no gift line was added
                        // above, and the PRESENT template prints with a 0 amount. It also runs
                        // when a nonzero gift line was added but its rewritten text does not
                        // contain "赠送金额".
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["PRESENT"]);
                        tc.Content = string.Format(dictChargeTemplate["PRESENT"].Content, cpd.freeAmt);
                        tc.FixedMode = 4;
                        tk.Content.Add(tc);
                        if (cpd.freePoint != 0)
                        {
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["PRESENT"]);
                            tc.Content = string.Format("赠送积分:{0}", cpd.freePoint);
                            tc.FixedMode = 4;
                            tk.Content.Add(tc);
                        }
                    }
                }
                
                 
                //当前余额
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["CURBALANCE"]);
                // If ttlUseRecharge is 0, the balance falls back to ttlRecharge. A real zero
                // usable balance therefore shows ttlRecharge.
                tc.Content = string.Format(dictChargeTemplate["CURBALANCE"].Content, cpd.ttlUseRecharge == 0 ? cpd.ttlRecharge : cpd.ttlUseRecharge);                
                tc.FixedMode = 4;
                tk.Content.Add(tc);
                //如果有赠送购物卡
                if (cpd.cardBalanceAmt > 0)
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["CURBALANCE"]);
                    // The replace runs on the template text before string.Format, so "当前余额" must
                    // appear literally in the CURBALANCE template for the label to change.
                    // Otherwise the line keeps the balance label.
                    tc.Content = tc.Content.Replace("当前余额", "赠送购物卡金额");
                    tc.Content = string.Format(tc.Content, cpd.cardBalanceAmt);
                    tc.FixedMode = 4;
                    tk.Content.Add(tc);

                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["CURBALANCE"]);
                    // The second line makes the same label substitution for the total card balance
                    // and fills {0} with cardRemainAmt instead of cardBalanceAmt.
                    tc.Content = tc.Content.Replace("当前余额", "购物卡总余额");
                    tc.Content = string.Format(tc.Content, cpd.cardRemainAmt);
                    tc.FixedMode = 4;
                    tk.Content.Add(tc);
                }
                
                if (cpd.minCustValue > 0)
                {
                    // The printed floor is capped at the total recharge. For example, minCustValue
                    // 500 with ttlRecharge 300 prints 300.
                    if (cpd.ttlRecharge > cpd.minCustValue)
                    {

                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["CURBALANCE"]);
                        // These lines use plain concatenation, not string.Format, so the
                        // CURBALANCE template text is dropped and only its settings are kept. When
                        // ttlRecharge equals minCustValue, the else branch runs and prints the
                        // same number anyway.
                        tc.Content = "保底金额:" + cpd.minCustValue;
                        tc.FixedMode = 4;
                        tk.Content.Add(tc);
                    }
                    else
                    {
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["CURBALANCE"]);
                        tc.Content = "保底金额:" + cpd.ttlRecharge;
                        tc.FixedMode = 4;
                        tk.Content.Add(tc);
                    }
                }
                
          
                // Both times-card lines print only when itemtimesCount is positive. The gifted
                // count and the overall count therefore appear together or not at all.
                if (cpd.itemtimesCount > 0)
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["CURBALANCE"]);
                    tc.Content = "赠送次卡张数:" + cpd.itemtimesCount;
                    tc.FixedMode = 4;
                    tk.Content.Add(tc);

                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["CURBALANCE"]);
                    tc.Content = "次卡总张数:" + cpd.itemtimesAllCount;
                    tc.FixedMode = 4;
                    tk.Content.Add(tc);
                }

                // The coupon counts follow the same pair rule as the times-card counts. The gifted
                // count and the total print only when couponCount is positive.
                if (cpd.couponCount > 0)
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["CURBALANCE"]);
                    tc.Content = "赠送优惠券张数:" + cpd.couponCount;
                    tc.FixedMode = 4;
                    tk.Content.Add(tc);

                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["CURBALANCE"]);
                    tc.Content = "优惠券总张数:" + cpd.couponAllCount;
                    tc.FixedMode = 4;
                    tk.Content.Add(tc);
                }
                // NewCardCode is never assigned and stays "". In anonymous mode, each occurrence
                // of the card number in the remark is removed rather than masked.
                if (IsCustomerAnonym == "1")
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["CURBALANCE"]);
                    string custRemark = string.Empty;
                    // The null test is already covered by IsNullOrEmpty. An empty or null remark
                    // leaves custRemark as NewCardCode.
                    if (cpd.Remark != null && !string.IsNullOrEmpty(cpd.Remark)){
                        // This assumes custCode is non-null and non-empty. String.Replace throws
                        // on a null or empty oldValue.
                        custRemark = cpd.Remark.Replace(cpd.custCode, NewCardCode);
                    }
                    else
                    {
                        custRemark = NewCardCode;
                    }
                    // The remark itself becomes the format string, with no arguments. A single '{'
                    // or '}' in the remark therefore makes string.Format throw FormatException. A
                    // doubled "{{" prints as one brace.
                    tc.Content = string.Format("备注:" + custRemark);
                }
                else
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["CURBALANCE"]);
                    // In the non-anonymous branch the remark prints unchanged after the label,
                    // under the same brace rule as the anonymous branch.
                    tc.Content = string.Format("备注:" + cpd.Remark);
                }
                // tc here is the remark line. It takes the CARD line's print flag.
                tc.IsPrint = isPrint;
                tc.FixedMode = 4;
                // The remark line is added even when the remark is empty. It then prints just the
                // label, subject to the card line's print flag.
                tk.Content.Add(tc);

                #region  打印赠送商品
                // Gift items print only when the list exists and has at least one entry. The
                // heading and every item line copy isPrint, so hiding the card line hides the
                // whole block.
                if (cpd.CustreChargeactItemList != null && cpd.CustreChargeactItemList.Count > 0)
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["CURBALANCE"]);
                    tc.Content = string.Format("会员充值赠送商品如下:");
                    tc.IsPrint = isPrint;
                    tc.FixedMode = 4;
                    tk.Content.Add(tc);
                    // Numbering starts at 1 and goes up once per item. Two gift items print as
                    // "1." and "2." before their names.
                    int Index = 1;
                    foreach (var CustreChargeactItemList in cpd.CustreChargeactItemList)
                    {
                        // The setting is read for each item. With "1" every item takes two lines,
                        // the name and then the barcode and quantity. Otherwise it takes one line
                        // with the quantity in brackets.
                        if (SysConfig.GetInstance().SysINIData.CustreChargeactItemIsShowCode == "1")//打印商品条码
                        {
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["CURBALANCE"]);
                            // The item name, and in the next line the item code, are joined into
                            // the format string itself, so a brace in either makes string.Format
                            // throw, as with the remark.
                            tc.Content = string.Format(Index + "." + CustreChargeactItemList.itemName);
                            tc.IsPrint = isPrint;
                            tc.FixedMode = 4;
                            tk.Content.Add(tc);

                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["CURBALANCE"]);
                            tc.Content = string.Format("(条码:" + CustreChargeactItemList.itemCode + ",数量:" + CustreChargeactItemList.quantity + ")");
                            tc.IsPrint = isPrint;
                            tc.FixedMode = 4;
                            tk.Content.Add(tc);
                        }
                        else
                        {
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["CURBALANCE"]);
                            tc.Content = string.Format(Index + "." + CustreChargeactItemList.itemName + "(数量:" + CustreChargeactItemList.quantity + ")");
                            tc.IsPrint = isPrint;
                            tc.FixedMode = 4;
                            tk.Content.Add(tc);
                        }

                        Index++;
                    }
                }
                #endregion
                //附言
                if (!string.IsNullOrEmpty(cpd.reactRemark))
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["CURBALANCE"]);
                    // The message always prints, regardless of the CARD line's flag.
                    tc.IsPrint = 1;
                    tc.FixedMode = 4;
                    tc.Content = cpd.reactRemark;

                    #region 将附言内容先按回车符切割在拼接
                    string XpRemark = tc.Content;
                    if (XpRemark != null && !string.IsNullOrEmpty(XpRemark))
                    {
                        //先回车符替换处理
                        string[] allLines = XpRemark.Replace("\r\n", "@").Replace("\r", "").Replace("\n", "").Split('@');
                        string XpRemarkAfData = string.Empty;
                        // PrintBLXP "1" selects the wider wrapping, 42 bytes per band and 21
                        // characters per piece. Any other value uses the narrower 28-byte,
                        // 14-character wrapping below.
                        if (SysConfig.GetInstance().SysINIData.PrintBLXP == "1")
                        {
                            for (int i = 0; i < allLines.Length; i++)
                            {
                                string lineValue = allLines[i];
                                // The band is picked by byte count in the system ANSI code page,
                                // but the cut is made by character count. A line of double-byte
                                // characters therefore takes a band about twice its character
                                // length, while each piece still holds 21 characters.
                                int InCount = Encoding.Default.GetByteCount(lineValue);
                                // This is the wide-paper layout: 42 bytes per band and 21
                                // characters per piece. A 60-byte line is cut after character 21,
                                // and the rest goes on a second line.
                                if (InCount > 42 && InCount <= 84)
                                {
                                    // Substring(21, ...) needs at least 21 characters. A 43-byte
                                    // line always has them, since no character takes more than two
                                    // bytes in this encoding. The same bound holds for each later
                                    // band, where the character count is at least half the byte
                                    // count.
                                    string XpRemark1 = lineValue.Substring(0, 21);
                                    // For example, a line of 40 double-byte characters counts 80
                                    // bytes. It falls into this first band and is cut into pieces
                                    // of 21 and 19 characters.
                                    string XpRemark2 = lineValue.Substring(21, (lineValue.Length - 21));
                                    XpRemarkAfData = XpRemarkAfData + XpRemark1 + "\r\n";
                                    XpRemarkAfData = XpRemarkAfData + XpRemark2 + "\r\n";
                                }
                                else if (InCount > 84 && InCount <= 126)
                                {
                                    string XpRemark1 = lineValue.Substring(0, 21);
                                    string XpRemark2 = lineValue.Substring(21, 21);
                                    // In every band the last piece takes everything left, so
                                    // single-byte text can give a long tail. A 100-character ASCII
                                    // line counts 100 bytes and yields pieces of 21, 21 and 58
                                    // characters.
                                    string XpRemark3 = lineValue.Substring(42, (lineValue.Length - 42));
                                    XpRemarkAfData = XpRemarkAfData + XpRemark1 + "\r\n";
                                    XpRemarkAfData = XpRemarkAfData + XpRemark2 + "\r\n";
                                    XpRemarkAfData = XpRemarkAfData + XpRemark3 + "\r\n";
                                }
                                else if (InCount > 126 && InCount <= 168)
                                {
                                    string XpRemark1 = lineValue.Substring(0, 21);
                                    string XpRemark2 = lineValue.Substring(21, 21);
                                    string XpRemark3 = lineValue.Substring(42, 21);
                                    string XpRemark4 = lineValue.Substring(63, (lineValue.Length - 63));
                                    XpRemarkAfData = XpRemarkAfData + XpRemark1 + "\r\n";
                                    XpRemarkAfData = XpRemarkAfData + XpRemark2 + "\r\n";
                                    XpRemarkAfData = XpRemarkAfData + XpRemark3 + "\r\n";
                                    XpRemarkAfData = XpRemarkAfData + XpRemark4 + "\r\n";
                                }
                                else if (InCount > 168 && InCount <= 210)
                                {
                                    string XpRemark1 = lineValue.Substring(0, 21);
                                    string XpRemark2 = lineValue.Substring(21, 21);
                                    string XpRemark3 = lineValue.Substring(42, 21);
                                    string XpRemark4 = lineValue.Substring(63, 21);
                                    string XpRemark5 = lineValue.Substring(84, (lineValue.Length - 84));
                                    XpRemarkAfData = XpRemarkAfData + XpRemark1 + "\r\n";
                                    XpRemarkAfData = XpRemarkAfData + XpRemark2 + "\r\n";
                                    XpRemarkAfData = XpRemarkAfData + XpRemark3 + "\r\n";
                                    XpRemarkAfData = XpRemarkAfData + XpRemark4 + "\r\n";
                                    XpRemarkAfData = XpRemarkAfData + XpRemark5 + "\r\n";
                                }
                                else if (InCount > 210 && InCount <= 252)
                                {
                                    string XpRemark1 = lineValue.Substring(0, 21);
                                    string XpRemark2 = lineValue.Substring(21, 21);
                                    string XpRemark3 = lineValue.Substring(42, 21);
                                    string XpRemark4 = lineValue.Substring(63, 21);
                                    string XpRemark5 = lineValue.Substring(84, 21);
                                    string XpRemark6 = lineValue.Substring(105, (lineValue.Length - 105));
                                    XpRemarkAfData = XpRemarkAfData + XpRemark1 + "\r\n";
                                    XpRemarkAfData = XpRemarkAfData + XpRemark2 + "\r\n";
                                    XpRemarkAfData = XpRemarkAfData + XpRemark3 + "\r\n";
                                    XpRemarkAfData = XpRemarkAfData + XpRemark4 + "\r\n";
                                    XpRemarkAfData = XpRemarkAfData + XpRemark5 + "\r\n";
                                    XpRemarkAfData = XpRemarkAfData + XpRemark6 + "\r\n";
                                }
                                else if (InCount > 252 && InCount <= 294)
                                {
                                    string XpRemark1 = lineValue.Substring(0, 21);
                                    string XpRemark2 = lineValue.Substring(21, 21);
                                    string XpRemark3 = lineValue.Substring(42, 21);
                                    string XpRemark4 = lineValue.Substring(63, 21);
                                    string XpRemark5 = lineValue.Substring(84, 21);
                                    string XpRemark6 = lineValue.Substring(105, 21);
                                    string XpRemark7 = lineValue.Substring(126, (lineValue.Length - 126));
                                    XpRemarkAfData = XpRemarkAfData + XpRemark1 + "\r\n";
                                    XpRemarkAfData = XpRemarkAfData + XpRemark2 + "\r\n";
                                    XpRemarkAfData = XpRemarkAfData + XpRemark3 + "\r\n";
                                    XpRemarkAfData = XpRemarkAfData + XpRemark4 + "\r\n";
                                    XpRemarkAfData = XpRemarkAfData + XpRemark5 + "\r\n";
                                    XpRemarkAfData = XpRemarkAfData + XpRemark6 + "\r\n";
                                    XpRemarkAfData = XpRemarkAfData + XpRemark7 + "\r\n";
                                }
                                else
                                {
                                    // Lines of 42 bytes or fewer are kept whole, and so are lines
                                    // over 294 bytes, since no band matches them.
                                    XpRemarkAfData = XpRemarkAfData + lineValue + "\r\n";
                                }
                            }
                        }
                        else
                        {
                            // Narrow-paper layout: 28 bytes per band and 14 characters per piece.
                            // A 40-byte line is cut after character 14.
                            for (int i = 0; i < allLines.Length; i++)
                            {
                                string lineValue = allLines[i];
                                int InCount = Encoding.Default.GetByteCount(lineValue);
                                if (InCount > 28 && InCount <= 56)
                                {
                                    string XpRemark1 = lineValue.Substring(0, 14);
                                    // For example, a 50-character ASCII line counts 50 bytes and
                                    // is cut into pieces of 14 and 36 characters.
                                    string XpRemark2 = lineValue.Substring(14, (lineValue.Length - 14));
                                    XpRemarkAfData = XpRemarkAfData + XpRemark1 + "\r\n";
                                    XpRemarkAfData = XpRemarkAfData + XpRemark2 + "\r\n";
                                }
                                else if (InCount > 56 && InCount <= 84)
                                {
                                    string XpRemark1 = lineValue.Substring(0, 14);
                                    string XpRemark2 = lineValue.Substring(14, 14);
                                    string XpRemark3 = lineValue.Substring(28, (lineValue.Length - 28));
                                    XpRemarkAfData = XpRemarkAfData + XpRemark1 + "\r\n";
                                    XpRemarkAfData = XpRemarkAfData + XpRemark2 + "\r\n";
                                    XpRemarkAfData = XpRemarkAfData + XpRemark3 + "\r\n";
                                }
                                else if (InCount > 84 && InCount <= 112)
                                {
                                    string XpRemark1 = lineValue.Substring(0, 14);
                                    string XpRemark2 = lineValue.Substring(14, 14);
                                    string XpRemark3 = lineValue.Substring(28, 14);
                                    string XpRemark4 = lineValue.Substring(42, (lineValue.Length - 42));
                                    XpRemarkAfData = XpRemarkAfData + XpRemark1 + "\r\n";
                                    XpRemarkAfData = XpRemarkAfData + XpRemark2 + "\r\n";
                                    XpRemarkAfData = XpRemarkAfData + XpRemark3 + "\r\n";
                                    XpRemarkAfData = XpRemarkAfData + XpRemark4 + "\r\n";
                                }
                                else if (InCount > 112 && InCount <= 140)
                                {
                                    string XpRemark1 = lineValue.Substring(0, 14);
                                    string XpRemark2 = lineValue.Substring(14, 14);
                                    string XpRemark3 = lineValue.Substring(28, 14);
                                    string XpRemark4 = lineValue.Substring(42, 14);
                                    string XpRemark5 = lineValue.Substring(56, (lineValue.Length - 56));
                                    XpRemarkAfData = XpRemarkAfData + XpRemark1 + "\r\n";
                                    XpRemarkAfData = XpRemarkAfData + XpRemark2 + "\r\n";
                                    XpRemarkAfData = XpRemarkAfData + XpRemark3 + "\r\n";
                                    XpRemarkAfData = XpRemarkAfData + XpRemark4 + "\r\n";
                                    XpRemarkAfData = XpRemarkAfData + XpRemark5 + "\r\n";
                                }
                                else if (InCount > 140 && InCount <= 168)
                                {
                                    string XpRemark1 = lineValue.Substring(0, 14);
                                    string XpRemark2 = lineValue.Substring(14, 14);
                                    string XpRemark3 = lineValue.Substring(28, 14);
                                    string XpRemark4 = lineValue.Substring(42, 14);
                                    string XpRemark5 = lineValue.Substring(56, 14);
                                    string XpRemark6 = lineValue.Substring(70, (lineValue.Length - 70));
                                    XpRemarkAfData = XpRemarkAfData + XpRemark1 + "\r\n";
                                    XpRemarkAfData = XpRemarkAfData + XpRemark2 + "\r\n";
                                    XpRemarkAfData = XpRemarkAfData + XpRemark3 + "\r\n";
                                    XpRemarkAfData = XpRemarkAfData + XpRemark4 + "\r\n";
                                    XpRemarkAfData = XpRemarkAfData + XpRemark5 + "\r\n";
                                    XpRemarkAfData = XpRemarkAfData + XpRemark6 + "\r\n";
                                }
                                else
                                {
                                    // In the narrow layout, lines of 28 bytes or fewer, and lines
                                    // over 168 bytes, pass through unsplit.
                                    XpRemarkAfData = XpRemarkAfData + lineValue + "\r\n";
                                }
                            }
                        }

                        // Every line, the last one included, had "\r\n" appended, so this trailing
                        // pair is removed to avoid a blank line at the end. If the result is
                        // empty, tc.Content keeps the raw message.
                        if(!string.IsNullOrEmpty(XpRemarkAfData))
                        {
                            if(XpRemarkAfData.Length>=2)
                            {
                                XpRemarkAfData = XpRemarkAfData.Substring(0, XpRemarkAfData.Length - 2);
                            }
                            // The wrapped text, with its internal "\r\n" breaks, replaces the raw
                            // message in the same TicketContent. IsPrint and FixedMode were
                            // already set on it above.
                            tc.Content = XpRemarkAfData;
                        }
                        
                    }
                    #endregion

                    tk.Content.Add(tc);
                }

                // Extra footer rows are added as content only when OpenWBKH is "1". They borrow
                // the NAME template's settings, with IsPrint forced to 1 so that they always
                // print.
                if (SysConfig.GetInstance().SysINIData.OpenWBKH == "1")
                {
                    // One TicketContent instance is added blankrow times. The list holds shared
                    // references, so a later change to tc affects every blank row.
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["NAME"]);
                    tc.Content = "    " + "\r\n";
                    tc.IsPrint = 1;
                    tc.FixedMode = 4;
                    tc.HeightPercent = 100;
                    // FooterBlankRow is read here as a row count. The same setting is also passed
                    // to DoPrint below, so with OpenWBKH "1" it feeds both the added content rows
                    // and the printer call. A value of 0 or less adds no rows here.
                    int blankrow = SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow;
                    if (blankrow > 0)
                    {
                        for (int i = 0; i < blankrow; i++)
                        {
                            tk.Content.Add(tc);
                        }
                    }
                }

                // The list holds only tk, so the loop over ltk below runs exactly once.
                List<Ticket> ltk = new List<Ticket>();
                ltk.Add(tk);
                //打印小票
                if (cpd.printTickerNum == "" || cpd.printTickerNum == null)
                {
                    // An empty or null copy count is written back into cpd as "1", which changes
                    // the caller's object as well as this print.
                    cpd.printTickerNum = "1";
                }
                foreach (var item in ltk)
                {
                    // The copy count is parsed on each pass of the outer loop. A result of 0 or
                    // less prints nothing, since the inner for loop does not run.
                    int printNum = DataParse.GetInt(cpd.printTickerNum);
                    string sRet = null;
                    for (int i = 0; i < printNum; i++)
                    {
                        // Each copy is checked on its own. A message from DoPrint, or a bad
                        // printer status, is shown for that copy, and the loop still goes on to
                        // the next one.
                        sRet = Printer.GetInstance().DoPrint(pd, item, 
                            SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType, 
                            SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace,
                            SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow);
                        if (!string.IsNullOrEmpty(sRet))
                        {
                            //每打印完打印之前返回对应的信息并拦截
                            DrasaRiaMessageBox.ShowMsg(sRet,"提示");
                        }
                        else
                        {
                            //打印
                            if (!Printer.GetInstance().GetPrintStatus(pd.PrinterSettings.PrinterName))
                            {
                                // Printer status is checked only after DoPrint returned no
                                // message. A false status shows the power or paper prompt and logs
                                // nothing for that copy. Otherwise a success entry is logged with
                                // the staff code and this form's PrintNo, not cpd.rechargeNo.
                                DrasaRiaMessageBox.ShowMsg(@"请检查打印机是否开启或无纸张.");
                            }
                            else
                            {
                                //保存打印成功日志
                                Log.SaveLogByBusiness(string.Format("操作人员:{0},单据号:[{1}]打印成功", SysConfig.GetInstance().G_LoginStaff.StaffCode, PrintNo));
                            }
                        }
                    }
                }
            }//end using
        }

        /// <summary>
        ///  购买礼券-票据打印
        /// </summary>
        /// <param name="cpd"></param>
        private void doCouponBuyPrint(CouponHBuy cpd)
        {
            // Same template and printer setup as the recharge receipt, but every line here sets
            // its own text, so only styling is taken from the templates. TICKETNAME, SHOPNAME,
            // TIME, CSPLIT and NAME must be present.
            var dictChargeTemplate = PTemplateManager.GetInstance().dictChargeTemplate;
            // The coupon receipt uses the same template dictionary check as the recharge slip.
            // Unlike that method, it does not test cpd for null before reading its fields.
            if (dictChargeTemplate == null || dictChargeTemplate.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("打印模板数据有误，请检查！");
                return;
            }
            // The printer name fallback, validity check and margin setup repeat the recharge
            // slip's steps, so a printer problem shows the same prompts.
            using (PrintDocument pd = new PrintDocument())
            {
                string printerName = SysConfig.GetInstance().SysINIData.SalePrinter;
                pd.PrinterSettings.PrinterName = (!string.IsNullOrEmpty(printerName)) ? printerName : pd.DefaultPageSettings.PrinterSettings.PrinterName;
                if (!pd.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
                pd.PrinterSettings.DefaultPageSettings.Margins.Left = 0;
                pd.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
                pd.PrinterSettings.DefaultPageSettings.Margins.Right = 0;
                pd.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;
                //设置小票内容
                TicketContent tc;
                Ticket tk = new Ticket();
                if (tk == null)
                {
                    return;
                }
                string ticketHead = dictChargeTemplate["TICKETNAME"].Content;
                // 打印表头
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["TICKETNAME"]);
                // The title is fixed text and Reprint is not read, so this slip never carries a
                // reprint suffix. ticketHead is read but does not reach the output.
                tc.Content = "礼券销售";
                tk.Content.Add(tc);
                //打印门店名称
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["SHOPNAME"]);
                tc.Content = CommonLablePrint.GetCustomStoreName();
                tc.FixedMode = 3;
                tk.Content.Add(tc);
                //打印机号
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["TIME"]);
                // The till, cashier, salesperson, time and coupon detail lines all take their
                // settings from the TIME template and their text from fixed labels joined to the
                // data.
                tc.Content = "收银机:" + cpd.posId;
                tc.FixedMode = 4;
                tk.Content.Add(tc);
                //收银 
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["TIME"]);
                tc.Content = "收银员:" + SysConfig.GetInstance().G_LoginStaff.StaffCode;
                tc.FixedMode = 4;
                tk.Content.Add(tc);
                // The salesperson line appears only when an id is present, but it prints the name.
                if (!string.IsNullOrEmpty(cpd.salesManId))
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["TIME"]);
                    tc.Content = "导购员:" + cpd.salesManName;
                    tc.FixedMode = 4;
                    tk.Content.Add(tc);
                }
                
                //打印时间 
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["TIME"]);
                // The purchase time is the moment of printing, from Utils.CurrentDateTimeToString,
                // not a time stored on cpd.
                tc.Content = "购买时间:" + Utils.CurrentDateTimeToString;
                tc.FixedMode = 4;
                tk.Content.Add(tc);
                //打印分隔线
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["CSPLIT"]);
                tk.Content.Add(tc);
                // 购买明细
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["NAME"]);
                // The heading for the coupon list takes its settings from the NAME template and
                // prints even when the list is empty.
                tc.Content = "购买礼券如下:";
                tc.FixedMode = 4;
                tk.Content.Add(tc);
                if (cpd.couponDetailList != null && cpd.couponDetailList.Count > 0)
                {
                    for (int i = 0; i < cpd.couponDetailList.Count; i++)
                    {
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["TIME"]);
                        // Coupon types "0", "1" and "2" are printed as face values. Any other type
                        // is printed as a percentage discount.
                        if (cpd.couponDetailList[i].couponType == "0" || cpd.couponDetailList[i].couponType == "1" || cpd.couponDetailList[i].couponType == "2")
                        {
                            // For example, type "1" with value 50 prints "(面值: 50)" after the
                            // coupon number, while type "3" with value 85 prints "(折扣: 85%)".
                            // Types are compared as strings, so " 1" or "01" falls into the
                            // discount branch.
                            tc.Content = "No." + cpd.couponDetailList[i].couponNo + "(面值: " + cpd.couponDetailList[i].couponValue + ")";
                        }
                        else
                        {
                            tc.Content = "No." + cpd.couponDetailList[i].couponNo + "(折扣: " + cpd.couponDetailList[i].couponValue + "%)";
                        }
                        tc.FixedMode = 4;
                        tk.Content.Add(tc);
                    }
                }
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["CSPLIT"]);
                tk.Content.Add(tc);
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["TIME"]);
                // couponDetailList must not be null here. The null guard above covers only the
                // detail loop.
                tc.Content = "总数:" + cpd.couponDetailList.Count;
                tc.FixedMode = 4;
                tk.Content.Add(tc);
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["TIME"]);
                // payAmt is appended in its default string form after the currency sign, with no
                // rounding or fixed decimals applied here.
                tc.Content = "总额: ¥" + cpd.payAmt;
                tc.FixedMode = 4;
                tk.Content.Add(tc);
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["TIME"]);
                tc.Content = "支付方式: " + cpd.payName;
                tc.FixedMode = 4;
                tk.Content.Add(tc);
                //打印小票
                if (cpd.printTickerNum == "" || cpd.printTickerNum == null)
                {
                    // As in the recharge slip, a missing copy count is written back into cpd as
                    // "1".
                    cpd.printTickerNum = "1";
                }
                // Same copy-count rule as the recharge receipt: empty means 1, and each copy
                // reports its own failure or is logged.
                int printNum = DataParse.GetInt(cpd.printTickerNum);
                string sRet = null;
                for (int i = 0; i < printNum; i++)
                {
                    // This method passes tk straight to DoPrint without the one-item list wrapper,
                    // but the per-copy message, status check and log steps match the recharge
                    // slip.
                    sRet = Printer.GetInstance().DoPrint(pd, tk, 
                        SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType, 
                        SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace,
                        SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow);
                    if (!string.IsNullOrEmpty(sRet))
                    {
                        //每打印完打印之前返回对应的信息并拦截
                        DrasaRiaMessageBox.ShowMsg(sRet, "提示");
                    }
                    else
                    {
                        //打印
                        if (!Printer.GetInstance().GetPrintStatus(pd.PrinterSettings.PrinterName))
                        {
                            // A false printer status shows this prompt for that copy only, and the
                            // loop still goes on to the next copy without logging.
                            DrasaRiaMessageBox.ShowMsg(@"请检查打印机是否开启或无纸张.");
                        }
                        else
                        {
                            //保存打印成功日志
                            Log.SaveLogByBusiness(string.Format("操作人员:{0},单据号:[{1}]打印成功", SysConfig.GetInstance().G_LoginStaff.StaffCode, PrintNo));
                        }
                    }
                }
            }//end using
        }
        #endregion

    }
}
