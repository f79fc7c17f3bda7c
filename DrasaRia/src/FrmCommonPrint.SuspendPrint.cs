/*
 * Builds and prints the slip for a suspended, retrieved or reprinted sale on the configured sale
 * printer. doSuspendPrint reads a saved JSON layout from the POS ini section, then appends
 * TicketContent rows to one Ticket in a fixed sequence: the header fields the layout enables, a
 * column-title row, one block per detail line with any combo components, an optional subtotal, and
 * an optional customer signature line. Row styling comes from template dictionaries held by
 * PTemplateManager and is turned into rows by PrintTpl, while SysConfig flags choose number
 * formats and column widths. The finished ticket is sent to Printer once per configured copy, with
 * a message or a business log entry after each attempt.
 */
using DrasaRia.Common;
using DrasaRia.Device.Printer;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.Entity;
using DrasaRia.TLog;
using DrasaRia.TControl;
using DrasaRia.TData;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

#pragma warning disable 618

namespace DrasaRia
{
    public partial class FrmCommonPrint : BaseForm
    {
        /// <summary>
        /// 挂单打印
        /// </summary>
        private void doSuspendPrint(SalesCommonMaster salesCommon, string type, string reprint)
        {
            // Storage templates give the styling for the header rows (keys TICKETNAME, SHOPNAME
            // and NAME) and are also handed to LoadDicItemByDrive, so an empty set stops the whole
            // print.
            Dictionary<string, PrintTemplateMaster> dictDBTemplate = PTemplateManager.GetInstance().dictStorageTemplate;
            // A null or empty dictionary ends the method with a message before any printer or
            // layout work is done.
            if (dictDBTemplate == null || dictDBTemplate.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("公共打印模板数据有误，请检查！");
                return;
            }

            // The using block keeps one PrintDocument for every copy printed in the loop at the
            // end and disposes it only after the last copy.
            using (PrintDocument printDoc = new PrintDocument())
            {
                string printer = SysConfig.GetInstance().SysINIData.SalePrinter;
                // An empty SalePrinter setting falls back to the name already in the document's
                // default page settings; any non-empty value is used as given, even if no such
                // printer is installed.
                printDoc.PrinterSettings.PrinterName = String.IsNullOrEmpty(printer) ? printDoc.DefaultPageSettings.PrinterSettings.PrinterName : printer;
                // PrinterSettings.IsValid is false when the chosen name does not match an
                // installed printer, so a misspelt configured name stops here with a message and
                // nothing is printed.
                if (!printDoc.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }

                // All four margins are cleared on the printer settings' default page before any
                // row is built, and the same settings object is reused by every copy.
                printDoc.PrinterSettings.DefaultPageSettings.Margins.Left = 0;
                printDoc.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
                printDoc.PrinterSettings.DefaultPageSettings.Margins.Right = 0;
                printDoc.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;

                // ticketContent is reassigned from a template conversion before each row, and each
                // assigned value is added to popup right after it is filled in.
                TicketContent ticketContent;
                // popup collects rows in the order they are added, so the sequence of the blocks
                // below is the sequence of rows in the ticket.
                Ticket popup = new Ticket();

                if (popup == null)
                {
                    return;
                }

                //挂单小票模板
                string hwKey = INIFile.GetInstance().IniReadValue("POS", INIType.挂单取单小票设置.ToString());
                // An empty ini value means the layout was never saved in the settings screen; the
                // method stops with a message before reading any JSON.
                if (string.IsNullOrEmpty(hwKey))
                {
                    DrasaRiaMessageBox.ShowMsg("请前往参数设置-小票设置保存挂单,取单模板！");
                    return;
                }

                if (!string.IsNullOrEmpty(hwKey))
                {
                    // Set only while scanning the header fields and read much later to decide
                    // whether the subtotal block is printed.
                    bool istotal = false;
                    HWSettingJosn json = new HWSettingJosn();
                    // The JSON gives two things: lisKey, the list of candidate fields, and keyStr,
                    // the saved text; a field counts as enabled when its keyVal occurs anywhere
                    // inside keyStr.
                    json = new JsonFile<HWSettingJosn>().GetInstanceByStr(hwKey);
                    // When lisKey is null or empty no header row is added and istotal stays false,
                    // but the item rows are still printed.
                    List<hwsetting> lisKey = json.lisKey;
                    string keyStr = json.keyStr;
                    if (lisKey != null && lisKey.Count > 0)
                    {
                        // Header rows come out in lisKey order, not in keyStr order; each keyVal
                        // can match at most one branch below, so a keyVal listed twice adds its
                        // row twice.
                        foreach (hwsetting s in lisKey)
                        {
                            string check = s.keyVal;
                            // The subtotal field adds no row here; it only sets istotal, which
                            // controls the subtotal block printed after the items.
                            if (keyStr.Contains(check) && s.keyVal == "小计")
                            {
                                istotal = true;
                            }
                            if (keyStr.Contains(check) && s.keyVal == "小票标题")
                            {
                                // The title text is not stored as a field value but embedded in
                                // keyStr between parentheses, so it has to be cut out of the
                                // string.
                                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictDBTemplate["TICKETNAME"]);
                                // Without any closing parenthesis the title cannot be located, and
                                // the method stops with a message asking for the layout to be
                                // saved again; no copy is printed.
                                if (!keyStr.Contains(")"))
                                {
                                    DrasaRiaMessageBox.ShowMsg("打印挂单有误,挂单模板有更新,请前往参数设置-小票设置重新保存模板！");
                                    return;
                                }
                                // Worked example for keyStr "A(Hi)B": endstr is 4, retStr is
                                // "A(Hi", startstr is 2 and newStr is "Hi". The first ")" anywhere
                                // in keyStr is used, and with no "(" before it startstr becomes 0,
                                // so newStr is the whole text before ")".
                                int endstr = keyStr.IndexOf(")");
                                string retStr = keyStr.Substring(0, endstr);
                                int startstr = retStr.IndexOf("(") + 1;
                                string newStr = retStr.Substring(startstr, retStr.Length - startstr);
                                // When the title is still the settings screen's placeholder text,
                                // the title row is left out entirely rather than printing the
                                // placeholder.
                                if (newStr != "标题名称在此处编辑")
                                {
                                    ticketContent.Content = newStr;
                                    // Title and shop name rows use FixedMode 3; every other row
                                    // built in this method uses FixedMode 4.
                                    ticketContent.FixedMode = 3;
                                    popup.Content.Add(ticketContent);
                                }
                            }
                            if (keyStr.Contains(check) && s.keyVal == "店铺名称")
                            {
                                // The shop name row takes its text from
                                // CommonLablePrint.GetCustomStoreName, not from the sale record.
                                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictDBTemplate["SHOPNAME"]);
                                ticketContent.Content = CommonLablePrint.GetCustomStoreName();
                                ticketContent.FixedMode = 3;
                                popup.Content.Add(ticketContent);
                            }
                            if (keyStr.Contains(check) && s.keyVal == "挂单号")
                            {
                                //挂单号
                                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictDBTemplate["NAME"]);
                                // The suspended document number comes from salesCommon.GDocNo and
                                // is printed with its label even when empty.
                                ticketContent.Content = "挂单号:" + salesCommon.GDocNo;
                                ticketContent.FixedMode = 4;
                                popup.Content.Add(ticketContent);
                            }
                            if (keyStr.Contains(check) && s.keyVal == "单据类型")
                            {
                                //单据类型
                                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictDBTemplate["NAME"]);
                                // type "2" prints the reprint label, "0" the suspend label, and
                                // any other value, including null, the retrieve label.
                                if (type == "2")
                                {
                                    ticketContent.Content = "单据类型:重印单";
                                }
                                else
                                {
                                    ticketContent.Content = "单据类型:" + (type == "0" ? "挂单" : "取单");
                                }
                                ticketContent.FixedMode = 4;
                                popup.Content.Add(ticketContent);
                            }

                            if (keyStr.Contains(check) && s.keyVal == "桌号")
                            {
                                //桌号
                                if (!string.IsNullOrEmpty(salesCommon.TableNumberNo))
                                {
                                    // Table number rows are added only when TableNumberNo is
                                    // non-empty, so a sale without a table prints no table line
                                    // even if the field is enabled.
                                    ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictDBTemplate["NAME"]);
                                    ticketContent.Content = "桌号:" + salesCommon.TableNumberNo;
                                    ticketContent.FixedMode = 4;
                                    popup.Content.Add(ticketContent);
                                }
                            }
                            if (keyStr.Contains(check) && s.keyVal == "销售模式")
                            {
                                //销售模式
                                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictDBTemplate["NAME"]);
                                // Only SaleStatus "W" prints the wholesale label; any other
                                // status, including null, prints the ordinary sales label.
                                ticketContent.Content = "销售模式:" + (salesCommon.objSalesH.SaleStatus == "W" ? "批发" : "销售");
                                ticketContent.FixedMode = 4;
                                popup.Content.Add(ticketContent);
                            }

