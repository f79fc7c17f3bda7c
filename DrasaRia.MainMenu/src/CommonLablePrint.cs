/*
 * Builds label print jobs from the configured label templates and sends them to the label printer.
 * Both methods pick the printer from the INI setting or the default, size the page to the
 * configured label dimensions, and turn each template entry flagged for printing into a positioned
 * TicketContent on a Ticket. doLableTagPrint fills the fields from each sales detail row and
 * repeats that row's ticket by quantity, while doPrePackagePrint builds a single ticket from the
 * prepackage template. Each method passes its tickets to Printer.DoPrintByPosition, checks the
 * returned message and then the printer status, and only after both succeed sends a cut command.
 * Templates and all label settings come from the PTemplateManager and SysConfig singletons.
 */
using DrasaRia.Common;
using DrasaRia.CommonTool;
using DrasaRia.Device.Printer;
using DrasaRia.GoodTraffic;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.ResultModel;
using DrasaRia.SysManage;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManageUI;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// Holds only the two static print routines and keeps no state between calls.
    /// </summary>
    public class CommonLablePrint
    {
        /// <summary>
        /// 商品标签打印/贴体打印
        /// </summary>
        public static void doLableTagPrint(List<SalesDetailMaster> objs, bool IsPrintLable)
        {
            //判断是否选择了打印的商品
            if (objs == null)
            {
                // A null list prints nothing and shows no message.
                return;
            }
            // An empty list also returns here, before any printer or template is touched.
            if (objs.Count == 0)
            {
                return;
            }
            // The PrintDocument is disposed at the end of the using block on every return path,
            // including the early exits for an invalid printer or missing templates.
            using (PrintDocument printDoc = new PrintDocument())
            {
                #region 设置打印机
                string strLabelPrinter = SysConfig.GetInstance().SysINIData.TagPrinter;
                // An empty TagPrinter setting falls back to the printer name from the document's
                // default page settings.
                printDoc.PrinterSettings.PrinterName = string.IsNullOrEmpty(strLabelPrinter) ? printDoc.DefaultPageSettings.PrinterSettings.PrinterName : strLabelPrinter;
                // IsValid is false when the named printer does not exist; the user is then asked
                // to set a label printer and nothing is queued.
                if (!printDoc.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置标签打印机！");
                    return;
                }
                Dictionary<string, PrintTemplateMaster> htPrintTemplate = null;
                // The dictionary maps field keys such as SHOPNAME or BARCODE to template rows; a
                // null dictionary ends the call without a message.
                htPrintTemplate = PTemplateManager.GetInstance().dictLabelTemplate;
                if (htPrintTemplate == null)
                {
                    return;
                }
                int TagWidth = 157;
                int TagHeight = 118;
                // Label sizes are stored in millimetres, and multiplying by 10 gives tenths of a
                // millimetre, which are then converted to display units (hundredths of an inch).
                // For example, a width of 40 becomes 400 tenths of a millimetre, or about 157
                // display units. The initial 157 and 118 are always overwritten here.
                TagWidth = PrinterUnitConvert.Convert((int)SysConfig.GetInstance().G_LabelConfig.ItemLabelWidth * 10, PrinterUnit.TenthsOfAMillimeter, PrinterUnit.Display);
                TagHeight = PrinterUnitConvert.Convert((int)SysConfig.GetInstance().G_LabelConfig.ItemLabelHeight * 10, PrinterUnit.TenthsOfAMillimeter, PrinterUnit.Display);
                // With compatible mode off, a custom paper size of exactly one label is set on the
                // document; with it on, the driver's paper size is left unchanged.
                if (!SysConfig.GetInstance().G_LabelConfig.TagLabelCompatibleMode)
                {
                    PaperSize ppSelf = new PaperSize("DrasariaPage", TagWidth, TagHeight);
                    ppSelf.RawKind = 299;
                    printDoc.DefaultPageSettings.PaperSize = ppSelf;//其他标签端口打印机驱动是通过更改纸张的长宽来表示不同的标签规格的，所以需要将纸张尺寸设置为标签规格大小
                }
                // Margins are cleared so the page settings add no border around the label.
                printDoc.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                TicketContent tc;
                Ticket t;
                // Holds one entry per physical label, so the same ticket can appear several times
                // in a row.
                List<Ticket> lstTicket = new List<Ticket>();
                #endregion
                //开始循环每件商品，并挂到标签上的相应部位
                string strPropName = null;
                string strText = null;
                // Each row gets a fresh Ticket, so fields from one item never mix with the next.
                for (int i = 0; i < objs.Count; i++)
                {
                    t = new Ticket();
                    // The fixed keys SHOPNAME, COMMODITYNAME, BARCODE, PRICE, UNIT, VIPPRICE,
                    // SPECIAL and PRODUCTADDR are indexed directly, so a missing key throws
                    // KeyNotFoundException; only the DEFINE keys are checked first. Each enabled
                    // field (IsPrint 1) follows the same steps: ConvertDB2Ticket copies the
                    // template row into a TicketContent, Content is replaced with the item value,
                    // and FixedMode is set to DEFAULT.
                    if (htPrintTemplate["SHOPNAME"].IsPrint == 1)
                    {
                        #region 店名
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(htPrintTemplate["SHOPNAME"]);
                        tc.Content = SysConfig.GetInstance().G_StoreInfo.StoreName;
                        tc.FixedMode = (int)BARCODEFIXEDPOSITION.DEFAULT;
                        t.Content.Add(tc);
                        #endregion
                    }
                    if (htPrintTemplate["COMMODITYNAME"].IsPrint == 1)
                    {
                        #region 商品名
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(htPrintTemplate["COMMODITYNAME"]);
                        tc.Content = objs[i].ItemName;
                        tc.FixedMode = (int)BARCODEFIXEDPOSITION.DEFAULT;
                        t.Content.Add(tc);
                        #endregion
                    }
                    if (htPrintTemplate["BARCODE"].IsPrint == 1)
                    {
                        #region 条码
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(htPrintTemplate["BARCODE"]);
                        tc.Content = objs[i].ItemCode;
                        tc.FixedMode = (int)BARCODEFIXEDPOSITION.DEFAULT;
                        t.Content.Add(tc);
                        #endregion
                    }
                    if (htPrintTemplate["PRICE"].IsPrint == 1)
                    {
                        #region 单价
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(htPrintTemplate["PRICE"]);
                        // Rows with MeasureFlag "Z" show the quantity beside the price. For
                        // example, price 12.5 with quantity 0.75 gives "售价 12.50 数量 0.75", while
                        // other rows show only the price. N2 always renders two decimals with
                        // group separators under the current culture.
                        if (objs[i].MeasureFlag == "Z")
                        {
                            tc.Content = string.Format("售价 {0} 数量 {1}", objs[i].RetailPrice.ToString("N2"), objs[i].SalesQty);
                        }
                        else
                        {
                            tc.Content = string.Format("售价 {0}", objs[i].RetailPrice.ToString("N2"));
                        }
                        tc.FixedMode = (int)BARCODEFIXEDPOSITION.DEFAULT;
                        t.Content.Add(tc);
                        #endregion
                    }
                    if (htPrintTemplate["UNIT"].IsPrint == 1)
                    {
                        #region 单位
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(htPrintTemplate["UNIT"]);
                        tc.Content = objs[i].UnitName;
                        tc.FixedMode = (int)BARCODEFIXEDPOSITION.DEFAULT;
                        t.Content.Add(tc);
                        #endregion
                    }
                    if (htPrintTemplate["VIPPRICE"].IsPrint == 1)
                    {
                        #region 会员价
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(htPrintTemplate["VIPPRICE"]);
                        // The VIP price uses the same N2 formatting as the retail price.
                        tc.Content = string.Format("会员价 {0}", objs[i].VIPPrice.ToString("N2"));
                        tc.FixedMode = (int)BARCODEFIXEDPOSITION.DEFAULT;
                        t.Content.Add(tc);
                        #endregion
                    }
                    if (htPrintTemplate["SPECIAL"].IsPrint == 1)
                    {
                        #region 规格
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(htPrintTemplate["SPECIAL"]);
                        tc.Content = string.Format("规格:{0}", objs[i].Specificateion);
                        tc.FixedMode = (int)BARCODEFIXEDPOSITION.DEFAULT;
                        t.Content.Add(tc);
                        #endregion
                    }
                    if (htPrintTemplate["PRODUCTADDR"].IsPrint == 1)
                    {
                        #region 产地
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(htPrintTemplate["PRODUCTADDR"]);
                        tc.Content = string.Format("产地:{0}", objs[i].PlaceOrigin);
                        tc.FixedMode = (int)BARCODEFIXEDPOSITION.DEFAULT;
                        t.Content.Add(tc);
                        #endregion
                    }
                    // Properties are reflected once per row, so a DEFINE field can pull any public
                    // property of the detail row by name.
                    var props = objs[i].GetType().GetProperties();
                    // Checks at most three custom fields, DEFINE1 to DEFINE3; a key absent from
                    // the template is skipped.
                    for (int j = 1; j <= 3; j++)
                    {
                        string strN = "DEFINE" + j.ToString();
                        if (htPrintTemplate.ContainsKey(strN))
                        {
                            if (htPrintTemplate[strN].IsPrint == 1)
                            {
                                #region 自定义项
                                string strCon = htPrintTemplate[strN].Content;
                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(htPrintTemplate[strN]);
                                // Content containing "#" is treated as a mapping key with its
                                // first character dropped, so "#Origin" becomes "Origin".
                                // DictLabelMapSelfDefine maps that key to a property name, and the
                                // printed text becomes "key:value". Content without "#" is printed
                                // as written.
                                if (strCon.Contains("#"))
                                {
                                    strCon = strCon.Substring(1);
                                    // An unmapped key skips this custom field entirely, and no
                                    // TicketContent is added for it.
                                    if (!SysConfig.GetInstance().G_LabelConfig.DictLabelMapSelfDefine.ContainsKey(strCon))
                                    {
                                        continue;
                                    }
                                    strPropName = SysConfig.GetInstance().G_LabelConfig.DictLabelMapSelfDefine[strCon];
                                    // A linear search over the reflected properties; the first one
                                    // whose name equals the mapped name supplies the value.
                                    foreach (var p in props)
                                    {
                                        if (p.Name == strPropName)
                                        {
                                            strText = string.Format("{0}:{1}", strCon, p.GetValue(objs[i], null).ToString());
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    strText = strCon;
                                }
                                // strText is declared outside both loops, so it keeps its last
                                // assigned value whenever no property name matches.
                                tc.Content = strText;
                                tc.FixedMode = (int)BARCODEFIXEDPOSITION.DEFAULT;
                                t.Content.Add(tc);
                                #endregion
                            }
                        }
                    }
                    #region 添加到打印队列
                    // A "Z" row prints one label; any other row prints one label per unit after
                    // casting SalesQty to int. For example, SalesQty 3 queues the ticket three
                    // times, and 0 queues none.
                    int LabelCount = objs[i].MeasureFlag == "Z" ? 1 : (int)objs[i].SalesQty;
                    for (int j = 0; j < LabelCount; j++)
                    {
                        // The same Ticket instance is added each time, so all copies share one
                        // content list.
                        lstTicket.Add(t);
                    }
                    #endregion
                }
                // IsPrintLable chooses between the Label and Tag settings for barcode type and
                // barcode caption visibility. ColumnNumber is parsed and incremented before it is
                // passed, so a stored 0 arrives as 1; ColumnClearance is passed as parsed. The
                // stored millimetre width and height are passed alongside the converted display
                // sizes.
                string strPrintResult = Printer.GetInstance().DoPrintByPosition(printDoc, lstTicket, SysConfig.GetInstance().G_LabelConfig.TagLabelFontType, TagWidth, TagHeight, (BARCODETYPE)(IsPrintLable ? SysConfig.GetInstance().G_LabelConfig.LabelBarcodeType : SysConfig.GetInstance().G_LabelConfig.TagBarcodeType), IsPrintLable ? SysConfig.GetInstance().G_LabelConfig.ShowLabelBarcodeLabel : SysConfig.GetInstance().G_LabelConfig.ShowTagBarcodeLabel, DrasaRia.TData.DataParse.GetInt(SysConfig.GetInstance().SysINIData.ColumnNumber) + 1, DrasaRia.TData.DataParse.GetInt(SysConfig.GetInstance().SysINIData.ColumnClearance), IsPrintLable, (int)SysConfig.GetInstance().G_LabelConfig.ItemLabelWidth, (int)SysConfig.GetInstance().G_LabelConfig.ItemLabelHeight, SysConfig.GetInstance().G_LabelConfig.CurSelectLabelTemplate);
                // A non-empty result string is treated as a message for the user, and the cut
                // command is skipped.
                if (!string.IsNullOrEmpty(strPrintResult))
                {
                    DrasaRiaMessageBox.ShowMsg(strPrintResult, "提示");
                    return;
                }
                else if (!Printer.GetInstance().GetPrintStatus(printDoc.PrinterSettings.PrinterName))
                {
                    // Reached when printing returned no message but GetPrintStatus reports the
                    // printer as not ready; the cut is skipped here too.
                    DrasaRiaMessageBox.ShowMsg("请检查---其他--参数设置--硬件设置 中的标签打印是否开启或检查打印机是否有纸张..");
                    return;
                }
                #region 打印切纸指令
                // The roll-row count is set from FooterBlankRow before the cut command is sent.
                // This is reached only after a print with no message and a good status check.
                PrinterCmd.SetRollRows(SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow);
                PrinterCmd.SendCmd(printDoc.PrinterSettings.PrinterName, CMDTYPE.CUT);
                #endregion
            }
        }

        /// <summary>
        /// 预包装标签打印
        /// </summary>
        public static void doPrePackagePrint()
        {
            // Prints one prepackage label from dictPrePackageTemplate and takes no item data. The
            // printer, page-size and margin setup repeats that of doLableTagPrint.
            using (PrintDocument printdoc = new PrintDocument())
            {
                #region 设置打印机
                string strLabelPrinter = SysConfig.GetInstance().SysINIData.TagPrinter;
                printdoc.PrinterSettings.PrinterName = string.IsNullOrEmpty(strLabelPrinter) ?
                                                printdoc.DefaultPageSettings.PrinterSettings.PrinterName
                                                : strLabelPrinter;
                if (!printdoc.PrinterSettings.IsValid)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置标签打印机！");
                    return;
                }
                int TagWidth = 157;
                int TagHeight = 118;
                Dictionary<string, PrintTemplateMaster> htTagPrintTemplate = null;
                // Uses a template set separate from the item labels; a null dictionary returns
                // without a message.
                htTagPrintTemplate = PTemplateManager.GetInstance().dictPrePackageTemplate;
                if (htTagPrintTemplate == null)
                {
                    return;
                }
                TagWidth = PrinterUnitConvert.Convert((int)SysConfig.GetInstance().G_LabelConfig.ItemLabelWidth * 10, PrinterUnit.TenthsOfAMillimeter, PrinterUnit.Display);
                TagHeight = PrinterUnitConvert.Convert((int)SysConfig.GetInstance().G_LabelConfig.ItemLabelHeight * 10, PrinterUnit.TenthsOfAMillimeter, PrinterUnit.Display);
                if (!SysConfig.GetInstance().G_LabelConfig.TagLabelCompatibleMode)
                {
                    PaperSize ppSelf = new PaperSize("DrasariaPage", TagWidth, TagHeight);
                    ppSelf.RawKind = 299;
                    printdoc.DefaultPageSettings.PaperSize = ppSelf;//其他标签端口打印机驱动是通过更改纸张的长宽来表示不同的标签规格的，所以需要将纸张尺寸设置为标签规格大小
                }
                printdoc.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                TicketContent tc;
                Ticket t;
                #endregion
                #region 增加打印项
                // A field is enabled when IsPrint equals IS_PRINT.YES. The keys SHOPNAME through
                // EXPIREDDATE are indexed directly, so each must exist in the prepackage template.
                t = new Ticket();
                //店名
                if (htTagPrintTemplate["SHOPNAME"].IsPrint == (int)IS_PRINT.YES)
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(htTagPrintTemplate["SHOPNAME"]);
                    tc.Content = SysConfig.GetInstance().G_StoreInfo.StoreName;
                    tc.FixedMode = (int)BARCODEFIXEDPOSITION.DEFAULT;
                    t.Content.Add(tc);
                }
                //商品名
                if (htTagPrintTemplate["COMMODITYNAME"].IsPrint == (int)IS_PRINT.YES)
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(htTagPrintTemplate["COMMODITYNAME"]);
                    // Several fields are added with empty Content; each TicketContent still
                    // carries the template's position and settings from ConvertDB2Ticket.
                    tc.Content = "";
                    tc.FixedMode = (int)BARCODEFIXEDPOSITION.DEFAULT;
                    t.Content.Add(tc);
                }
                //重量
                if (htTagPrintTemplate["WEIGHT"].IsPrint == (int)IS_PRINT.YES)
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(htTagPrintTemplate["WEIGHT"]);
                    tc.Content = "";
                    tc.FixedMode = (int)BARCODEFIXEDPOSITION.DEFAULT;
                    t.Content.Add(tc);
                }
                if (htTagPrintTemplate["PRODUCTDATE"].IsPrint == (int)IS_PRINT.YES)
                {
                    //生产时间
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(htTagPrintTemplate["PRODUCTDATE"]);
                    tc.Content = "";
                    tc.FixedMode = (int)BARCODEFIXEDPOSITION.DEFAULT;
                    t.Content.Add(tc);
                }
                if (htTagPrintTemplate["PRODUCTTIME"].IsPrint == (int)IS_PRINT.YES)
                {
                    //上架时间
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(htTagPrintTemplate["PRODUCTTIME"]);
                    tc.Content = "";
                    tc.FixedMode = (int)BARCODEFIXEDPOSITION.DEFAULT;
                    t.Content.Add(tc);
                }
                if (htTagPrintTemplate["PRICE"].IsPrint == (int)IS_PRINT.YES)
                {
                    //价格
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(htTagPrintTemplate["PRICE"]);
                    tc.Content = "";
                    tc.FixedMode = (int)BARCODEFIXEDPOSITION.DEFAULT;
                    t.Content.Add(tc);
                }
                if (htTagPrintTemplate["BARCODE"].IsPrint == (int)IS_PRINT.YES)
                {
                    // 条码
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(htTagPrintTemplate["BARCODE"]);
                    tc.Content = "";
                    tc.FixedMode = (int)BARCODEFIXEDPOSITION.DEFAULT;
                    t.Content.Add(tc);
                }
                if (htTagPrintTemplate["TOTAL"].IsPrint == (int)IS_PRINT.YES)
                {
                    // 总价
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(htTagPrintTemplate["TOTAL"]);
                    tc.Content = "";
                    tc.FixedMode = (int)BARCODEFIXEDPOSITION.DEFAULT;
                    t.Content.Add(tc);
                }
                if (htTagPrintTemplate["EXPIREDDATE"].IsPrint == (int)IS_PRINT.YES)
                {
                    // 保质期
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(htTagPrintTemplate["EXPIREDDATE"]);
                    tc.Content = SysConfig.GetInstance().G_StoreInfo.StoreName;
                    tc.FixedMode = (int)BARCODEFIXEDPOSITION.DEFAULT;
                    t.Content.Add(tc);
                }
                object objSource = new object();
                var props = objSource.GetType().GetProperties();
                string strPropName = null;
                string strText = null;
                // DEFINE1 to DEFINE3 follow the same "#" mapping rules as in doLableTagPrint, with
                // objSource as the reflection source and strText shared across the iterations.
                for (int j = 1; j <= 3; j++)
                {
                    string strN = "DEFINE" + j.ToString();
                    if (htTagPrintTemplate.ContainsKey(strN))
                    {
                        if (htTagPrintTemplate[strN].IsPrint == (int)IS_PRINT.YES)
                        {
                            string strCon = htTagPrintTemplate[strN].Content;
                            tc = PrintTpl.GetInstance().ConvertDB2Ticket(htTagPrintTemplate[strN]);
                            if (strCon.Contains("#"))
                            {
                                strCon = strCon.Substring(1);
                                if (!SysConfig.GetInstance().G_LabelConfig.DictLabelMapSelfDefine.ContainsKey(strCon))
                                {
                                    continue;
                                }
                                strPropName = SysConfig.GetInstance().G_LabelConfig.DictLabelMapSelfDefine[strCon];
                                foreach (var p in props)
                                {
                                    if (p.Name == strPropName)
                                    {
                                        strText = string.Format("{0}:{1}", strCon, p.GetValue(objSource, null).ToString());
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                strText = strCon;
                            }
                            tc.Content = strText;
                            tc.FixedMode = (int)BARCODEFIXEDPOSITION.DEFAULT;
                            t.Content.Add(tc);
                        }
                    }
                }
                #endregion
                // A single ticket is printed with the Label barcode settings, a fixed column value
                // of 1, a clearance of 0 and the label flag set to true, whatever the column
                // settings in SysINIData say.
                string strPrintResult = Printer.GetInstance().DoPrintByPosition(printdoc,
                    new List<Ticket>() { t }, SysConfig.GetInstance().G_LabelConfig.TagLabelFontType, TagWidth, TagHeight,
                    (BARCODETYPE)SysConfig.GetInstance().G_LabelConfig.LabelBarcodeType, SysConfig.GetInstance().G_LabelConfig.ShowLabelBarcodeLabel, 1, 0, true, (int)SysConfig.GetInstance().G_LabelConfig.ItemLabelWidth, (int)SysConfig.GetInstance().G_LabelConfig.ItemLabelHeight, SysConfig.GetInstance().G_LabelConfig.CurSelectLabelTemplate);
                // Outcome handling matches doLableTagPrint: a returned message or a failed status
                // check returns before the cut.
                if (!string.IsNullOrEmpty(strPrintResult))
                {
                    DrasaRiaMessageBox.ShowMsg(strPrintResult, "提示");
                    return;
                }
                else if (!Printer.GetInstance().GetPrintStatus(printdoc.PrinterSettings.PrinterName))
                {
                    DrasaRiaMessageBox.ShowMsg("请检查---其他--参数设置--硬件设置 中的标签打印是否开启或检查打印机是否有纸张..");
                    return;
                }
                #region 打印切纸指令
                // The cut sequence matches doLableTagPrint and runs only after a successful print
                // and status check.
                PrinterCmd.SetRollRows(SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow);
                PrinterCmd.SendCmd(printdoc.PrinterSettings.PrinterName, CMDTYPE.CUT);
                #endregion
            }
        }
    }
}
