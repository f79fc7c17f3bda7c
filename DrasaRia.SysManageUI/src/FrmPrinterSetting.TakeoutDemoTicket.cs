/*
 * Builds fixed-content tickets for the times-card purchase and takeout print templates, and
 * handles the printer-setting form's display, saving and per-label formatting edits. Each fill
 * method reads a cached template dictionary from PTemplateManager and converts each keyed row
 * through PrintTpl.ConvertDB2Ticket into a TicketContent. It then overrides the entry's text with
 * literal values and appends it to the Ticket's Content list. Formatting handlers register the
 * current ticket type and ticket with PrintSetting, change the selected label, then redraw through
 * updatePanelTicket. Saving writes template rows to the database first, then INI switches and
 * print settings, and uploads and reloads the template cache only after both database saves
 * succeed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.Device;
using DrasaRia.Device.Printer;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManage.BLL;
using System.Drawing.Imaging;

namespace DrasaRia.SysManageUI
{
    public partial class FrmPrinterSetting : BaseForm
    {
        #region 填充演示票据内容
        /// <summary>
        /// 填充次卡购买演示票据内容
        /// </summary>
        /// <returns></returns>
        private Ticket fillTimescardDemoTicketContent()
        {
            // The dictionary comes straight from the PTemplateManager singleton. A null or empty
            // dictionary shows a message and returns null, so the result of this method can be
            // null.
            Dictionary<string, PrintTemplateMaster> dictTimecardTemplate = PTemplateManager.GetInstance().dictTimecardTemplate;
            if (null == dictTimecardTemplate || 0 == dictTimecardTemplate.Count)
            {
                DrasaRiaMessageBox.ShowMsg("次卡购买单据打印模板数据有误，请检查！");
                return null;
            }

            Ticket ticket = new Ticket();

            // Every key in this method is read with the dictionary indexer and there is no try
            // block. A template set lacking any one of these keys throws KeyNotFoundException out
            // of this method instead of returning null.
            TicketContent tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTimecardTemplate["TICKETNAME"]);
            ticket.Content.Add(tc);

            // The shop name ignores the template's own text and takes the store name from
            // SysConfig. It gets FixedMode 3, as do the takeout title, shop name, column header
            // and footer entries whose text is not formatted from the template.
            tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTimecardTemplate["SHOPNAME"]);
            tc.Content = SysConfig.GetInstance().G_StoreInfo.StoreName;
            tc.FixedMode = 3;
            ticket.Content.Add(tc);

            //单据号
            tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTimecardTemplate["TICKETNO"]);
            // The template's Content is used as a composite format string; a Content of "No:{0}"
            // yields "No:180417006233". A null Content throws ArgumentNullException, a placeholder
            // above {0} throws FormatException, and a Content with no placeholder prints
            // unchanged.
            tc.Content = string.Format(dictTimecardTemplate["TICKETNO"].Content, "180417006233");
            tc.FixedMode = 4;
            ticket.Content.Add(tc);

            //POS机号
            tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTimecardTemplate["MACNO"]);
            tc.Content = string.Format(dictTimecardTemplate["MACNO"].Content, "01");
            tc.FixedMode = 4;
            ticket.Content.Add(tc);

            //收银员
            tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTimecardTemplate["CASHIER"]);
            // Two arguments are supplied, so the cashier template may use both {0} and {1}. A
            // template that uses only {0} silently drops the second value.
            tc.Content = string.Format(dictTimecardTemplate["CASHIER"].Content, "1001", "收银员");
            tc.FixedMode = 4;
            ticket.Content.Add(tc);

            //时间
            tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTimecardTemplate["TIME"]);
            tc.Content = string.Format(dictTimecardTemplate["TIME"].Content, "2018-05-16 18:15:29");
            tc.FixedMode = 4;
            ticket.Content.Add(tc);

            //分隔栏
            tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTimecardTemplate["CSPLIT"]);
            // Separator rows are appended exactly as converted, with no content or FixedMode
            // override.
            ticket.Content.Add(tc);

            //会员名
            tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTimecardTemplate["NAME"]);
            tc.Content = string.Format(dictTimecardTemplate["NAME"].Content, "老王");
            tc.FixedMode = 4;
            ticket.Content.Add(tc);

            //磁卡
            tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTimecardTemplate["CARD"]);
            tc.Content = string.Format(dictTimecardTemplate["CARD"].Content, "89757");
            tc.FixedMode = 4;
            ticket.Content.Add(tc);

            //次卡名称
            tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTimecardTemplate["CARDTYPE"]);
            tc.Content = string.Format(dictTimecardTemplate["CARDTYPE"].Content, "精油肩颈护理");
            tc.FixedMode = 4;
            ticket.Content.Add(tc);

            //买入金额
            tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTimecardTemplate["BUYAMT"]);
            // The amount and the payment method fill {0} and {1} in that order.
            tc.Content = string.Format(dictTimecardTemplate["BUYAMT"].Content, "600", "现金");
            tc.FixedMode = 4;
            ticket.Content.Add(tc);

            //总次数
            tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTimecardTemplate["TOTALTIMES"]);
            tc.Content = string.Format(dictTimecardTemplate["TOTALTIMES"].Content, "10");
            tc.FixedMode = 4;
            ticket.Content.Add(tc);

            // Only required keys are read here; unlike the takeout ticket, no optional row is
            // checked with ContainsKey.
            return ticket;
        }

        /// <summary>
        /// 填充外卖单演示票据内容
        /// </summary>
        /// <returns></returns>
        private Ticket fillTakeoutDemoTicketContent()
        {
            // The same null-or-empty guard as the times-card ticket applies, reading the takeout
            // dictionary from the same singleton.
            Dictionary<string, PrintTemplateMaster> dictTakeoutTemplate = PTemplateManager.GetInstance().dictTakeoutTemplate;

            if (null == dictTakeoutTemplate || 0 == dictTakeoutTemplate.Count)
            {
                DrasaRiaMessageBox.ShowMsg("外卖单打印模板数据有误，请检查！");
                return null;
            }

            Ticket ticket = new Ticket();
            // The amount format is "N" followed by the configured decimal count. A
            // PrintAmountFormat of 2 gives "N2", so price prints as "18.00", using the current
            // culture's separators.
            string formatitemamt = string.Format("N{0}", SysConfig.GetInstance().G_PrintSettingConfig.PrintAmountFormat);
            // This decimal constructor takes the 96-bit integer as three 32-bit parts, then a sign
            // and a scale. 1800 with scale 2 is 18.00.
            decimal price = new decimal(1800, 0, 0, false, 2);

            //1:填充内容
            try
            {
                TicketContent tc = null;
                #region 抬头
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MTICKETNAME"]);
                ticket.Content.Add(tc);

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["TOPLOGO"]);
                ticket.Content.Add(tc);

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["TITLE"]);
                // The null-to-empty assignment writes back into the template object held in the
                // shared dictionary, so the cached TITLE entry keeps the empty string afterwards.
                // An empty title shows the literal 页头文字. Otherwise every two-letter sequence r
                // followed by n in the stored text becomes a CRLF, so "Line1rnLine2" prints on two
                // lines.
                dictTakeoutTemplate["TITLE"].Content = dictTakeoutTemplate["TITLE"].Content ?? "";
                tc.Content = string.IsNullOrEmpty(dictTakeoutTemplate["TITLE"].Content) ?
                    "页头文字" : dictTakeoutTemplate["TITLE"].Content.Replace(@"rn", "\r\n");
                tc.FixedMode = 3;
                ticket.Content.Add(tc);

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["DAYSEQ"]);
                // The header rows from here on follow one pattern: convert the row, format its
                // Content with a literal value, set FixedMode 4 and append.
                tc.Content = string.Format(dictTakeoutTemplate["DAYSEQ"].Content,"#88");
                tc.FixedMode = 4;
                ticket.Content.Add(tc);

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MSHOPNAME"]);
                tc.Content = SysConfig.GetInstance().G_StoreInfo.StoreName;
                tc.FixedMode = 3;
                ticket.Content.Add(tc);

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["PICKUPNUMBER"]);
                tc.Content = string.Format(dictTakeoutTemplate["PICKUPNUMBER"].Content,
                    "000001");
                tc.FixedMode = 4;
                ticket.Content.Add(tc);

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MCASHIERNO"]);
                tc.Content = string.Format(dictTakeoutTemplate["MCASHIERNO"].Content,
                    "1001");
                tc.FixedMode = 4;
                ticket.Content.Add(tc);

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MSERIALNO"]);
                tc.Content = string.Format(dictTakeoutTemplate["MSERIALNO"].Content,
                    "20181230");
                tc.FixedMode = 4;
                ticket.Content.Add(tc);

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["TABLENO"]);
                tc.Content = string.Format(dictTakeoutTemplate["TABLENO"].Content,
                    "桌号");
                tc.FixedMode = 4;
                ticket.Content.Add(tc);

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["TABLENAME"]);
                tc.Content = string.Format(dictTakeoutTemplate["TABLENAME"].Content,
                    "桌台名称");
                tc.FixedMode = 4;
                ticket.Content.Add(tc);

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["PERSONNUM"]);
                tc.Content = string.Format(dictTakeoutTemplate["PERSONNUM"].Content,
                    "6");
                tc.FixedMode = 4;
                ticket.Content.Add(tc);

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MRECVTIME"]);
                tc.Content = string.Format(dictTakeoutTemplate["MRECVTIME"].Content,
                    "2018-01-10 14:08:32");
                tc.FixedMode = 4;
                ticket.Content.Add(tc);
                #endregion

                #region 商品栏
                // The column headers keep their template text. Name, quantity and amount get
                // widths of 40, 20 and 20 percent, while the price header keeps whatever width the
                // conversion produced.
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MTITLENAME"]);
                tc.WidthPercent = 40;
                tc.FixedMode = 3;
                ticket.Content.Add(tc);

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MTITLEPRICE"]);
                tc.FixedMode = 3;
                ticket.Content.Add(tc);

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MTITLEQTY"]);
                tc.WidthPercent = 20;
                tc.FixedMode = 3;
                ticket.Content.Add(tc);

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MTITLEAMT"]);
                tc.WidthPercent = 20;
                tc.FixedMode = 3;
                ticket.Content.Add(tc);

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MSPLIT1"]);
                ticket.Content.Add(tc);
                #endregion
                TicketContent tc2;
                #region 商品明细
                // The barcode text entry uses its own variable and spans 100 percent width. Its
                // text is assigned directly rather than formatted from the template.
                tc2 = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["BARCODETEXT"]);
                tc2.Content = "6922255451427";
                tc2.WidthPercent = 100;
                tc2.FixedMode = 4;
                ticket.Content.Add(tc2);

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MITEMNAME"]);
                // The item name uses a fixed format instead of the template Content: line number
                // 1, then the configured PrintSeqPostfix, then the name. A postfix of "." gives
                // "1.至尊桂林米粉", and a null postfix formats as an empty string.
                tc.Content = string.Format("{0}{1}{2}",
                    1,
                    SysConfig.GetInstance().G_PrintSettingConfig.PrintSeqPostfix,
                    "至尊桂林米粉");

                tc.WidthPercent = 40;
                tc.FixedMode = 4;
                ticket.Content.Add(tc);

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MITEMPRICE"]);
                // The unit price is a fixed string and is not passed through formatitemamt, unlike
                // the amount column.
                tc.Content = "0.01";
                tc.FixedMode = 4;
                ticket.Content.Add(tc);

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MITEMQTY"]);
                // The quantity and its unit fill {0} and {1}, so a template of "{0}{1}" prints
                // "1份".
                tc.Content = string.Format(dictTakeoutTemplate["MITEMQTY"].Content,
                    1,"份");
                tc.FixedMode = 4;
                ticket.Content.Add(tc);

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MITEMAMT"]);
                // Only the amount column applies the configured decimal format.
                tc.Content = price.ToString(formatitemamt);
                tc.FixedMode = 4;
                ticket.Content.Add(tc);

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MSPLIT2"]);
                ticket.Content.Add(tc);

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MCAUTION"]);
                tc.Content = string.Format(dictTakeoutTemplate["MCAUTION"].Content,"加辣，加酸笋");
                tc.FixedMode = 4;
                ticket.Content.Add(tc);

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MTOTALQTY"]);
                // The numeric arguments here are boxed ints, so a template such as "{0:N2}" would
                // still format them as numbers.
                tc.Content = string.Format(dictTakeoutTemplate["MTOTALQTY"].Content,1);
                tc.FixedMode = 4;
                ticket.Content.Add(tc);

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["DISCOUNT"]);
                tc.Content = string.Format(dictTakeoutTemplate["DISCOUNT"].Content, 2);
                tc.FixedMode = 4;
                ticket.Content.Add(tc);

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MBOXFEE"]);
                tc.Content = string.Format(dictTakeoutTemplate["MBOXFEE"].Content, 2);
                tc.FixedMode = 4;
                ticket.Content.Add(tc);

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MDELIVERYFEE"]);
                tc.Content = string.Format(dictTakeoutTemplate["MDELIVERYFEE"].Content, 5);
                tc.FixedMode = 4;
                ticket.Content.Add(tc);

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["TTLTEAAMT"]);
                // The tea amount is passed as one preformatted string, so any numeric format
                // specifier in the template has no effect on it.
                tc.Content = string.Format(dictTakeoutTemplate["TTLTEAAMT"].Content,
                    "6.00(2人)");
                tc.FixedMode = 4;
                ticket.Content.Add(tc);

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MSPLIT3"]);
                ticket.Content.Add(tc);

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MTOTALAMT"]);
                tc.Content = string.Format(dictTakeoutTemplate["MTOTALAMT"].Content, 25);
                tc.FixedMode = 4;
                ticket.Content.Add(tc);

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MSELLAMT"]);
                tc.Content = string.Format(dictTakeoutTemplate["MSELLAMT"].Content, 25);
                tc.FixedMode = 4;
                ticket.Content.Add(tc);

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MCUSTOMNAME"]);
                tc.Content = string.Format(dictTakeoutTemplate["MCUSTOMNAME"].Content, "刘女士");
                tc.FixedMode = 4;
                ticket.Content.Add(tc);

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MCUSTOMADDR"]);
                tc.Content = string.Format(dictTakeoutTemplate["MCUSTOMADDR"].Content,
                    "示例市示例区样板路1号2楼201室");
                tc.FixedMode = 4;
                ticket.Content.Add(tc);

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MCUSTOMTEL"]);
                tc.Content = string.Format(dictTakeoutTemplate["MCUSTOMTEL"].Content,
                    "18888888888");
                tc.FixedMode = 4;
                ticket.Content.Add(tc);

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MSPLIT4"]);
                ticket.Content.Add(tc);

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MDELIVERYMAN"]);
                tc.Content = string.Format(dictTakeoutTemplate["MDELIVERYMAN"].Content,
                    "五星骑手");
                tc.FixedMode = 4;
                ticket.Content.Add(tc);

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MDELIVERYTEL"]);
                tc.Content = string.Format(dictTakeoutTemplate["MDELIVERYTEL"].Content,
                    "18688888888");
                tc.FixedMode = 4;
                ticket.Content.Add(tc);

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MBARCODE"]);
                // MBARCODE, SALESMANNAME2 and EATWAY are required keys whose text is set directly.
                // The last two build their label from a fixed format, so edits to those template
                // texts do not appear in this ticket.
                tc.Content = "订单条码";
                tc.FixedMode = 4;
                ticket.Content.Add(tc);

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["SALESMANNAME2"]);
                tc.Content = string.Format("配运方式:{0}", "外送");
                tc.FixedMode = 4;
                ticket.Content.Add(tc);

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["EATWAY"]);
                tc.Content = string.Format("就餐方式:{0}", "堂食");
                tc.FixedMode = 4;
                ticket.Content.Add(tc);

                // From here on, each key is checked with ContainsKey first, so template sets
                // without these rows still build a ticket. Only the keys read before this point
                // are mandatory.
                if (dictTakeoutTemplate.ContainsKey("CUSTNAME"))
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["CUSTNAME"]);
                    tc.Content = string.Format("会员名称:{0}", "张三");
                    tc.FixedMode = 4;
                    ticket.Content.Add(tc);
                }

                if (dictTakeoutTemplate.ContainsKey("CUSTCODE"))
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["CUSTCODE"]);
                    tc.Content = string.Format("会员编号:{0}", "6001");
                    tc.FixedMode = 4;
                    ticket.Content.Add(tc);
                }

                if (dictTakeoutTemplate.ContainsKey("SPECIFICATION"))
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["SPECIFICATION"]);
                    tc.Content = string.Format("规格:{0}","大");
                    tc.FixedMode = 4;
                    ticket.Content.Add(tc);
                }

                if (dictTakeoutTemplate.ContainsKey("QRCODE"))
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["QRCODE"]);
                    tc.Content = "取货码";
                    tc.FixedMode = 4;
                    ticket.Content.Add(tc);
                }

                if (dictTakeoutTemplate.ContainsKey("SALESQRCODE"))
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["SALESQRCODE"]);
                    tc.Content = "销售单二维码";
                    tc.FixedMode = 4;
                    ticket.Content.Add(tc);
                }

                if (dictTakeoutTemplate.ContainsKey("SALESBARCODE"))
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["SALESBARCODE"]);
                    tc.Content = "销售单条码";
                    tc.FixedMode = 4;
                    ticket.Content.Add(tc);
                }

                // The last separator closes the item section before the footer rows.
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MSPLIT5"]);
                ticket.Content.Add(tc);
                #endregion

                #region 页尾
                // The footer follows the same rule as TITLE. A null Content is written back as
                // empty into the cached entry, an empty text shows 页尾文字, and each "rn" becomes a
                // line break.
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["FOOTER"]);
                dictTakeoutTemplate["FOOTER"].Content = dictTakeoutTemplate["FOOTER"].Content ?? "";
                tc.Content = string.IsNullOrEmpty(dictTakeoutTemplate["FOOTER"].Content) ?
                    "页尾文字" : dictTakeoutTemplate["FOOTER"].Content.Replace(@"rn", "\r\n");
                tc.FixedMode = 3;
                ticket.Content.Add(tc);

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["BOTTOMLOGO"]);
                // The bottom logo is appended as converted, with no content override, in the same
                // way as TOPLOGO at the top.
                ticket.Content.Add(tc);
                #endregion
            }
            catch (Exception ex)
            {
                DrasaRiaMessageBox.ShowMsg(ex.Message);
                return null;
            }

            return ticket;
        }
        #endregion

        /// <summary>
        /// When the INI sale printer is null or empty, the name of a freshly created
        /// PrintDocument's default printer is used. The canvas is drawn only if that printer name
        /// is valid on this machine, and the PrintDocument is disposed at the end of the using
        /// block.
        /// </summary>
        private void FrmPrinterSetting_Shown(object sender, EventArgs e)
        {
            using (PrintDocument pd = new PrintDocument())
            {
                string saleprinter = SysConfig.GetInstance().SysINIData.SalePrinter;
                pd.PrinterSettings.PrinterName = string.IsNullOrEmpty(saleprinter) ?
                    pd.DefaultPageSettings.PrinterSettings.PrinterName : saleprinter;
                if (pd.PrinterSettings.IsValid)
                {
                    this.drawCanvas(pd.PrinterSettings);
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg(" 打印机配置有误，请检查！", "提示");
                }
            }

            // Setting Checked raises CheckedChanged only when the radio was not already checked;
            // that handler selects the sale ticket type and draws its preview.
            rbSaleTicket.Checked = true;

            // When the client is not the main POS, both save buttons are disabled, so settings
            // cannot be saved from this form.
            if (!SysConfig.GetInstance().MainPOSClient)
            {
                btnSaveGlobalSetting.Enabled = false;
                btnTicketSaveSetting.Enabled = false;
            }
            // Setting Parent to null detaches these two tab pages from their TabControl, which
            // removes their tabs from view.
            tabPage3.Parent = null;
            tabPage4.Parent = null;
            // Both checkboxes start from the values already loaded into SysINIData.
            CkbPrintMergeItem.Checked = SysConfig.GetInstance().SysINIData.ItemMergePrint;

            chkDisplayDiscount.Checked = SysConfig.GetInstance().SysINIData.IsDisplayDiscount;
        }

        #region 保存当前票据模板
        /// <summary>
        /// The steps run in this order: template rows, INI switches, print settings, an optional
        /// upload, a redraw and a cache reload. Each later group runs only if the earlier database
        /// save succeeded. Any exception is shown as a message, and the writes already made stay in
        /// place.
        /// </summary>
        private void btnTicketSaveSetting_Click(object sender, EventArgs e)
        {
            try
            {
                // This converts the edited TicketContent list back into template rows stamped with
                // the logged-in staff code. If curSelectTicket is null, the access throws and
                // lands in the catch.
                List<PrintTemplateMaster> listTpl = PrintTpl.GetInstance().
                    ConvertTicketContentList2DB(
                    curSelectTicket.Content, SysConfig.GetInstance().G_LoginStaff.StaffCode);

                if (PrintTpl.GetInstance().SaveTpl2DB(listTpl).IsSuccess)
                {
                    // Merge-item and discount options belong to the sale ticket. They are written
                    // only while the checkbox is visible and the sale radio is checked; for other
                    // ticket types their INI values are left untouched.
                    if (CkbPrintMergeItem.Visible && rbSaleTicket.Checked)
                    {
                        string val = CkbPrintMergeItem.Checked ? "1" : "0";
                        INIFile.GetInstance().IniWriteValue("POS", INIType.PrintMergeItem, val);
                        SysConfig.GetInstance().SysINIData.PrintMergeItem = val;
                    }

                    if (chkDisplayDiscount.Visible && rbSaleTicket.Checked)
                    {
                        string val = chkDisplayDiscount.Checked ? "1" : "0";
                        INIFile.GetInstance().IniWriteValue("POS", INIType.DisplayDiscount, val);
                        SysConfig.GetInstance().SysINIData.DisplayDiscount = val;
                    }

                    //兼容类型指令集打印开关
                    string printBLXPSwitch = chkPrintBLXP.Checked ? "1" : "0";
                    // Each switch is written as "1" or "0" to the POS section of the INI file and
                    // copied into SysINIData, so the in-memory copy matches the file.
                    INIFile.GetInstance().IniWriteValue("POS", INIType.PrintBLXP, printBLXPSwitch);
                    SysConfig.GetInstance().SysINIData.PrintBLXP = printBLXPSwitch;

                    //16进制指令集打印开关
                    string binaryPrintSwitch = chkOpenBinaryPrint.Checked ? "1" : "0";
                    INIFile.GetInstance().IniWriteValue("POS", INIType.OpenBinaryPrint, binaryPrintSwitch);
                    SysConfig.GetInstance().SysINIData.OpenBinaryPrint = binaryPrintSwitch;
                    // The binary print switch and its value are also stored in CommonParam's own
                    // fields, in addition to SysINIData.
                    CommonParam.GetInstance().OpenBinaryPrint = binaryPrintSwitch;

                    //16进制指令集值
                    string binaryValue = txtBinaryValue.Text.Trim();
                    // The text is stored after trimming surrounding whitespace, and an empty box
                    // writes an empty value.
                    INIFile.GetInstance().IniWriteValue("POS", INIType.BinaryValue, binaryValue);
                    SysConfig.GetInstance().SysINIData.BinaryValue = binaryValue;
                    CommonParam.GetInstance().BinaryValue = binaryValue;

                    string detailPrintLoction = chkDetailPrintLoction.Checked ? "1" : "0";
                    // This option goes to the second INI file under its POSTwo section and into
                    // SysINITwoData, not into the POS section.
                    INIFileTwo.GetInstance().IniWriteValue("POSTwo", INITwoType.DetailPrintLoction, detailPrintLoction);
                    SysConfig.GetInstance().SysINITwoData.DetailPrintLoction = detailPrintLoction;

                    string WBKHprintOpenSwitch = chkOpenWBKH.Checked ? "1" : "0";
                    INIFile.GetInstance().IniWriteValue("POS", INIType.OpenWBKH, WBKHprintOpenSwitch);
                    SysConfig.GetInstance().SysINIData.OpenWBKH = WBKHprintOpenSwitch;

                    // The assignment comes after all the switches above are set, so CommonParam
                    // receives SysINIData with the updated values.
                    CommonParam.GetInstance().SysINIData = SysConfig.GetInstance().SysINIData;

                    // These flags come from the form's display properties and are saved together
                    // through PrinterSettingBLL.
                    SysConfig.GetInstance().G_PrintSettingConfig.PrintItemCode = this.IsShowBarcode;   //是否打印商品条码
                    SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit = this.IsShowUnit;         //是否打印商品单位
                    SysConfig.GetInstance().G_PrintSettingConfig.IsPrintSrcPrice = this.IsShowSrcPrice; //是否打印原价

                    //保存打印设置
                    if (PrinterSettingBLL.GetInstance().SavePrinterSetting(SysConfig.GetInstance().G_PrintSettingConfig).IsSuccess)
                    {
                        // The flags are logged only after the database write reports success.
                        TLog.Log.SaveLogByBusiness(string.Format("打印设置 打印商品条码:{0} 打印单位:{1} 打印原价:{2}",
                            SysConfig.GetInstance().G_PrintSettingConfig.PrintItemCode,
                            SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit,
                            SysConfig.GetInstance().G_PrintSettingConfig.IsPrintSrcPrice));

                        // With no store system code, the save ends with a local success message.
                        // With one, store parameters are uploaded only when the network check
                        // passes; when the check fails, no message is shown at all.
                        if (string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
                        {
                            DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("保存票据模板成功！");
                        }
                        else if (GetNetStateIsOk(false))
                        {
                            string errmsg = "";
                            UploadStoreParam(ref errmsg);
                            // UploadStoreParam reports only through errmsg. Success is recognised
                            // solely by the text 成功 appearing in it, and anything else, including
                            // an empty string, is shown as it is.
                            if (!string.IsNullOrEmpty(errmsg) && errmsg.Contains("成功"))
                            {
                                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("保存票据模板成功");
                            }
                            else
                            {
                                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(errmsg);
                            }
                        }

                        // The preview is redrawn, and the template cache for the current ticket
                        // type is reloaded under that type's code. An unmatched type reloads
                        // nothing.
                        this.updatePanelTicket();
                        switch (curSelectTicketType)
                        {
                            case PRINTDOCTYPE.DOC_SALE:
                                PTemplateManager.GetInstance().SetTemplate("S0");  //更新打印模板缓存
                                break;
                            case PRINTDOCTYPE.DOC_TCKCHARGE:
                                PTemplateManager.GetInstance().SetTemplate("C0");
                                break;
                            case PRINTDOCTYPE.DOC_EXCHG:
                                PTemplateManager.GetInstance().SetTemplate("E0");
                                break;
                            case PRINTDOCTYPE.DOC_TIMECARDSALE:
                                PTemplateManager.GetInstance().SetTemplate("B0");
                                break;
                            case PRINTDOCTYPE.DOC_TAKEOUTSALE:
                                PTemplateManager.GetInstance().SetTemplate("M0");
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // This branch is reached when the print-settings save fails; the template
                        // rows and INI values written earlier remain saved.
                        DrasaRiaMessageBox.ShowMsg("保存票据模板失败！", "提示");
                    }
                }
                else
                {
                    // This branch is reached when the template save itself fails, before any INI
                    // or print-setting write.
                    DrasaRiaMessageBox.ShowMsg("保存票据模板失败！", "提示");
                }
            }
            catch (Exception ex)
            {
                DrasaRiaMessageBox.ShowMsg(ex.Message);
            }
        }

        #endregion

        #region 字体大小选择改变
        private void cbBoxFontSize_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (this.isLock) //如果处于锁定状态，则返回
            {
                return;
            }

            // With no label selected, there is nothing to restyle.
            if (curSelectTicketLabel == null)
            {
                return;
            }

            // SelectedValue is unboxed directly to int, so the combo's values must be boxed ints.
            // Any other type throws InvalidCastException, and a null value throws
            // NullReferenceException.
            int fontsize = (int)((ComboBox)sender).SelectedValue;
            // PrintSetting operates on the ticket registered here, so this call must come before
            // the change; the redraw afterwards shows the result.
            PrintSetting.SetCurSelectTicket(curSelectTicketType, curSelectTicket);
            PrintSetting.SetSameLineFontSize(curSelectTicketLabel, fontsize); //同行一起变字体大小
            this.updatePanelTicket();
        }

        #endregion

        #region 对齐方式选择改变
        private void cbBoxAlignMode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (this.isLock) //如果处于锁定状态，则返回
            {
                return;
            }

            if (curSelectTicketLabel == null)
            {
                return;
            }

            // The same unboxing rule applies: the align combo's values must be boxed ints.
            int align = (int)((ComboBox)sender).SelectedValue;
            // The current ticket is registered before the alignment change, in the same order as
            // in the font size handler.
            PrintSetting.SetCurSelectTicket(curSelectTicketType, curSelectTicket);
            PrintSetting.SetTextAlign(curSelectTicketLabel, align);
            this.updatePanelTicket();
        }
        #endregion

        #region 是否自动换行选择改变
        private void checkBoxWrap_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.isLock) //如果处于锁定状态，则返回
            {
                return;
            }

            if (curSelectTicketLabel == null)
            {
                return;
            }

            // A checked box maps to 1 and an unchecked box to 0 for SetWrap. CheckStateChanged
            // fires on every state change, so the lock and label guards above also apply to
            // programmatic changes.
            int wrap = ((CheckBox)sender).Checked ? 1 : 0;
            PrintSetting.SetCurSelectTicket(curSelectTicketType, curSelectTicket);
            PrintSetting.SetWrap(curSelectTicketLabel, wrap);
            this.updatePanelTicket();
        }
        #endregion

        #region 预览按钮 更新预览面
        private void btnTicketPreview_Click(object sender, EventArgs e)
        {
            // The preview is redrawn from the current ticket state without saving anything.
            updatePanelTicket();
        }
        #endregion

        /// <summary>
        /// 根据票据类型更新预览面
        /// </summary>
        private void updatePanelTicket()
        {
            // Each ticket type has its own panel, and drawTicketControl draws into that panel. An
            // unknown type leaves the preview unchanged.
            switch (curSelectTicketType)
            {
                case PRINTDOCTYPE.DOC_SALE:
                    drawTicketControl(PRINTDOCTYPE.DOC_SALE, panelSaleTicket);
                    break;
                case PRINTDOCTYPE.DOC_TCKCHARGE:
                    drawTicketControl(PRINTDOCTYPE.DOC_TCKCHARGE, panelChargeTicket);
                    break;
                case PRINTDOCTYPE.DOC_EXCHG:
                    drawTicketControl(PRINTDOCTYPE.DOC_EXCHG, panelExchangeTicket);
                    break;
                case PRINTDOCTYPE.DOC_TIMECARDSALE:
                    drawTicketControl(PRINTDOCTYPE.DOC_TIMECARDSALE, panelTimescardTicket);
                    break;
                case PRINTDOCTYPE.DOC_TAKEOUTSALE:
                    drawTicketControl(PRINTDOCTYPE.DOC_TAKEOUTSALE, panelTakeoutTicket);
                    break;
                default:
                    break;
            }
        }

        #region 票据类型改变
        private void rbSaleTicket_CheckedChanged(object sender, EventArgs e)
        {
            // This block runs on every checked-state change, whether the radio was checked or
            // unchecked. It resets the sale-related checkboxes and the copies box each time.
            CkbPrintMergeItem.Visible = true;
            CkbPrintMergeItem.Checked = SysConfig.GetInstance().SysINIData.ItemMergePrint;
            chkDisplayDiscount.Visible = true;
            chkDisplayDiscount.Checked = SysConfig.GetInstance().SysINIData.IsDisplayDiscount;
            chkOpenWBKH.Visible = false;

            chkNoShowPrice.Visible = false;
            // The hidden price and amount checkboxes are moved back to fixed positions.
            chkNoShowPrice.Location = new Point(6, 183);
            chkNoShowAmt.Visible = false;
            chkNoShowAmt.Location = new Point(59, 180);

            // The copies box shows the configured PrintTickerNum.
            textSalesCpys.Text = SysConfig.GetInstance().G_PrintSettingConfig.PrintTickerNum.ToString();

            RadioButton rbTypeButton = (RadioButton)sender;
            // The sender is matched by name, so the rebuild runs only when the sale radio itself
            // becomes checked.
            if (rbTypeButton.Name == "rbSaleTicket" && rbTypeButton.Checked)
            {
                // The button map, canvas and layout panel are cleared before redrawing, so
                // controls from the previous ticket type do not remain.
                if (null != curCtrlButtonDict)
                {
                    curCtrlButtonDict.Clear();
                }
                panelCanvas.Controls.Clear();
                fLayoutPanelTicket.Controls.Clear();
                curSelectTicketType = PRINTDOCTYPE.DOC_SALE;
                curSelectTicketPanel = panelSaleTicket;
                drawTicketControl(curSelectTicketType, panelSaleTicket);
                // The content editor and its label are hidden until a label is selected again.
                textContent.Visible = false;
                labelContent.Visible = false;
            }

            // The sale-only checkboxes are shown when the sale radio is checked and take their
            // states from INI strings. Only "1" checks a box; any other value, including null,
            // unchecks it.
            if (rbSaleTicket.Checked)
            {
                chkSalesNoPrint.Visible = true;
                chkNoShowLT.Visible = true;
                chkFirstSelfNum.Visible = true;
                chkPrintQtyPrice.Visible = true;
                if (SysConfig.GetInstance().SysINIData.SalesPrintFour == "1")
                {
                    chkSalesNoPrint.Checked = true;
                }
                else
                {
                    chkSalesNoPrint.Checked = false;
                }

                if (SysConfig.GetInstance().SysINIData.SalesPrintLingTou == "1")
                {
                    chkNoShowLT.Checked = true;
                }
                else
                {
                    chkNoShowLT.Checked = false;
                }

                if (SysConfig.GetInstance().SysINIData.SalesPrintFirstSelfNum == "1")
                {
                    chkFirstSelfNum.Checked = true;
                }
                else
                {
                    chkFirstSelfNum.Checked = false;
                }

                if (SysConfig.GetInstance().SysINIData.SalesPrintQtyPrice == "1")
                {
                    chkPrintQtyPrice.Checked = true;
                }
                else
                {
                    chkPrintQtyPrice.Checked = false;
                }
            }
            else
            {
                // For any other ticket type, these sale-only checkboxes are hidden but keep their
                // last checked state.
                chkSalesNoPrint.Visible = false;
                chkNoShowLT.Visible = false;
                chkFirstSelfNum.Visible = false;
                chkPrintQtyPrice.Visible = false;
            }
        }
        #endregion
    }
}