                            if (keyStr.Contains(check) && s.keyVal == "会员")
                            {
                                //会员
                                if (!string.IsNullOrEmpty(salesCommon.objSalesH.CustName))
                                {
                                    // Member rows need a non-empty CustName; CustCode is put in
                                    // parentheses after the name and may be empty, giving
                                    // "name()".
                                    ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictDBTemplate["NAME"]);
                                    ticketContent.Content = "会员:" + salesCommon.objSalesH.CustName + "(" + salesCommon.objSalesH.CustCode + ")";
                                    ticketContent.FixedMode = 4;
                                    popup.Content.Add(ticketContent);
                                }
                            }

                            if (keyStr.Contains(check) && s.keyVal == "操作人")
                            {
                                //操作员
                                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictDBTemplate["NAME"]);
                                // StaffName comes from the form, so it names the operator of this
                                // form rather than whoever created the suspended sale.
                                ticketContent.Content = "操作人:" + StaffName;
                                ticketContent.FixedMode = 4;
                                popup.Content.Add(ticketContent);
                            }

                            if (keyStr.Contains(check) && s.keyVal == "操作时间")
                            {
                                //操作时间
                                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictDBTemplate["NAME"]);
                                // The time printed is SysConfig.CurrentDateTime at print time,
                                // formatted with a 24-hour clock and seconds, not the time the
                                // sale was suspended.
                                ticketContent.Content = "操作时间;" + SysConfig.CurrentDateTime.ToString("yyyy-MM-dd HH:mm:ss");
                                ticketContent.FixedMode = 4;
                                popup.Content.Add(ticketContent);
                            }
                            if (keyStr.Contains(check) && s.keyVal == "备注")
                            {
                                //备注
                                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictDBTemplate["NAME"]);
                                // The remark row is added whenever the field is enabled, so an
                                // empty Remark still prints its label.
                                ticketContent.Content = "备注;" + salesCommon.Remark;
                                ticketContent.FixedMode = 4;
                                popup.Content.Add(ticketContent);
                            }
                        }
                    }

                    //外卖字典类型
                    Dictionary<string, PrintTemplateMaster> dictTakeoutTemplate = PTemplateManager.GetInstance().dictTakeoutTemplate;
                    // The column-title row uses the takeout template set; each template's Content
                    // is a format string whose {0} receives the title text, so a template lacking
                    // these keys throws KeyNotFoundException.
                    ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MTITLENAME"]);
                    ticketContent.Content = string.Format(dictTakeoutTemplate["MTITLENAME"].Content, "品名");
                    ticketContent.FixedMode = 4;
                    // The SupendPrint80 flag of "1" changes only the alignment of the name and
                    // price titles here; the quantity and amount titles keep their template
                    // alignment.
                    if (SysConfig.GetInstance().SysINIData.SupendPrint80 == "1")
                    {
                        ticketContent.TextAlign = 0;
                    }
                    popup.Content.Add(ticketContent);

                    ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MTITLEPRICE"]);
                    ticketContent.Content = string.Format(dictTakeoutTemplate["MTITLEPRICE"].Content, "单价");
                    ticketContent.FixedMode = 4;
                    if (SysConfig.GetInstance().SysINIData.SupendPrint80 == "1")
                    {
                        ticketContent.TextAlign = 0;
                    }
                    popup.Content.Add(ticketContent);

                    ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MTITLEQTY"]);
                    ticketContent.Content = string.Format(dictTakeoutTemplate["MTITLEQTY"].Content, "数量");
                    ticketContent.FixedMode = 4;
                    popup.Content.Add(ticketContent);

                    ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MTITLEAMT"]);
                    ticketContent.Content = string.Format(dictTakeoutTemplate["MTITLEAMT"].Content, "金额");
                    ticketContent.FixedMode = 4;
                    popup.Content.Add(ticketContent);

                    // MSPLIT1 is added unchanged as a separator between the column titles and the
                    // item rows.
                    ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MSPLIT1"]);
                    popup.Content.Add(ticketContent);


                    // Built per detail line as sequence number, item name and a gift suffix.
                    string itemName = string.Empty;
                    // Exactly one detail line takes this branch; zero lines fall to the multi-item
                    // branch, whose loop adds no item rows but still prints the separator and, if
                    // enabled, a zero subtotal.
                    if (salesCommon.lstSalesDetail.Count == 1)  //单品
                    {
                        // IsFree "1" appends the gift suffix; a null IsFree would throw a
                        // NullReferenceException from Equals.
                        itemName = "1." + salesCommon.lstSalesDetail[0].ItemName + (salesCommon.lstSalesDetail[0].IsFree.Equals("1") ? "(赠送)" : "");
                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MITEMNAME"]);
                        // With NameBeforShowItemCode "1" the name cell takes the full width and
                        // carries the item code in parentheses; otherwise it keeps the template
                        // width.
                        if (SysConfig.GetInstance().SysINIData.NameBeforShowItemCode == "1")
                        {
                            ticketContent.WidthPercent = 100;
                            ticketContent.Content = itemName + "(" + salesCommon.lstSalesDetail[0].ItemCode + ")";
                        }
                        else
                            ticketContent.Content =  itemName;
                        // On the 80 layout the name always takes the full width, pushing price,
                        // quantity and amount to the next row.
                        if (SysConfig.GetInstance().SysINIData.SupendPrint80 == "1")
                        {
                            ticketContent.WidthPercent = 100;
                        }
                        ticketContent.FixedMode = 4;
                        popup.Content.Add(ticketContent);

                        // Price width is 60 when codes are shown, but the 80 layout check further
                        // down runs later and overrides it with 50.
                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MITEMPRICE"]);
                        if (SysConfig.GetInstance().SysINIData.NameBeforShowItemCode == "1")
                        {
                            ticketContent.WidthPercent = 60;
                        }
                        // PrintWeightFormatting "0" trims trailing zeros with up to three
                        // decimals, so 12.5000 prints "12.5" and 3.14159 prints "3.142"; any other
                        // value uses decimal.ToString, which keeps the stored scale, as in
                        // "12.5000".
                        if (SysConfig.GetInstance().SysINIData.PrintWeightFormatting == "0")
                        {
                            ticketContent.Content = string.Format("{0:0.###}", salesCommon.lstSalesDetail[0].SalesPrice);
                        }
                        else
                            ticketContent.Content = (salesCommon.lstSalesDetail[0].SalesPrice).ToString();

                        if (SysConfig.GetInstance().SysINIData.SupendPrint80 == "1")
                        {
                            ticketContent.WidthPercent = 50;
                        }
                        ticketContent.FixedMode = 4;
                        popup.Content.Add(ticketContent);

                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MITEMQTY"]);

                        // With PrintWeightFormatting "0" the unit is glued to the trimmed quantity
                        // only when IsPrintUnit is on (2.5 kg gives "2.5kg"); otherwise "N" plus
                        // QtyNumber digits is used and a non-empty unit is always added after a
                        // slash (QtyNumber 2 gives "2.50/kg").
                        if (SysConfig.GetInstance().SysINIData.PrintWeightFormatting == "0")
                        {
                            if (!String.IsNullOrEmpty(salesCommon.lstSalesDetail[0].UnitName))
                                ticketContent.Content = string.Format("{0:0.###}", salesCommon.lstSalesDetail[0].SalesQty) + (SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit ? salesCommon.lstSalesDetail[0].UnitName : "");
                            else
                                ticketContent.Content = string.Format("{0:0.###}", salesCommon.lstSalesDetail[0].SalesQty);
                        }
                        else
                        {
                            if (!String.IsNullOrEmpty(salesCommon.lstSalesDetail[0].UnitName))
                                ticketContent.Content = (salesCommon.lstSalesDetail[0].SalesQty).ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber) + "/" + salesCommon.lstSalesDetail[0].UnitName.ToString();
                            else
                                ticketContent.Content = (salesCommon.lstSalesDetail[0].SalesQty).ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                        }

                        // On the 80 layout the quantity takes 25 and the amount 25, which with the
                        // price's 50 fills the second row: 50 + 25 + 25 = 100.
                        if (SysConfig.GetInstance().SysINIData.SupendPrint80 == "1")
                        {
                            ticketContent.WidthPercent = 25;
                            ticketContent.TextAlign = 2;
                        }
                        ticketContent.FixedMode = 4;
                        popup.Content.Add(ticketContent);

                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MITEMAMT"]);
                        if (SysConfig.GetInstance().SysINIData.PrintWeightFormatting == "0")
                        {
                            // ShopAmt of exactly 0 falls back to SalesAmt; any other ShopAmt is
                            // printed instead, e.g. ShopAmt 0 with SalesAmt 18.5 prints "18.5"
                            // under the "0" setting.
                            ticketContent.Content = string.Format("{0:0.###}", (salesCommon.lstSalesDetail[0].ShopAmt == 0 ? salesCommon.lstSalesDetail[0].SalesAmt : (DataParse.GetDecimal(salesCommon.lstSalesDetail[0].ShopAmt))));
                        }
                        else
                            ticketContent.Content = ((salesCommon.lstSalesDetail[0].ShopAmt == 0 ? salesCommon.lstSalesDetail[0].SalesAmt : (DataParse.GetDecimal(salesCommon.lstSalesDetail[0].ShopAmt)))).ToString("N2");

                        if (SysConfig.GetInstance().SysINIData.SupendPrint80 == "1")
                        {
                            ticketContent.WidthPercent = 25;
                        }
                        ticketContent.FixedMode = 4;
                        popup.Content.Add(ticketContent);
                        // Only ItemType "G" lines get component rows listed beneath them; other
                        // lines print just their own four cells.
                        if (salesCommon.lstSalesDetail[0].ItemType == "G")
                        {
                            //格式和销售单打印差不多
                            int[] s = (new int[] { 28, 23, 22, 25 });
                            // s holds widths for four columns; the component name cell gets
                            // s[0]+s[1]+s[2] and the quantity cell s[3], so 73 and 25 by default,
                            // or 76 and 24 when QtyNumber is at least 2 and units are printed.
                            if (SysConfig.GetInstance().G_BaseParamConfig.QtyNumber >= 2 && SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit)
                            {
                                s[0] = 17;
                                s[1] = 22;
                                s[2] = 37;
                                s[3] = 24;
                            }
                            SalesDetailMaster sales = salesCommon.lstSalesDetail[0];
                            // In restaurant mode components come from the detail's own
                            // LstComboSales, while other trade types look them up by ItemId below.
                            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.m_Restaurant)
                            {
                                string B2C_name = string.Empty;
                                string B2C_qty = string.Empty;
                                List<SalesDetailMaster> lstCommeal = null;
                                if (sales.LstComboSales != null && sales.LstComboSales.Count > 0)
                                {
                                    lstCommeal = sales.LstComboSales;
                                }

                                if (lstCommeal != null && lstCommeal.Count > 0)
                                {
                                    foreach (SalesDetailMaster m in lstCommeal)
                                    {
                                        // Each component prints as an indented "|_" name cell and
                                        // a quantity cell with up to three decimals and the unit
                                        // appended, e.g. 2 and "pc" give "2pc".
                                        B2C_name = String.Format("  |_{0} ", m.ItemName);
                                        B2C_qty = String.Format("{0}{1}", string.Format("{0:0.###}", m.SalesQty), m.UnitName);

                                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MITEMNAME"]);
                                        ticketContent.Content = B2C_name;
                                        // The component text is also appended to OSDstr, a form
                                        // field shared with the rest of the class; the
                                        // non-restaurant path does not append to it.
                                        OSDstr += ticketContent.Content;
                                        ticketContent.IsPrint = 1;
                                        ticketContent.TextAlign = 0;
                                        ticketContent.FixedMode = 4;
                                        ticketContent.WidthPercent = (s[0] + s[1] + s[2]);
                                        popup.Content.Add(ticketContent);

                                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MITEMAMT"]);
                                        ticketContent.Content = B2C_qty;
                                        OSDstr += ticketContent.Content;
                                        ticketContent.IsPrint = 1;
                                        ticketContent.TextAlign = 2;
                                        ticketContent.FixedMode = 4;
                                        ticketContent.WidthPercent = s[3];
                                        popup.Content.Add(ticketContent);
                                    }
                                }
                            }
                            else if (SysConfig.GetInstance().TradeType != TradeTypeEnum.m_Restaurant)
                            {
                                // ItemBLL looks up the item by ItemId; in supermarket mode a
                                // multi-package item passes the template dictionary, ticket,
                                // current row and widths to LoadDicItemByDrive before the
                                // component rows are added.
                                ItemMaster item = ItemBLL.getInstance().GetModel(sales.ItemId);
                                if (item != null && item.IsMultiPackage == 1 && SysConfig.GetInstance().TradeType == TradeTypeEnum.m_SuperMarket)
                                {
                                    LoadDicItemByDrive(salesCommon, dictDBTemplate, popup, ticketContent, s, sales);
                                }

                                // Component quantities use QtyNumber decimal places, e.g.
                                // QtyNumber 2 gives the format "N2".
                                String qtByDecimal = String.Format("N{0}", SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);

                                // Components here come from ItemCommealBLL by ItemId, so the
                                // printed list reflects the stored combo definition rather than
                                // anything saved with the suspended sale.
                                List<ItemCommealMaster> lstItemc = ItemCommealBLL.GetInstance().ItemCommeal(sales.ItemId);
                                foreach (ItemCommealMaster citem in lstItemc)
                                {
                                    string ccname = String.Format("  |_{0} ", citem.ItemName);
                                    // Each component quantity is scaled by the sold quantity:
                                    // ItemQty 2 with SalesQty 3 gives 6, printed as "6.00" under
                                    // N2, followed by the unit.
                                    string ccqty = String.Format("{0}{1}", (citem.ItemQty * sales.SalesQty).ToString(qtByDecimal), citem.UnitName);

                                    ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MITEMNAME"]);
                                    ticketContent.Content = ccname;
                                    ticketContent.IsPrint = 1;
                                    ticketContent.TextAlign = 0;
                                    ticketContent.FixedMode = 4;
                                    ticketContent.WidthPercent = (s[0] + s[1] + s[2]);
                                    popup.Content.Add(ticketContent);

                                    ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MITEMAMT"]);
                                    ticketContent.Content = ccqty;
                                    ticketContent.IsPrint = 1;
                                    ticketContent.TextAlign = 2;
                                    ticketContent.FixedMode = 4;
                                    ticketContent.WidthPercent = s[3];
                                    popup.Content.Add(ticketContent);
                                }
                                // In supermarket mode LoadDicItemByDrive is called again after the
                                // component rows, whatever the multi-package flag, and is handed
                                // the last row built.
                                if (SysConfig.GetInstance().TradeType == TradeTypeEnum.m_SuperMarket)
                                {
                                    LoadDicItemByDrive(salesCommon, dictDBTemplate, popup, ticketContent, s, sales);
                                }
                            }

                        }


                        // A separator closes the single item block whether or not component rows
                        // were added.
                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MSPLIT1"]);
                        popup.Content.Add(ticketContent);

                        // Printed only when the layout listed the subtotal field; the subtotal of
                        // a single line repeats that line's quantity and amount.
                        if (istotal)
                        {
                            int number1;
                            int number2;
                            int number3;
                            // The amount follows the same ShopAmt-or-SalesAmt rule as the item
                            // row, so the subtotal matches the line above.
                            decimal amt = (salesCommon.lstSalesDetail[0].ShopAmt == 0 ? salesCommon.lstSalesDetail[0].SalesAmt : (DataParse.GetDecimal(salesCommon.lstSalesDetail[0].ShopAmt)));
                            string amts = amt.ToString("N2");
                            decimal qty = salesCommon.lstSalesDetail[0].SalesQty;
                            // Short numbers get a wide label: quantity 2 gives "2" and amount 12.5
                            // gives "12.50", both at most five characters, so widths are 40/30/30;
                            // an amount like "1,234.00" has eight characters and switches to
                            // 20/40/40.
                            if (qty.ToString().Length <= 5 && amts.Length <= 5)
                            {
                                number1 = 40;
                                number2 = 30;
                                number3 = 30;
                            }
                            else
                            {
                                number1 = 20;
                                number2 = 40;
                                number3 = 40;
                            }
                            // The subtotal reuses the name, quantity and amount templates, with
                            // widths from the check above and alignment codes 0 for the label and
                            // 2 for the numbers.
                            ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MITEMNAME"]);
                            ticketContent.Content = "小计:";
                            ticketContent.FixedMode = 4;
                            ticketContent.WidthPercent = number1;
                            ticketContent.TextAlign = 0;
                            popup.Content.Add(ticketContent);

                            ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MITEMQTY"]);
                            // The subtotal quantity never carries a unit, unlike the item row, but
                            // follows the same trimmed or "N" plus QtyNumber formatting choice.
                            if (SysConfig.GetInstance().SysINIData.PrintWeightFormatting == "0")
                            {
                                ticketContent.Content = string.Format("{0:0.###}", salesCommon.lstSalesDetail[0].SalesQty);
                            }
                            else
                                ticketContent.Content = (salesCommon.lstSalesDetail[0].SalesQty).ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                            ticketContent.FixedMode = 4;
                            ticketContent.WidthPercent = number2;
                            ticketContent.TextAlign = 2;
                            popup.Content.Add(ticketContent);

                            ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MITEMAMT"]);
                            if (SysConfig.GetInstance().SysINIData.PrintWeightFormatting == "0")
                            {
                                ticketContent.Content = string.Format("{0:0.###}", (salesCommon.lstSalesDetail[0].ShopAmt == 0 ? salesCommon.lstSalesDetail[0].SalesAmt : (DataParse.GetDecimal(salesCommon.lstSalesDetail[0].ShopAmt))));
                            }
                            else
                                ticketContent.Content = ((salesCommon.lstSalesDetail[0].ShopAmt == 0 ? salesCommon.lstSalesDetail[0].SalesAmt : (DataParse.GetDecimal(salesCommon.lstSalesDetail[0].ShopAmt)))).ToString("N2");
                            ticketContent.FixedMode = 4;
                            ticketContent.WidthPercent = number3;
                            ticketContent.TextAlign = 2;
                            popup.Content.Add(ticketContent);

                            // A second separator closes the subtotal block.
                            ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MSPLIT1"]);
                            popup.Content.Add(ticketContent);
                        }
                    }
                    else    //多品
                    {
                        // Items are numbered from 1 in list order, and each gets the same four
                        // cells and width rules as the single-item branch.
                        for (int i = 0; i < salesCommon.lstSalesDetail.Count; i++)
                        {
                            // Same name rule as a single line: position, item name and the gift
                            // suffix when IsFree is "1".
                            itemName = (i + 1) + "." + salesCommon.lstSalesDetail[i].ItemName + (salesCommon.lstSalesDetail[i].IsFree.Equals("1") ? "(赠送)" : "");

                            ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MITEMNAME"]);
                            if (SysConfig.GetInstance().SysINIData.NameBeforShowItemCode == "1")
                            {
                                ticketContent.WidthPercent = 100;
                                ticketContent.Content = itemName + "(" + salesCommon.lstSalesDetail[i].ItemCode + ")";
                            }
                            else
                                ticketContent.Content = itemName;
                            ticketContent.FixedMode = 4;
                            if (SysConfig.GetInstance().SysINIData.SupendPrint80 == "1")
                            {
                                ticketContent.WidthPercent = 100;
                            }
                            popup.Content.Add(ticketContent);

                            // As in the single-item case, the 80 layout width of 50 is set after
                            // and overrides the 60 used when codes are shown.
                            ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MITEMPRICE"]);
                            if (SysConfig.GetInstance().SysINIData.NameBeforShowItemCode == "1")
                            {
                                ticketContent.WidthPercent = 60;
                            }
                            if (SysConfig.GetInstance().SysINIData.PrintWeightFormatting == "0")
                            {
                                ticketContent.Content = string.Format("{0:0.###}", salesCommon.lstSalesDetail[i].SalesPrice);
                            }
                            else
                                ticketContent.Content = (salesCommon.lstSalesDetail[i].SalesPrice).ToString();
                            ticketContent.FixedMode = 4;
                            if (SysConfig.GetInstance().SysINIData.SupendPrint80 == "1")
                            {
                                ticketContent.WidthPercent = 50;
                            }
                            popup.Content.Add(ticketContent);

                            // Quantity text follows the same two formats as the single-item
                            // branch, with the unit glued on or added after a slash.
                            ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MITEMQTY"]);
                            if (SysConfig.GetInstance().SysINIData.PrintWeightFormatting == "0")
                            {
                                if (!String.IsNullOrEmpty(salesCommon.lstSalesDetail[i].UnitName))
                                    ticketContent.Content = string.Format("{0:0.###}", salesCommon.lstSalesDetail[i].SalesQty) + (SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit ? salesCommon.lstSalesDetail[i].UnitName : "");
                                else
                                    ticketContent.Content = string.Format("{0:0.###}", salesCommon.lstSalesDetail[i].SalesQty);
                            }
                            else
                            {
                                if (!String.IsNullOrEmpty(salesCommon.lstSalesDetail[i].UnitName))
                                    ticketContent.Content = (salesCommon.lstSalesDetail[i].SalesQty).ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber) + "/" + salesCommon.lstSalesDetail[i].UnitName.ToString();
                                else
                                    ticketContent.Content = (salesCommon.lstSalesDetail[i].SalesQty).ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                            }
                            ticketContent.FixedMode = 4;
                            if (SysConfig.GetInstance().SysINIData.SupendPrint80 == "1")
                            {
                                ticketContent.WidthPercent = 25;
                                ticketContent.TextAlign = 2;
                            }
                            popup.Content.Add(ticketContent);

                            // The amount per line prints ShopAmt unless it is exactly 0, in which
                            // case SalesAmt is printed.
                            ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MITEMAMT"]);
                            if (SysConfig.GetInstance().SysINIData.PrintWeightFormatting == "0")
                            {
                                ticketContent.Content = string.Format("{0:0.###}", (salesCommon.lstSalesDetail[i].ShopAmt == 0 ? salesCommon.lstSalesDetail[i].SalesAmt : (DataParse.GetDecimal(salesCommon.lstSalesDetail[i].ShopAmt))));
                            }
                            else
                                ticketContent.Content = ((salesCommon.lstSalesDetail[i].ShopAmt == 0 ? salesCommon.lstSalesDetail[i].SalesAmt : (DataParse.GetDecimal(salesCommon.lstSalesDetail[i].ShopAmt)))).ToString("N2");
                            ticketContent.FixedMode = 4;
                            if (SysConfig.GetInstance().SysINIData.SupendPrint80 == "1")
                            {
                                ticketContent.WidthPercent = 25;
                            }
                            popup.Content.Add(ticketContent);

                            // Component rows for "G" lines follow the same restaurant and
                            // non-restaurant rules and widths as in the single-item branch, placed
                            // right after that line's own cells.
                            if (salesCommon.lstSalesDetail[i].ItemType == "G")
                            {
                                //格式和销售单打印差不多
                                int[] s = (new int[] { 28, 23, 22, 25 });
                                if (SysConfig.GetInstance().G_BaseParamConfig.QtyNumber >= 2 && SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit)
                                {
                                    s[0] = 17;
                                    s[1] = 22;
                                    s[2] = 37;
                                    s[3] = 24;
                                }

                                // sales is the current detail line, so component quantities scale
                                // by that line's SalesQty.
                                SalesDetailMaster sales = salesCommon.lstSalesDetail[i];
                                if (SysConfig.GetInstance().TradeType == TradeTypeEnum.m_Restaurant)
                                {
                                    string B2C_name = string.Empty;
                                    string B2C_qty = string.Empty;
                                    List<SalesDetailMaster> lstCommeal = null;
                                    if (sales.LstComboSales != null && sales.LstComboSales.Count > 0)
                                    {
                                        lstCommeal = sales.LstComboSales;
                                    }

                                    if (lstCommeal != null && lstCommeal.Count > 0)
                                    {
                                        foreach (SalesDetailMaster m in lstCommeal)
                                        {
                                            B2C_name = String.Format("  |_{0} ", m.ItemName);
                                            B2C_qty = String.Format("{0}{1}", string.Format("{0:0.###}", m.SalesQty), m.UnitName);
                                            // Restaurant component text is again appended to the
                                            // shared OSDstr field as it is added to the ticket.
                                            ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MITEMNAME"]);
                                            ticketContent.Content = B2C_name;
                                            OSDstr += ticketContent.Content;
                                            ticketContent.IsPrint = 1;
                                            ticketContent.TextAlign = 0;
                                            ticketContent.FixedMode = 4;
                                            ticketContent.WidthPercent = (s[0] + s[1] + s[2]);
                                            popup.Content.Add(ticketContent);

                                            ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MITEMAMT"]);
                                            ticketContent.Content = B2C_qty;
                                            OSDstr += ticketContent.Content;
                                            ticketContent.IsPrint = 1;
                                            ticketContent.TextAlign = 2;
                                            ticketContent.FixedMode = 4;
                                            ticketContent.WidthPercent = s[3];
                                            popup.Content.Add(ticketContent);
                                        }
                                    }
                                }
                                else if (SysConfig.GetInstance().TradeType != TradeTypeEnum.m_Restaurant)
                                {
                                    // The item lookup and LoadDicItemByDrive calls repeat per
                                    // detail line, so each "G" line can add its own extra rows.
                                    ItemMaster item = ItemBLL.getInstance().GetModel(sales.ItemId);
                                    if (item != null && item.IsMultiPackage == 1 && SysConfig.GetInstance().TradeType == TradeTypeEnum.m_SuperMarket)
                                    {
                                        LoadDicItemByDrive(salesCommon, dictDBTemplate, popup, ticketContent, s, sales);
                                    }

                                    String qtByDecimal = String.Format("N{0}", SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);

                                    List<ItemCommealMaster> lstItemc = ItemCommealBLL.GetInstance().ItemCommeal(sales.ItemId);
                                    foreach (ItemCommealMaster citem in lstItemc)
                                    {
                                        string ccname = String.Format("  |_{0} ", citem.ItemName);
                                        // Example: a component of 0.5 per combo with SalesQty 4
                                        // prints "2.00" plus the unit when QtyNumber is 2.
                                        string ccqty = String.Format("{0}{1}",(citem.ItemQty * sales.SalesQty).ToString(qtByDecimal), citem.UnitName);

                                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MITEMNAME"]);
                                        ticketContent.Content = ccname;
                                        ticketContent.IsPrint = 1;
                                        ticketContent.TextAlign = 0;
                                        ticketContent.FixedMode = 4;
                                        ticketContent.WidthPercent = (s[0] + s[1] + s[2]);
                                        popup.Content.Add(ticketContent);

                                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MITEMAMT"]);
                                        ticketContent.Content = ccqty;
                                        ticketContent.IsPrint = 1;
                                        ticketContent.TextAlign = 2;
                                        ticketContent.FixedMode = 4;
                                        ticketContent.WidthPercent = s[3];
                                        popup.Content.Add(ticketContent);
                                    }
                                    if (SysConfig.GetInstance().TradeType == TradeTypeEnum.m_SuperMarket)
                                    {
                                        LoadDicItemByDrive(salesCommon, dictDBTemplate, popup, ticketContent, s, sales);
                                    }
                                }

                            }
                        }
                        // One separator follows all item blocks, even when the list is empty.
                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MSPLIT1"]);
                        popup.Content.Add(ticketContent);
                        if (istotal)
                        {

                            int number1;
                            int number2;
                            int number3;
                            // The subtotal sums every detail line; gift lines and component rows
                            // add nothing extra beyond their own SalesQty and amounts.
                            decimal qty = salesCommon.lstSalesDetail.Sum(p => p.SalesQty);
                            // The choice is made on totals: only when ShopAmt sums to exactly 0
                            // are SalesAmt values summed, e.g. ShopAmt 0 and 0 with SalesAmt 5 and
                            // 7 gives 12; any non-zero ShopAmt total is used on its own.
                            decimal amt = (salesCommon.lstSalesDetail.Sum(p => p.ShopAmt) == 0 ? salesCommon.lstSalesDetail.Sum(p => p.SalesAmt) : salesCommon.lstSalesDetail.Sum(p => p.ShopAmt));
                            string qtys = qty.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                            string amts = amt.ToString("N2");
                            // Unlike the single-line case, the quantity length is measured after
                            // "N" formatting, so QtyNumber 3 with total 2 gives "2.000", five
                            // characters, while total 10 gives "10.000", six, which switches to
                            // widths 20/40/40.
                            if (qtys.Length <= 5 && amts.Length <= 5)
                            {
                                number1 = 40;
                                number2 = 30;
                                number3 = 30;
                            }
                            else
                            {
                                number1 = 20;
                                number2 = 40;
                                number3 = 40;
                            }
                            ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MITEMNAME"]);
                            ticketContent.Content = "小计:";
                            ticketContent.FixedMode = 4;
                            ticketContent.WidthPercent = number1;
                            ticketContent.TextAlign = 0;
                            popup.Content.Add(ticketContent);

                            ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MITEMQTY"]);
                            if (SysConfig.GetInstance().SysINIData.PrintWeightFormatting == "0")
                            {
                                // The printed quantity total is summed again here and formatted by
                                // the same PrintWeightFormatting choice as the item rows.
                                ticketContent.Content = string.Format("{0:0.###}", salesCommon.lstSalesDetail.Sum(p => p.SalesQty));
                            }
                            else
                                ticketContent.Content = (salesCommon.lstSalesDetail.Sum(p => p.SalesQty)).ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                            ticketContent.FixedMode = 4;
                            ticketContent.WidthPercent = number2;
                            ticketContent.TextAlign = 2;
                            popup.Content.Add(ticketContent);

                            ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MITEMAMT"]);
                            if (SysConfig.GetInstance().SysINIData.PrintWeightFormatting == "0")
                            {
                                // The amount cell recomputes the same totals, so it always matches
                                // the amt used for the width decision.
                                ticketContent.Content = string.Format("{0:0.###}", (salesCommon.lstSalesDetail.Sum(p => p.ShopAmt) == 0 ? salesCommon.lstSalesDetail.Sum(p => p.SalesAmt) : salesCommon.lstSalesDetail.Sum(p => p.ShopAmt)));
                            }
                            else
                                ticketContent.Content = ((salesCommon.lstSalesDetail.Sum(p => p.ShopAmt) == 0 ? salesCommon.lstSalesDetail.Sum(p => p.SalesAmt) : salesCommon.lstSalesDetail.Sum(p => p.ShopAmt))).ToString("N2");
                            ticketContent.FixedMode = 4;
                            ticketContent.WidthPercent = number3;
                            ticketContent.TextAlign = 2;
                            popup.Content.Add(ticketContent);

                            ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictTakeoutTemplate["MSPLIT1"]);
                            popup.Content.Add(ticketContent);
                        }
                    }

                    // The signature line is checked in a second pass over lisKey so that it lands
                    // after the items and subtotal, whatever its position in the list.
                    if (lisKey != null && lisKey.Count > 0)
                    {
                        foreach (hwsetting s in lisKey)
                        {
                            string check = s.keyVal;

                            // Only a label is printed, leaving the space after it for a
                            // handwritten signature.
                            if (keyStr.Contains(check) && s.keyVal == "客户签名")
                            {
                                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictDBTemplate["NAME"]);
                                ticketContent.Content = "客户签名:";
                                ticketContent.FixedMode = 4;
                                popup.Content.Add(ticketContent);
                            }
                        }
                    }
                }

                // The copy count comes from SuspendPrintNum; zero or a negative value runs the
                // loop no times, so nothing is printed and no message appears.
                int printCount = SysConfig.GetInstance().SysINIData.SuspendPrintNum;
                string temp = null;
                for (int i = 0; i < printCount; i++)
                {
                    // Each copy sends the same ticket through the same PrintDocument with the
                    // sales font, row spacing and trailing blank rows from the print settings; a
                    // non-empty return is treated as an error text.
                    temp = Printer.GetInstance().DoPrint(printDoc, popup, SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType,
                        SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace,
                        SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow, null);
              

                    // Each copy reports on its own, so with three copies a failing printer can
                    // raise up to three messages, and one failure does not stop the remaining
                    // copies.
                    if (!string.IsNullOrEmpty(temp))
                    {
                        DrasaRiaMessageBox.ShowMsg(temp, "提示");
                    }
                    else if (!Printer.GetInstance().GetPrintStatus(printDoc.PrinterSettings.PrinterName))
                    {
                        // This message is shown when DoPrint reported nothing but the printer
                        // status check for the chosen printer name fails; only when both checks
                        // pass is the success entry written to the business log with the staff
                        // code and PrintNo.
                        DrasaRiaMessageBox.ShowMsg("请检查打印机是否开启或无纸张.");
                    }
                    else
                    {
                        //不退出打印
                        Log.SaveLogByBusiness(string.Format("操作人员:{0},单据号:[{1}]打印成功", SysConfig.GetInstance().G_LoginStaff.StaffCode, PrintNo));
                    }
                }
            }
        }
    }
}
