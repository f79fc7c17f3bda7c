/*
 * Builds sample tickets for the printer settings form's test prints: a sale ticket, a charge
 * ticket and an exchange ticket. Each builder reads its template dictionary from the
 * PTemplateManager singleton and converts the named entries with PrintTpl.ConvertDB2Ticket into
 * TicketContent objects. Most entries then get sample text, usually by using the template's own
 * Content as a composite format string, and are appended to a new Ticket in a fixed order. The
 * sale builder also sizes the item columns by measuring the sample item name with the form's
 * Graphics against curPrintAreaWidth and the IsShowSrcPrice flag. Every builder returns null when
 * its template set is unusable.
 */
using DrasaRia.Common;
using DrasaRia.Device.Printer;
using DrasaRia.SysManage.Entity;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia.SysManageUI
{
    public partial class FrmPrinterSetting : BaseForm
    {
        /// <summary>
        /// Builds the sale demo ticket: header fields, column titles, one sample item row, totals,
        /// member and payment lines, then footer and logo. The return value is null only when the
        /// template dictionary is null or empty. Any other key read below that is absent from a
        /// non-empty dictionary makes the indexer throw KeyNotFoundException; SALESQRCODE is the
        /// only key checked first.
        /// </summary>
        private Ticket fillSaleDemoTicketContent()
        {
            // The PrintTemplateMaster objects here belong to the manager's dictionary, so the
            // writes to TITLE and FOOTER further down change the shared entries, not a copy.
            Dictionary<string, PrintTemplateMaster> dictSaleTicketTemplate = PTemplateManager.GetInstance().dictSaleTicketTemplate;
            // Null or empty shows a message box and returns null, so no ticket is built.
            if (dictSaleTicketTemplate == null || dictSaleTicketTemplate.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("销售单打印模板数据有误，请检查！");
                return null;
            }
            TicketContent content;
            Ticket item = new Ticket();
            // One sample price drives the original price, price, amount and total amount lines,
            // all formatted with the pattern s built further down.
            decimal d = 5.90M;
            // Each block below follows the same steps: convert one template entry, optionally
            // override Content and FixedMode, then append. The append order is the order of
            // item.Content.
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["TICKETNAME"]);
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["TOPLOGO"]);
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["TITLE"]);
            // Writing "" back into the shared template lets the next line call IsNullOrEmpty and
            // Replace without a null check, and later reads of this entry also find "" instead of
            // null.
            dictSaleTicketTemplate["TITLE"].Content = dictSaleTicketTemplate["TITLE"].Content ?? "";
            // An empty title becomes the placeholder "页头文字". Otherwise every literal two-letter
            // "rn" becomes CRLF, so a stored "Line1rnLine2" prints as two lines.
            content.Content = string.IsNullOrEmpty(dictSaleTicketTemplate["TITLE"].Content) ? "页头文字" : dictSaleTicketTemplate["TITLE"].Content.Replace("rn", "\r\n");
            content.FixedMode = 3;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["SHOPNAME"]);
            // Takes the store name from SysConfig and adds a test-print suffix, so the demo is
            // marked as a test ticket.
            content.Content = SysConfig.GetInstance().G_StoreInfo.StoreName + "-打印测试";
            content.FixedMode = 3;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["SHOPNO"]);
            // The template text is the format string and the sample fills {0}. If the stored text
            // were "门店:{0}", this would yield "门店:01". A null template Content throws
            // ArgumentNullException, and a placeholder index above the arguments given throws
            // FormatException. The same holds for every string.Format on template text below.
            content.Content = string.Format(dictSaleTicketTemplate["SHOPNO"].Content, "01");
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["CASHIERNO"]);
            content.Content = string.Format(dictSaleTicketTemplate["CASHIERNO"].Content, 1001);
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["SALESNO"]);
            content.Content = string.Format(dictSaleTicketTemplate["SALESNO"].Content, 2001);
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["POSID"]);
            // POSID ignores its template text and prints a fixed labelled string. CREATEDTIME,
            // CUSTOMERNO, CUSTNAME, CUSTGRADENAME, SALESMANNAME2 and the identity lines do the
            // same.
            content.Content = "收银机编号:01";
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["MEALNO"]);
            content.Content = string.Format(dictSaleTicketTemplate["MEALNO"].Content, "0001");
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["TABLENO"]);
            content.Content = string.Format(dictSaleTicketTemplate["TABLENO"].Content, "01");
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["TABLENAME"]);
            content.Content = string.Format(dictSaleTicketTemplate["TABLENAME"].Content, "桌台名称");
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["PERSONNUM"]);
            content.Content = string.Format(dictSaleTicketTemplate["PERSONNUM"].Content, "用餐人数");
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["TICKETNO"]);
            // The ticket number and the serial numbers below are fixed sample strings, passed as
            // strings so that no numeric formatting applies.
            content.Content = string.Format(dictSaleTicketTemplate["TICKETNO"].Content, "S180110140832010029");
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["SERIALNO"]);
            content.Content = string.Format(dictSaleTicketTemplate["SERIALNO"].Content, "180110010029");
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["PAYSERIALNO"]);
            content.Content = string.Format(dictSaleTicketTemplate["PAYSERIALNO"].Content, "29173489020");
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["CREATEDTIME"]);
            content.Content = "打印时间:2022-01-01 01:01:01";
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["TITLENAME"]);
            // Title column widths always add up to 100. With the original price shown there are
            // five columns: 20×5 = 100. Without it, TITLESRCPRICE is not printed and the other
            // four columns take 25×4 = 100.
            content.WidthPercent = this.IsShowSrcPrice ? 20 : 25;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["TITLESRCPRICE"]);
            content.WidthPercent = 20;
            // TITLESRCPRICE keeps its 20 percent width in both cases; only IsPrint decides whether
            // it appears.
            content.IsPrint = this.IsShowSrcPrice ? 1 : 0;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["TITLEPRICE"]);
            content.WidthPercent = this.IsShowSrcPrice ? 20 : 25;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["TITLEQTY"]);
            content.WidthPercent = this.IsShowSrcPrice ? 20 : 25;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["TITLEAMT"]);
            content.WidthPercent = this.IsShowSrcPrice ? 20 : 25;
            item.Content.Add(content);
            // SSPLIT1 and the later SSPLIT2 and SSPLIT3 entries are appended exactly as converted,
            // with no override.
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["SSPLIT1"]);
            item.Content.Add(content);
            string itemNameLine;
            // The form's Graphics is used only for MeasureString on the item name and is disposed
            // just before the return.
            Graphics graphics = base.CreateGraphics();
            // Builds a standard numeric format pattern from the configured decimal count. For
            // example, 2 gives "N2" and 5.90 prints "5.90", 1 gives "5.9" and 0 gives "6". Group
            // and decimal separators follow the current culture.
            string s = string.Format("N{0}", SysConfig.GetInstance().G_PrintSettingConfig.PrintAmountFormat);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["ITEMNAME"]);
            // With PrintItemCode the order is sequence, postfix, name, code ("{0}{3}{1}{2}"). With
            // a postfix of "." this gives "1.尊享示例旗舰机6922255451427". Without PrintItemCode the
            // result is sequence, postfix, name only.
            content.Content = SysConfig.GetInstance().G_PrintSettingConfig.PrintItemCode ? string.Format("{0}{3}{1}{2}", "1", "尊享示例旗舰机", "6922255451427", SysConfig.GetInstance().G_PrintSettingConfig.PrintSeqPostfix) : string.Format("{0}{2}{1}", "1", "尊享示例旗舰机", SysConfig.GetInstance().G_PrintSettingConfig.PrintSeqPostfix);
            // The composed line is kept so that both width tests measure exactly the text that
            // will be printed.
            itemNameLine = content.Content;
            content.FixedMode = 4;
            // Measures with the configured sales font family at the entry's own FontSize.
            Font font = new Font(SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType, content.FontSize);
            // The name gets its own line when its measured width exceeds the template's share of
            // the print area, or when IsComNameLine forces it. Example: with curPrintAreaWidth 300
            // and a template WidthPercent of 50, the limit is 150, so a name measuring 160 takes
            // this branch.
            if (graphics.MeasureString(itemNameLine, font).Width > curPrintAreaWidth * content.WidthPercent / 100 || SysConfig.GetInstance().G_PrintSettingConfig.IsComNameLine)
            {
                // The name fills the line alone, and the four figures share the next line. With
                // the original price shown the widths are 37+21+21+21 = 100. Without it, the
                // original price is hidden and the widths are 44+28+28 = 100.
                content.WidthPercent = 100;
                item.Content.Add(content);
                content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["ITEMSRCPRICE"]);
                content.Content = d.ToString(s);
                content.WidthPercent = 37;
                if (this.IsShowSrcPrice)
                {
                    // When shown, the original price starts the figures line. When hidden,
                    // IsLineHead falls to ITEMPRICE further down.
                    content.IsLineHead = 1;
                    content.IsPrint = 1;
                }
                else
                {
                    content.IsPrint = 0;
                }
                content.FixedMode = 4;
                item.Content.Add(content);
                content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["ITEMPRICE"]);
                content.Content = d.ToString(s);
                content.WidthPercent = (this.IsShowSrcPrice ? 21 : 44);
                // Exactly one visible figure carries IsLineHead 1: the original price when shown,
                // otherwise the price.
                content.IsLineHead = (this.IsShowSrcPrice ? 0 : 1);
                content.FixedMode = 4;
                item.Content.Add(content);
                content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["ITEMQTY"]);
                // IsPrintUnit adds a unit suffix to the sample quantity.
                content.Content = (SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit ? "1.00瓶" : "1.00");
                content.TextAlign = 2;
                content.WidthPercent = (this.IsShowSrcPrice ? 21 : 28);
                content.FixedMode = 4;
                item.Content.Add(content);
                content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["ITEMAMT"]);
                content.Content = d.ToString(s);
                content.WidthPercent = (this.IsShowSrcPrice ? 21 : 28);
                content.FixedMode = 4;
                item.Content.Add(content);
            }
            else
            {
                // The name fits the template's share, but it is tested again against a fixed 40
                // percent. Continuing the example, the limit is 300×40/100 = 120. A name measuring
                // 100 stays at 40 percent on a shared line. A name measuring 130 still goes to 100
                // percent and uses the same figure widths as the branch above.
                bool isNameW100 = false;
                if (graphics.MeasureString(itemNameLine, font).Width > curPrintAreaWidth * 40 / 100)
                {
                    content.WidthPercent = 100;
                    isNameW100 = true;
                }
                else
                {
                    // When the name stays at 40 percent, the figures on the same line fill the
                    // remaining 60: 15×4 with the original price shown, or 20×3 without it.
                    content.WidthPercent = 40;
                    isNameW100 = false;
                }
                item.Content.Add(content);
                content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["ITEMSRCPRICE"]);
                content.Content = d.ToString(s);
                // isNameW100 chooses between the full-line widths (37/21/21/21 or 44/28/28) and
                // the shared-line widths (15 or 20). The two branches therefore produce the same
                // layout whenever the name ends up at 100 percent.
                content.WidthPercent = (isNameW100 ? 37 : 15);
                if (this.IsShowSrcPrice)
                {
                    content.IsLineHead = 1;
                    content.IsPrint = 1;
                }
                else
                {
                    content.IsPrint = 0;
                }
                content.FixedMode = 4;
                item.Content.Add(content);
                content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["ITEMPRICE"]);
                content.Content = d.ToString(s);
                // The price width depends on both flags. It is 21 or 15 with the original price
                // shown, and 44 or 20 without it.
                if (this.IsShowSrcPrice)
                {
                    content.WidthPercent = (isNameW100 ? 21 : 15);
                }
                else
                {
                    content.WidthPercent = (isNameW100 ? 44 : 20);
                }
                content.IsLineHead = (this.IsShowSrcPrice ? 0 : 1);
                content.FixedMode = 4;
                item.Content.Add(content);
                content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["ITEMQTY"]);
                content.Content = (SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit ? "1.00瓶" : "1.00");
                // Quantity and amount use identical width rules, so the figure widths always add
                // up with the name or original price to 100.
                if (this.IsShowSrcPrice)
                {
                    content.WidthPercent = (isNameW100 ? 21 : 15);
                }
                else
                {
                    content.WidthPercent = (isNameW100 ? 28 : 20);
                }
                content.FixedMode = 4;
                item.Content.Add(content);
                content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["ITEMAMT"]);
                content.Content = d.ToString(s);
                if (this.IsShowSrcPrice)
                {
                    content.WidthPercent = (isNameW100 ? 21 : 15);
                }
                else
                {
                    content.WidthPercent = (isNameW100 ? 28 : 20);
                }
                content.FixedMode = 4;
                item.Content.Add(content);
            }
            // After the item row come the totals, member, payment and extra-field lines, all
            // single entries with fixed sample values.
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["SSPLIT2"]);
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["TOTALTITLE"]);
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["TOTALQTY"]);
            content.Content = "1";
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["TOTALAMT"]);
            content.Content = d.ToString(s);
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["TOTALDISCOUNT"]);
            // TOTALDISCOUNT and SRCPRICETOTALAMT get sample amounts as strings; they are not
            // derived from the price value above.
            content.Content = string.Format(dictSaleTicketTemplate["TOTALDISCOUNT"].Content, "0.40");
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["SRCPRICETOTALAMT"]);
            content.Content = string.Format(dictSaleTicketTemplate["SRCPRICETOTALAMT"].Content, "5.09");
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["CUSTOMERNO"]);
            content.Content = string.Format("会员号:{0}", "89757");
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["CUSTNAME"]);
            content.Content = string.Format("会员名:{0}", "张三");
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["CUSTGRADENAME"]);
            content.Content = "会员级别:普通会员";
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["CUSTBALANCE"]);
            content.Content = string.Format(dictSaleTicketTemplate["CUSTBALANCE"].Content, "10.00");
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["CUSTPHONE"]);
            content.Content = string.Format(dictSaleTicketTemplate["CUSTPHONE"].Content, "13000000000");
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["CUSTADDRESS"]);
            content.Content = string.Format(dictSaleTicketTemplate["CUSTADDRESS"].Content, "某省某市某区示例路1号");
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["POINT"]);
            // The POINT template is formatted with two arguments, so its text may use {0} and {1}.
            // A {2} would throw FormatException.
            content.Content = string.Format(dictSaleTicketTemplate["POINT"].Content, "50", "100");
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["SALESTIME"]);
            content.Content = string.Format(dictSaleTicketTemplate["SALESTIME"].Content, "2018-01-10 14:08:32");
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["SSPLIT3"]);
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["PAY"]);
            // The PAY template also takes two arguments: the payment method name and the amount
            // paid.
            content.Content = string.Format(dictSaleTicketTemplate["PAY"].Content, "现金", "6.00");
            content.FixedMode = 4;
            item.Content.Add(content);
            // MobileName, SALESMANNAME and ITEMSALESMAN keep whatever Content ConvertDB2Ticket
            // produced, because no sample text is assigned to them.
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["MobileName"]);
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["CHANGE"]);
            content.Content = string.Format(dictSaleTicketTemplate["CHANGE"].Content, "0.50");
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["SPECIFICATION"]);
            content.Content = string.Format(dictSaleTicketTemplate["SPECIFICATION"].Content, "(大杯子)");
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["DISCOUNTRATE"]);
            content.Content = string.Format(dictSaleTicketTemplate["DISCOUNTRATE"].Content, "(8折)");
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["ZDDISCOUNTRATE"]);
            content.Content = string.Format(dictSaleTicketTemplate["ZDDISCOUNTRATE"].Content, "100%");
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["SELFNUM"]);
            content.Content = string.Format(dictSaleTicketTemplate["SELFNUM"].Content, "123456789");
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["SALESMANNAME2"]);
            content.Content = string.Format("配运方式:{0}", "堂食");
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["IDENTITYNAME"]);
            content.Content = string.Format("证件名:{0}", "张三");
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["IDENTITYNUMBER"]);
            content.Content = string.Format("证件号:{0}", "440100ABCDEFGHIJKL");
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["REMARK"]);
            content.Content = string.Format(dictSaleTicketTemplate["REMARK"].Content, "此处内容仅在销售下单时填写");
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["SALESBARCODE"]);
            content.Content = "销售单条码";
            content.FixedMode = 4;
            item.Content.Add(content);
            // Templates without SALESQRCODE simply skip this line instead of throwing; every other
            // key above is required.
            if (dictSaleTicketTemplate.ContainsKey("SALESQRCODE"))
            {
                content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["SALESQRCODE"]);
                content.Content = "销售单二维码";
                content.FixedMode = 4;
                item.Content.Add(content);
            }
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["CASHIERNAME"]);
            content.Content = "收银员名称";
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["SALESMANNAME"]);
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["SPUCODE"]);
            content.Content = "款号";
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["GITEM"]);
            content.Content = "套餐明细";
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["ITEMSALESMAN"]);
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["FOOTER"]);
            // Same null-to-"" write-back as TITLE, with "页尾文字" as the empty placeholder and the
            // same "rn" to CRLF replacement.
            dictSaleTicketTemplate["FOOTER"].Content = dictSaleTicketTemplate["FOOTER"].Content ?? "";
            content.Content = string.IsNullOrEmpty(dictSaleTicketTemplate["FOOTER"].Content) ? "页尾文字" : dictSaleTicketTemplate["FOOTER"].Content.Replace("rn", "\r\n");
            content.FixedMode = 3;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictSaleTicketTemplate["BOTTOMLOGO"]);
            item.Content.Add(content);
            // Releases the Graphics created for measuring. An exception thrown earlier in the
            // method would skip this call.
            graphics.Dispose();
            return item;
        }

        /// <summary>
        /// Builds the charge demo ticket: header, cashier and salesman lines, member details and
        /// balances. It returns null after either guard below.
        /// </summary>
        private Ticket fillChargeDemoTicketContent()
        {
            Dictionary<string, PrintTemplateMaster> dictChargeTemplate = PTemplateManager.GetInstance().dictChargeTemplate;
            if (dictChargeTemplate == null || dictChargeTemplate.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("充值单打印模板数据有误，请检查！");
                return null;
            }
            // A second guard applies only to this builder. A dictionary with 1 to 5 entries is
            // logged through TLog and returns null without a message box; for example, 5 entries
            // stop here and 6 go on. All fifteen keys read below must still exist, or the indexer
            // throws.
            if (dictChargeTemplate != null && dictChargeTemplate.Count <= 5)
            {
                DrasaRia.TLog.Log.SaveLogByError("充值单打印模板数据有误,请使用维护账号进入后台帮助客户修复模板数据,前台再全量同步数据即可!!");
                return null;
            }
            TicketContent content;
            Ticket item = new Ticket();
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["TICKETNAME"]);
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["SHOPNAME"]);
            // Unlike the sale demo, the shop name here has no test suffix.
            content.Content = SysConfig.GetInstance().G_StoreInfo.StoreName;
            content.FixedMode = 3;
            item.Content.Add(content);

            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["TICKETNO"]);
            content.Content = string.Format(dictChargeTemplate["TICKETNO"].Content, "180417006233");
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["MACNO"]);
            content.Content = string.Format(dictChargeTemplate["MACNO"].Content, "01");
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["CASHIER"]);
            // The CASHIER template takes two arguments: cashier number and cashier name.
            content.Content = string.Format(dictChargeTemplate["CASHIER"].Content, "1001", "收银员");
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["SALESMANID"]);
            content.Content = string.Format(dictChargeTemplate["SALESMANID"].Content, "1001");
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["SALESMANNAME"]);
            content.Content = string.Format(dictChargeTemplate["SALESMANNAME"].Content, "导购员");
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["TIME"]);
            content.Content = string.Format(dictChargeTemplate["TIME"].Content, "2018-05-16 18:15:29");
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["CSPLIT"]);
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["NAME"]);
            content.Content = string.Format(dictChargeTemplate["NAME"].Content, "老王");
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["CARD"]);
            content.Content = string.Format(dictChargeTemplate["CARD"].Content, "89757");
            content.FixedMode = 4;
            item.Content.Add(content);
            // The sample balances agree with one another: 500.00 previous balance + 100.00 charged
            // + 50.00 present = 650.00 current balance.
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["LASTBALANCE"]);
            content.Content = string.Format(dictChargeTemplate["LASTBALANCE"].Content, "500.00");
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["CHARGE"]);
            // The CHARGE template takes two arguments: the amount and the payment method.
            content.Content = string.Format(dictChargeTemplate["CHARGE"].Content, "100.00", "现金");
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["PRESENT"]);
            content.Content = string.Format(dictChargeTemplate["PRESENT"].Content, "50.00");
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictChargeTemplate["CURBALANCE"]);
            content.Content = string.Format(dictChargeTemplate["CURBALANCE"].Content, "650.00");
            content.FixedMode = 4;
            item.Content.Add(content);
            return item;
        }

        /// <summary>
        /// Builds the exchange demo ticket: header, member points, and one title row plus one item
        /// row. Only a null or empty dictionary returns null here; every key read below must exist,
        /// or the indexer throws.
        /// </summary>
        private Ticket fillExchangeDemoTicketContent()
        {
            Dictionary<string, PrintTemplateMaster> dictExchangeTemplate = PTemplateManager.GetInstance().dictExchangeTemplate;
            if (dictExchangeTemplate == null || dictExchangeTemplate.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("积分兑换单打印模板数据有误，请检查！");
                return null;
            }
            TicketContent content;
            Ticket item = new Ticket();
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictExchangeTemplate["TICKETNAME"]);
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictExchangeTemplate["SHOPNAME"]);
            content.Content = SysConfig.GetInstance().G_StoreInfo.StoreName;
            content.FixedMode = 3;
            item.Content.Add(content);

            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictExchangeTemplate["TICKETNO"]);
            content.Content = string.Format(dictExchangeTemplate["TICKETNO"].Content, "180417006233");
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictExchangeTemplate["MACNO"]);
            content.Content = string.Format(dictExchangeTemplate["MACNO"].Content, "01");
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictExchangeTemplate["CASHIER"]);
            content.Content = string.Format(dictExchangeTemplate["CASHIER"].Content, "1001", "收银员");
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictExchangeTemplate["TIME"]);
            content.Content = string.Format(dictExchangeTemplate["TIME"].Content, "2018-05-16 18:15:29");
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictExchangeTemplate["ESPLIT1"]);
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictExchangeTemplate["NAME"]);
            content.Content = string.Format(dictExchangeTemplate["NAME"].Content, "老王");
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictExchangeTemplate["CARD"]);
            // The CARD template here takes two arguments, card number and grade, while the charge
            // ticket's CARD takes one.
            content.Content = string.Format(dictExchangeTemplate["CARD"].Content, "89757", "白金");
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictExchangeTemplate["ENABLEPOINT"]);
            // The sample points agree with one another: 2000 available − 1200 exchanged = 800
            // surplus.
            content.Content = string.Format(dictExchangeTemplate["ENABLEPOINT"].Content, "2000");
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictExchangeTemplate["EXCHANGE"]);
            content.Content = string.Format(dictExchangeTemplate["EXCHANGE"].Content, "1200");
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictExchangeTemplate["SURPLUS"]);
            content.Content = string.Format(dictExchangeTemplate["SURPLUS"].Content, "800");
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictExchangeTemplate["ESPLIT2"]);
            item.Content.Add(content);
            // The three title entries are appended as converted, with no width or content
            // overrides, unlike the sale ticket's computed column widths.
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictExchangeTemplate["TITLEPOINT"]);
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictExchangeTemplate["TITLENAME"]);
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictExchangeTemplate["TITLEQTY"]);
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictExchangeTemplate["ITEMPOINT"]);
            // The item's point value matches the EXCHANGE sample of 1200, so the demo's detail row
            // and summary agree.
            content.Content = "1200";
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictExchangeTemplate["ITEMNAME"]);
            content.Content = "四件套";
            content.FixedMode = 4;
            item.Content.Add(content);
            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictExchangeTemplate["ITEMQTY"]);
            content.Content = "一件";
            content.FixedMode = 4;
            item.Content.Add(content);
            return item;
        }
    }
}
