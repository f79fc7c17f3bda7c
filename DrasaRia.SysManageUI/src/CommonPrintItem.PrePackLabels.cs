/*
 * Turns a list of ItemMaster records into pre-package labels and prints them as one batch. The
 * printer, currency prefix, price format and amount format come from SysConfig, and the field
 * layout comes from the pre-package template dictionary held by PTemplateManager. For each item, a
 * Ticket is filled with one TicketContent per template field. These combine item data, store, POS
 * and current-customer data, and a scale barcode. The barcode is built from ElecBarRule with
 * GetLengthString and ElecJeBarMult, and getENA13Code is used for two of the rules. After the
 * loop, the label size is taken from the template or the label settings. The tickets then go
 * either to a PrintDocument in page mode or to the raw-command printer by name, repeated for the
 * copy count, and the class-level fields curDictMapSelfDefine, mapType and propertyInfos are
 * written along the way.
 */
using DrasaRia.Common;
using DrasaRia.Device.Printer;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Reflection;

namespace DrasaRia.SysManageUI
{
    public partial class CommonPrintItem
    {
        /// <summary>
        /// 预包装打印标签所有数据源
        /// </summary>
        /// <param name="objs"></param>
        public static void doWeightPrint(List<ItemMaster> objs, OperationType operationType, params int[] weightNumber)
        {
            // Builds one label per item from the pre-package template and prints them all as one
            // batch. A null or empty list, a missing template dictionary or an invalid printer
            // ends the call before anything is printed. Any exception is logged with the staff
            // code and rethrown from the inner block, and the outer block shows it to the user.
            try
            {
                if (objs == null)
                {
                    return;
                }
                if (objs.Count == 0)
                {
                    return;
                }
                // The PrintDocument lives for the whole call and is disposed on every exit, early
                // returns included. Only page mode prints through it. Raw-command mode still
                // relies on it for the printer validity check, but then sends to the printer by
                // name.
                using (PrintDocument pd = new PrintDocument())
                {
                    // Exceptions from template lookups, parsing, the vendor lookup or the printer
                    // calls all land in the catch below. A failure while any item is being built
                    // therefore ends the call before the batch reaches the printer.
                    try
                    {
                        #region 预包装功能打印逻辑办法
                        decimal oldHeight = 0;
                        // This prefix is put in front of every weight, price and total value. When
                        // it is empty, values print bare.
                        string tagLabelCurrencyFlag = string.IsNullOrEmpty(SysConfig.GetInstance().G_LabelConfig.TagLabelCurrencyFlag) ? "" : SysConfig.GetInstance().G_LabelConfig.TagLabelCurrencyFlag;
                        // The pre-package label printer is used unless it is empty or set to "无".
                        // In those cases the general tag printer is used. If that is also empty,
                        // the system default printer is used.
                        string strPrinterName = string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.PreLabel) || SysConfig.GetInstance().SysINIData.PreLabel == "无" ? SysConfig.GetInstance().SysINIData.TagPrinter : SysConfig.GetInstance().SysINIData.PreLabel;
                        // Keys are the field names read further down, such as COMMODITYNAME,
                        // WEIGHT, PRICE, TOTAL, BARCODE and SHOPNAME. This method only reads the
                        // dictionary and never adds or removes entries.
                        Dictionary<string, DrasaRia.SysManage.Entity.PrintTemplateMaster> dictPrePackageTemplate = null;

                        dictPrePackageTemplate = DrasaRia.Device.Printer.PTemplateManager.GetInstance().dictPrePackageTemplate;
                        // The template is logged before the null check, so the business log
                        // records what was loaded even when the call then returns without
                        // printing.
                        if (SysConfig.GetInstance().IsAiLog)
                        {
                            JsonFile<Dictionary<string, PrintTemplateMaster>> pjf = new JsonFile<Dictionary<string, PrintTemplateMaster>>();
                            Log.SaveLogByBusiness(pjf.GetJsonString(dictPrePackageTemplate));
                        }
                        // With no template loaded there is nothing to lay out, so the call returns
                        // without any message.
                        if (dictPrePackageTemplate == null)
                        {
                            return;
                        }
                        // Mapping used by the DEFINE1-3 fields further down to turn a "#name"
                        // template entry into an ItemMaster property name.
                        curDictMapSelfDefine = SysConfig.GetInstance().G_LabelConfig.DictTagMapSeflDefine;
                        // An empty configured name falls back to the name already in the
                        // document's default page settings, which for a new PrintDocument is the
                        // system default printer. Setting PrinterName first is what makes the
                        // IsValid check below refer to the chosen printer.
                        pd.PrinterSettings.PrinterName = string.IsNullOrEmpty(strPrinterName) ? pd.DefaultPageSettings.PrinterSettings.PrinterName : strPrinterName;
                        // Checked before any label is built, so a bad printer name shows one
                        // message instead of failing partway through the batch.
                        if (!pd.PrinterSettings.IsValid)
                        {
                            DrasaRiaMessageBox.ShowMsg("请先设置标签打印机！");
                            return;
                        }
                        // Margins are set to zero here, and page mode sets them to zero once more
                        // after it replaces the paper size.
                        pd.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                        pd.PrinterSettings.PrinterName = string.IsNullOrEmpty(strPrinterName) ? pd.DefaultPageSettings.PrinterSettings.PrinterName : strPrinterName;
                        if (!pd.PrinterSettings.IsValid)
                        {
                            DrasaRiaMessageBox.ShowMsg("请先设置标签打印机！");
                            return;
                        }
                        // Holds one Ticket per item, in input order. Nothing is sent to the
                        // printer until every item has been built, so any return inside the loop
                        // drops the whole batch.
                        List<Ticket> list = new List<Ticket>();
                        // content is reassigned for every field of a label, and printMsg is
                        // replaced at the start of each item, so no field text carries over from
                        // one label to the next.
                        TicketContent content;
                        Ticket printMsg;
                        // Holds the message returned by the page-mode print call, where an empty
                        // string means no error. Raw-command mode reports through a numeric code
                        // instead and never touches this value.
                        string result = "";
                        //打印标签价格格式
                        string printPrice = SysConfig.GetInstance().SysINIData.PrintPrice;
                        // Price display format is "N" plus the configured digit count, defaulting
                        // to N2. Prices are rounded to 2 places first, so "N3" prints 12.5 as
                        // 12.500.
                        string printPriceFormat = string.Format("N{0}", string.IsNullOrEmpty(printPrice) ? "2" : printPrice);
                        string strNP = "";
                        // Picks the decimal format for the amount from the scale's amount divisor:
                        // 10 gives N1, 100 gives N2, 1000 gives N3, and any other value falls back
                        // to N2. It is used for the barcode amount and for the member price.
                        var continueCounter = SysConfig.LinkElecJEPlace;
                        if(continueCounter == 10) strNP = "N1";
                        else if  (continueCounter == 100)strNP = "N2";
                        else if(continueCounter == 1000) strNP = "N3";
                        else strNP = "N2";// 默认2为金额小数点位置
                        // When this is 1, labels go out in raw-command mode and the weight and
                        // price texts are rebuilt further down without line breaks. When it is 0,
                        // they go out in page mode.
                        int selectDrugInstructionsFlag = SysConfig.GetInstance().SysINIData.IsPrePackageDriveInstructions;

                        // Each pass builds one Ticket in a fixed field order: remark, name, weight
                        // or count, product date, price, total, member price, member total,
                        // barcode, expiry, shop name, the two QR codes, barcode text, origin,
                        // vendor, print time, product time, user fields 1-5, gross weight, POS id,
                        // customer code, name and phone, then DEFINE1-3.
                        for (int n = 0; n < objs.Count; n++)
                        {
                            printMsg = new Ticket();
                            // The item code is embedded between the prefix and the weight or
                            // amount fields of the scale barcode, so it must be exactly 5
                            // characters. The first item that fails stops the whole batch before
                            // anything is sent to the printer.
                            if (objs[n].ItemCode.Length != 5)
                            {
                                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("条码:" + objs[n].ItemCode + ",标签打印条码必须是5位,请检查条码位数是否正确!");
                                return;
                            }
                            bool isPricingFlag = false;
                            // The ITEMREMARK entry is read only when the item has a remark. For
                            // items without one, the key does not have to exist in the template.
                            if (!string.IsNullOrEmpty(objs[n].Remark))
                            {
                                // Every fixed key read from the template here and below must exist
                                // in the dictionary, or the indexer throws and the batch is
                                // abandoned. Only DEFINE1-3 are checked with ContainsKey.
                                content = PrintTpl.GetInstance().ConvertDB2Ticket(dictPrePackageTemplate["ITEMREMARK"]);
                                // With the title option on, the template title and the remark are
                                // joined by a colon. For example, title "Note" and remark "frozen"
                                // give "Note:frozen".
                                if (content.IsPrintTitleName == 1)
                                {
                                    content.Content = string.Format("{0}:{1}", content.Remark, objs[n].Remark.ToString());
                                }
                                else
                                {
                                    content.Content = string.Format("{0}", objs[n].Remark.ToString());
                                }
                                // Every field added to a ticket in this method has FixedMode set
                                // to 4 just before it is added to printMsg.Content.
                                content.FixedMode = 4;
                                printMsg.Content.Add(content);
                            }
                            // With the title option on, the name prints as "title:name". Otherwise
                            // only the name prints.
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictPrePackageTemplate["COMMODITYNAME"]);
                            // The format's argument indexes are swapped so the title, index 1,
                            // still comes first. Title "Name" and item name "Apple" give
                            // "Name:Apple".
                            if (content.IsPrintTitleName == 1 && !isPricingFlag)
                            {
                                content.Content = string.Format("{1}:{0}", objs[n].ItemName, content.Remark);
                            }
                            else
                            {
                                content.Content = objs[n].ItemName;
                            }
                            content.FixedMode = 4;
                            // The name is added without checking IsPrint. So are the remark,
                            // weight, product date, price, total, member price, barcode, expiry,
                            // shop name, barcode text, origin and vendor. Every other field is
                            // added only when its template entry has IsPrint equal to 1.
                            printMsg.Content.Add(content);
                            // The WEIGHT entry holds either a weight or a count, chosen by
                            // FlagType below. OrgPrice1 carries the number in both cases.
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictPrePackageTemplate["WEIGHT"]);
                            // Weighed items (PP00007) print a weight. Every other type prints a
                            // quantity with its unit.
                            if (objs[n].FlagType == MeasureFlagType.PP00007)
                            {
                                if (SysConfig.GetInstance().SysINIData.PrintPrepackagingJin == "1")
                                {
                                    // OrgPrice1 is doubled to show jin. For example, 1.25 becomes
                                    // 2.5. If the K option is also on, the value is then
                                    // multiplied by 1000, so 2.5 becomes 2500.
                                    decimal weight = (objs[n].OrgPrice1 * 2);//斤
                                    if (SysConfig.GetInstance().SysINIData.PrintPrepackagingK == "1")
                                    {
                                        weight = weight * 1000;
                                    }
                                    if (content.IsPrintTitleName == 1)
                                    {
                                        // Title form is "title(斤)", then a line break, then the
                                        // value. Value precision comes from weightNumber through
                                        // DataParse.GetDecimal.
                                        content.Content = content.Remark + "(斤)" + Environment.NewLine + string.Format("{0}", tagLabelCurrencyFlag + DataParse.GetDecimal(DataParse.ToDBC(weight.ToString()), weightNumber));
                                        // The AI log line records the value part only, with the
                                        // prefix, but without the title or the "(斤)" heading,
                                        // tagged with the item code.
                                        Log.SaveLogByAi("商品条码" + objs[n].ItemCode + ",重量" + string.Format("{0}", tagLabelCurrencyFlag + DataParse.GetDecimal(DataParse.ToDBC(weight.ToString()), weightNumber)));
                                    }
                                    else
                                    {
                                        // Without the title, the value prints bare, with no
                                        // heading, unit or currency prefix, at the precision given
                                        // by weightNumber.
                                        content.Content = DataParse.GetDecimal(DataParse.ToDBC(weight.ToString()), weightNumber).ToString();
                                        Log.SaveLogByAi("商品条码" + objs[n].ItemCode + ",重量" + DataParse.GetDecimal(DataParse.ToDBC(weight.ToString()), weightNumber).ToString());
                                    }
                                }
                                else
                                {
                                    // Without the jin option, the weight prints in the item's own
                                    // unit. The K option still multiplies it by 1000, so 0.75
                                    // becomes 750.
                                    decimal weight = objs[n].OrgPrice1;
                                    if (SysConfig.GetInstance().SysINIData.PrintPrepackagingK == "1")
                                    {
                                        weight = weight * 1000;
                                    }
                                    if (content.IsPrintTitleName == 1)
                                    {
                                        // The heading shows the item's own unit. Title "重量", unit
                                        // "kg" and OrgPrice1 0.75 give "重量(kg)", a line break, and
                                        // then the prefix followed by 0.75 at weightNumber
                                        // precision.
                                        content.Content = content.Remark + "(" + objs[n].UnitName + ")" + Environment.NewLine + string.Format("{0}", tagLabelCurrencyFlag + DataParse.GetDecimal(DataParse.ToDBC(weight.ToString()), weightNumber));
                                        Log.SaveLogByAi("商品条码" + objs[n].ItemCode + ",重量" + string.Format("{0}", tagLabelCurrencyFlag + DataParse.GetDecimal(DataParse.ToDBC(weight.ToString()), weightNumber)));
                                    }
                                    else
                                    {
                                        content.Content = DataParse.GetDecimal(DataParse.ToDBC(weight.ToString()), weightNumber).ToString();
                                        Log.SaveLogByAi("商品条码" + objs[n].ItemCode + ",重量" + DataParse.GetDecimal(DataParse.ToDBC(weight.ToString()), weightNumber).ToString());
                                    }
                                }
                            }
                            else
                            {
                                // Counted items always print with the "数量(unit)" heading, whatever
                                // the title setting of the template entry.
                                content.Content = "数量(" + objs[n].UnitName + ")" + Environment.NewLine + string.Format("{0}", tagLabelCurrencyFlag + DataParse.GetDecimal(DataParse.ToDBC(objs[n].OrgPrice1.ToString()), weightNumber));
                                Log.SaveLogByAi("商品条码" + objs[n].ItemCode + ",数量" + string.Format("{0}", tagLabelCurrencyFlag + DataParse.GetDecimal(DataParse.ToDBC(objs[n].OrgPrice1.ToString()), weightNumber)));
                            }
                            // Raw-command mode overwrites the text just built with the same value
                            // on a single line, because the heading and value are joined with no
                            // line break.
                            if (selectDrugInstructionsFlag == 1)//如果是有料药品预包装选择了说明书
                            {
                                // These branches repeat the page-mode choices above with the line
                                // break removed, so a change to the weight or count text in one
                                // path normally has to be made in the other as well.
                                if (objs[n].FlagType == MeasureFlagType.PP00007)
                                {
                                    if (SysConfig.GetInstance().SysINIData.PrintPrepackagingJin == "1")
                                    {
                                        decimal weight = (objs[n].OrgPrice1 * 2);//斤
                                        if (SysConfig.GetInstance().SysINIData.PrintPrepackagingK == "1")
                                        {
                                            weight = weight * 1000;
                                        }
                                        if (content.IsPrintTitleName == 1)
                                        {
                                            // Title "重量" with the jin option on and OrgPrice1 1.25
                                            // gives "重量(斤)" followed directly by the prefix and
                                            // 2.5, all on one line.
                                            content.Content = content.Remark + "(斤)" + string.Format("{0}", tagLabelCurrencyFlag + DataParse.GetDecimal(DataParse.ToDBC(weight.ToString()), weightNumber));
                                        }
                                        else
                                        {
                                            content.Content = DataParse.GetDecimal(DataParse.ToDBC(weight.ToString()), weightNumber).ToString();
                                        }
                                    }
                                    else
                                    {
                                        decimal weight = objs[n].OrgPrice1;
                                        if (SysConfig.GetInstance().SysINIData.PrintPrepackagingK == "1")
                                        {
                                            weight = weight * 1000;
                                        }
                                        if (content.IsPrintTitleName == 1)
                                        {
                                            // Same one-line form with the item's unit.
                                            // "重量(kg)0.75" is printed when the prefix is empty and
                                            // OrgPrice1 is 0.75.
                                            content.Content = content.Remark + "(" + objs[n].UnitName + ")" + string.Format("{0}", tagLabelCurrencyFlag + DataParse.GetDecimal(DataParse.ToDBC(weight.ToString()), weightNumber));
                                        }
                                        else
                                        {
                                            content.Content = DataParse.GetDecimal(DataParse.ToDBC(weight.ToString()), weightNumber).ToString();
                                        }
                                    }
                                }
                                else
                                {
                                    // Counted items in raw-command mode print heading and value
                                    // together. A count of 3, unit "个" and an empty prefix give
                                    // "数量(个)3", regardless of the template's title setting.
                                    content.Content = "数量(" + objs[n].UnitName + ")" + string.Format("{0}", tagLabelCurrencyFlag + DataParse.GetDecimal(DataParse.ToDBC(objs[n].OrgPrice1.ToString()), weightNumber));
                                }
                            }

                            // Barcode weight field: OrgPrice1 is scaled by the configured weight
                            // multiplier and rounded to a whole number. With a multiplier of 1000,
                            // 1.234 becomes 1234. It is then passed to GetLengthString with length
                            // 5 to fill the 5-digit field.
                            decimal elecWeight = Math.Round(objs[n].OrgPrice1 * Convert.ToDecimal(SysConfig.LinkElecZLPlace), 0);
                            // pw is built from the scaled weight before the counted-item check, so
                            // a value always exists for the barcode rules. The check below
                            // replaces it for counted items when decimal piece counts are off.
                            var pw = GetLengthString(elecWeight.ToString(), 5);
                            // jsf is true only when LinkUsePcsDecimal is exactly "1". Any other
                            // value, including empty, is treated as off.
                            var jsf = SysConfig.GetInstance().G_hardwareConfig.LinkUsePcsDecimal == "1";

                            // Counted items, when decimal piece counts are off, put the plain
                            // count into the field instead. For example, 3 pieces becomes 3, not
                            // 3000.
                            if(objs[n].FlagType == MeasureFlagType.PP00008 && !jsf)
                            {
                                // Math.Round on a decimal with no mode rounds halves to even, so
                                // 2.5 pieces becomes 2 and 3.5 becomes 4. The scaled weight above
                                // is rounded the same way.
                                elecWeight =Math.Round(objs[n].OrgPrice1, 0);
                                pw = GetLengthString(elecWeight.ToString(), 5);
                            }
                            content.FixedMode = 4;
                            if (oldHeight != decimal.Zero)
                            {
                                content.Y += oldHeight;
                            }
                            printMsg.Content.Add(content);
                            // The product date is read from the template and added on every label.
                            // With the title option on, only the date goes on the line under the
                            // title.
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictPrePackageTemplate["PRODUCTDATE"]);
                            if (content.IsPrintTitleName == 1)
                            {
                                // With a title, only the date goes under it. Without a title, the
                                // date and time print.
                                content.Content = content.Remark + Environment.NewLine + Utils.CurrentDateToString;
                            }
                            else
                            {
                                // Without a title, the current date and time print together, so
                                // the field is wider than the titled form.
                                content.Content = Utils.CurrentDateTiemToString;
                            }
                            content.FixedMode = 4;
                            if (oldHeight != decimal.Zero)
                            {
                                content.Y += oldHeight;
                            }
                            printMsg.Content.Add(content);
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictPrePackageTemplate["PRICE"]);
                            if (SysConfig.GetInstance().SysINIData.PrintPrepackagingJin == "1" && objs[n].FlagType == MeasureFlagType.PP00007)
                            {
                                // With the jin option, the unit price is halved to a per-jin
                                // price. For example, 30.00 becomes 15.00. This applies to
                                // weighed items (PP00007) only, whose weight is doubled above.
                                decimal curRetailPrice = objs[n].RetailPrice / 2;
                                if (content.IsPrintTitleName == 1)
                                {
                                    // The per-jin price is rounded to 2 places and then formatted.
                                    // With RetailPrice 30.00 and an empty prefix, the label reads
                                    // "单价(元/斤)", a line break, then "15.00". The N format adds the
                                    // current culture's group separators, so 1234.5 prints as
                                    // 1,234.50.
                                    content.Content = content.Remark + "(元/斤)" + Environment.NewLine + string.Format("{0}", tagLabelCurrencyFlag + Math.Round(curRetailPrice, 2).ToString(printPriceFormat));
                                    Log.SaveLogByAi("商品条码" + objs[n].ItemCode + ",单价" + string.Format("{0}", tagLabelCurrencyFlag + Math.Round(curRetailPrice, 2).ToString(printPriceFormat)));

                                }
                                else
                                {
                                    content.Content = string.Format("{0}", tagLabelCurrencyFlag + Math.Round(curRetailPrice, 2).ToString(printPriceFormat));
                                    Log.SaveLogByAi("商品条码" + objs[n].ItemCode + ",单价" + tagLabelCurrencyFlag + Math.Round(curRetailPrice, 2).ToString(printPriceFormat));
                                }
                            }
                            else
                            {
                                if (content.IsPrintTitleName == 1)
                                {
                                    // For items that are not weighed with the jin option, the
                                    // heading shows the item's unit. RetailPrice 12.5 with unit
                                    // "kg" and N2 gives "(元/kg)" under the title, then 12.50.
                                    content.Content = content.Remark + "(元/" + objs[n].UnitName + ")" + Environment.NewLine + string.Format("{0}", tagLabelCurrencyFlag + Math.Round(objs[n].RetailPrice, 2).ToString(printPriceFormat));
                                    Log.SaveLogByAi("商品条码" + objs[n].ItemCode + ",单价" + string.Format("{0}", tagLabelCurrencyFlag + Math.Round(objs[n].RetailPrice, 2).ToString(printPriceFormat)));
                                }
                                else
                                {
                                    content.Content = string.Format("{0}", tagLabelCurrencyFlag + Math.Round(objs[n].RetailPrice, 2).ToString(printPriceFormat));
                                    Log.SaveLogByAi("商品条码" + objs[n].ItemCode + ",单价" + string.Format("{0}", tagLabelCurrencyFlag + Math.Round(objs[n].RetailPrice, 2).ToString(printPriceFormat)));
                                }
                            }
                            // Raw-command mode rewrites the price text on one line. In jin mode
                            // the heading shows "元/斤".
                            if (selectDrugInstructionsFlag == 1)//如果是有料药品预包装选择了说明书
                            {
                                if (SysConfig.GetInstance().SysINIData.PrintPrepackagingJin == "1" && objs[n].FlagType == MeasureFlagType.PP00007)
                                {
                                    decimal curRetailPrice = objs[n].RetailPrice / 2;
                                    if (content.IsPrintTitleName == 1)
                                    {
                                        // One-line price in jin mode. RetailPrice 30.00 with an
                                        // empty prefix gives "单价(元/斤)15.00" when the title is
                                        // "单价".
                                        content.Content = content.Remark + "(元/斤)" + string.Format("{0}", tagLabelCurrencyFlag + Math.Round(curRetailPrice, 2).ToString(printPriceFormat));

                                    }
                                    else
                                    {
                                        content.Content = string.Format("{0}", tagLabelCurrencyFlag + Math.Round(curRetailPrice, 2).ToString(printPriceFormat));
                                    }
                                }
                                else
                                {
                                    if (content.IsPrintTitleName == 1)
                                    {
                                        // One-line price in the item's unit, for example
                                        // "单价(元/kg)12.50" with an empty prefix and N2.
                                        content.Content = content.Remark + "(元/" + objs[n].UnitName + ")" + string.Format("{0}", tagLabelCurrencyFlag + Math.Round(objs[n].RetailPrice, 2).ToString(printPriceFormat));
                                    }
                                    else
                                    {
                                        content.Content = string.Format("{0}", tagLabelCurrencyFlag + Math.Round(objs[n].RetailPrice, 2).ToString(printPriceFormat));
                                    }
                                }
                            }
                            content.FixedMode = 4;
                            if (oldHeight != decimal.Zero)
                            {
                                content.Y += oldHeight;
                            }
                            printMsg.Content.Add(content);
                            string elecWeightHehText = "", elecWeightHeText = "";
                            // ElecJeBarMult returns two strings: the amount field for the barcode
                            // and the total shown on the label, both formatted with strNP. If it
                            // returns null or fewer than two entries, both stay empty. The total
                            // then prints as just the currency prefix, and the barcode carries no
                            // amount.
                            var strList = ElecJeBarMult(objs[n], strNP);
                            if (strList != null)
                            {
                                if (strList.Length >= 2)
                                {
                                    elecWeightHehText = strList[0];
                                    elecWeightHeText = strList[1];
                                }
                            }
                            // The total field is added on every label, even when ElecJeBarMult
                            // returned no amount.
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictPrePackageTemplate["TOTAL"]);

                            if (content.IsPrintTitleName == 1)
                            {
                                // The title form puts "元" after the value. Title "总价", total
                                // "12.50" and an empty prefix give "总价:12.50元". The log line
                                // leaves the title out.
                                content.Content = string.Format("{1}:{0}元", tagLabelCurrencyFlag + elecWeightHeText, content.Remark);
                                Log.SaveLogByAi("商品条码" + objs[n].ItemCode + ",总价" + string.Format("{0}元", tagLabelCurrencyFlag + elecWeightHeText));
                            }
                            else
                            {
                                content.Content = string.Format("{0}", tagLabelCurrencyFlag + elecWeightHeText);
                                Log.SaveLogByAi("商品条码" + objs[n].ItemCode + ",总价" + string.Format("{0}", tagLabelCurrencyFlag + elecWeightHeText));
                            }
                            content.FixedMode = 4;
                            if (oldHeight != decimal.Zero)
                            {
                                content.Y += oldHeight;
                            }
                            // With AI logging on, the final total text is written to the business
                            // log under the TOTAL tag, after any title has been applied.
                            if (SysConfig.GetInstance().IsAiLog)
                            {
                                Log.SaveLogByBusiness("TOTAL:" + content.Content);
                            }
                            printMsg.Content.Add(content);
                            //会员价格打印
                            string custPrice = Math.Round(DataParse.GetDecimal(objs[n].VipPrice1), 2).ToString(strNP);
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictPrePackageTemplate["CUSTPRICE"]);
                            if (content.IsPrintTitleName == 1)
                            {
                                // The title form appends "元" after the member price. Title "会员价"
                                // and 12.30 give "会员价:12.30元".
                                content.Content = string.Format("{1}:{0}元", custPrice, content.Remark);
                            }
                            else
                            {
                                content.Content = string.Format("{0}", custPrice);
                            }
                            content.FixedMode = 4;
                            if (oldHeight != decimal.Zero)
                            {
                                content.Y += oldHeight;
                            }
                            printMsg.Content.Add(content);
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictPrePackageTemplate["CUSTTOTAL"]);
                            // Member total is printed only when the template enables it and the
                            // value is above zero. It is OrgPrice1 × VipPrice1 rounded to 2
                            // places, so 1.5 × 12.00 gives 18.00. A zero or negative value is
                            // logged and the field is dropped.
                            if (content.IsPrint == 1)
                            {
                                decimal total;
                                // OrgPrice1 is multiplied by VipPrice1 before rounding. For
                                // counted items OrgPrice1 is the count, so 3 pieces at 4.50 give
                                // 13.50.
                                total = DataParse.GetDecimal(objs[n].OrgPrice1 * objs[n].VipPrice1, 2);
                                if (total <= 0)
                                {
                                    Log.SaveLogByBusiness("预包装:会员总价小等于0,故不打印,商品条码:" + objs[n].ItemCode);
                                }
                                else
                                {
                                    if (content.IsPrintTitleName == 1)
                                    {
                                        // The total is appended with the decimal's own ToString.
                                        // It shows the digits GetDecimal returned, without the
                                        // N-format grouping used for the price fields.
                                        content.Content = string.Format("{1}:{0}元", tagLabelCurrencyFlag + total, content.Remark);
                                        Log.SaveLogByAi("商品条码" + objs[n].ItemCode + ",会员总价" + string.Format("{0}元", tagLabelCurrencyFlag + total));
                                    }
                                    else
                                    {
                                        content.Content = string.Format("{0}", tagLabelCurrencyFlag + total);
                                        Log.SaveLogByAi("商品条码" + objs[n].ItemCode + ",会员总价" + string.Format("{0}", tagLabelCurrencyFlag + total));
                                    }
                                    content.FixedMode = 4;
                                    if (oldHeight != decimal.Zero)
                                    {
                                        content.Y += oldHeight;
                                    }
                                    if (SysConfig.GetInstance().IsAiLog)
                                    {
                                        Log.SaveLogByBusiness("CUSTTOTAL:" + content.Content);
                                    }
                                    printMsg.Content.Add(content);
                                }
                            }
                            // The barcode string is kept so that the second QR code and the
                            // barcode text below print exactly the same value. Those fields must
                            // stay after this block.
                            string strBarCode = "";
                            // The BARCODE entry is always added. Its text depends only on
                            // ElecBarRule, the prefix, the 5-character item code, pw and the
                            // amount text from ElecJeBarMult.
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictPrePackageTemplate["BARCODE"]);
                            // The barcode layout is chosen by the rule string, compared
                            // case-insensitively. F is the prefix, W the item code, E the amount
                            // and N the weight or count. The two 13-digit rules go through
                            // getENA13Code for the check digit. The 18-character rule and any
                            // unknown rule append a literal "0" in the C position.
                            if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWEEEEEC",true) == 0)
                            {
                                // Amount rule. Prefix "20", item code "12345" and amount "01250"
                                // give the 12 characters "201234501250", which getENA13Code turns
                                // into the 13-digit code.
                                string strBarX = getENA13Code(SysConfig.ElecPrefixItem + objs[n].ItemCode + elecWeightHehText);
                                content.Content = strBarX;
                                strBarCode = content.Content;
                            }
                            else if(string.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNC", true) == 0)
                            {
								// Weight rule. Prefix "20", item code "12345" and pw "01234" give
								// "201234501234" before getENA13Code completes it to 13 digits.
								content.Content = getENA13Code(SysConfig.ElecPrefixItem + objs[n].ItemCode + pw);
								strBarCode = content.Content;
							}
                            else if(string.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNEEEEEC", true) == 0)
                            {
                                // The 18-character rule puts the weight before the amount, with no
                                // check digit computed. "20" + "12345" + "01234" + "01250" + "0"
                                // gives 2+5+5+5+1 = 18 characters.
                                content.Content = SysConfig.ElecPrefixItem + objs[n].ItemCode + pw + elecWeightHehText + "0";
                                strBarCode = content.Content;
                            }
                            else
                            {
                                // Any other rule, including an empty one, puts the amount before
                                // the weight. "20" + "12345" + "01250" + "01234" + "0" gives
                                // "2012345012500" followed by "12340".
                                content.Content = SysConfig.ElecPrefixItem + objs[n].ItemCode + elecWeightHehText + pw + "0";
                                strBarCode = content.Content;
                            }
                            
                            content.FixedMode = 4;
                            if (oldHeight != decimal.Zero)
                            {
                                content.Y += oldHeight;
                            }
                            printMsg.Content.Add(content);
                            // The expiry text is ValidityDaysName as stored on the item. With the
                            // title option on, it goes on a second line under the title.
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictPrePackageTemplate["EXPIREDDATE"]);
                            if (content.IsPrintTitleName == 1)
                            {
                                content.Content = content.Remark + Environment.NewLine + objs[n].ValidityDaysName.ToString();
                            }
                            else
                            {
                                content.Content = objs[n].ValidityDaysName.ToString();
                            }
                            content.FixedMode = 4;
                            if (oldHeight != decimal.Zero)
                            {
                                content.Y += oldHeight;
                            }
                            // With AI logging on, the expiry text written to the log includes the
                            // title and line break when the title option is on.
                            if (SysConfig.GetInstance().IsAiLog)
                            {
                                Log.SaveLogByBusiness("EXPIREDDATE:" + content.Content);
                            }
                            printMsg.Content.Add(content);
                            // SHOPNAME is read twice: here for the store name on each label, and
                            // after the loop for the page width and height. The key must exist for
                            // both.
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictPrePackageTemplate["SHOPNAME"]);
                            if (content.IsPrintTitleName == 1)
                            {
                                // The store name comes from the shared store info, so it is the
                                // same on every label in the batch.
                                content.Content = content.Remark + ":" + SysConfig.GetInstance().G_StoreInfo.StoreName;
                            }
                            else
                            {
                                content.Content = SysConfig.GetInstance().G_StoreInfo.StoreName;
                            }
                            content.FixedMode = 4;
                            if (oldHeight != decimal.Zero)
                            {
                                content.Y += oldHeight;
                            }
                            printMsg.Content.Add(content);
                            // This QR code prints whatever fixed content is stored in the
                            // template, not item data.
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictPrePackageTemplate["QRCODE"]);
                            if (content.IsPrint == 1)
                            {
                                content.Content = content.SrcContent;
                                content.FixedMode = 4;
                                printMsg.Content.Add(content);
                            }
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictPrePackageTemplate["QRCODEOTHER"]);
                            if (content.IsPrint == 1)
                            {
                                content.Content = strBarCode;
                                content.FixedMode = 4;
                                printMsg.Content.Add(content);
                            }
                            // The barcode text is always added and repeats strBarCode exactly,
                            // including the check digit produced for the 13-digit rules.
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictPrePackageTemplate["BARCODETEXT"]);
                            content.Content = strBarCode;
                            content.FixedMode = 4;
                            if (oldHeight != decimal.Zero)
                            {
                                content.Y += oldHeight;
                            }
                            printMsg.Content.Add(content);
                            // The PLACEORIGIN entry is read only when the item has an origin, so
                            // items without one do not need that key in the template.
                            if (!string.IsNullOrEmpty(objs[n].PlaceOrigin))
                            {
                                content = PrintTpl.GetInstance().ConvertDB2Ticket(dictPrePackageTemplate["PLACEORIGIN"]);
                                if (content.IsPrintTitleName == 1)
                                {
                                    content.Content = content.Remark + ":" + objs[n].PlaceOrigin.ToString();
                                }
                                else
                                {
                                    content.Content = objs[n].PlaceOrigin.ToString();
                                }
                                content.FixedMode = 4;
                                if (oldHeight != decimal.Zero)
                                {
                                    content.Y += oldHeight;
                                }
                                printMsg.Content.Add(content);
                            }
                            // Vendor is looked up only when the item has one and the logged-in
                            // staff may see vendors. An unknown id leaves the field out.
                            if (!string.IsNullOrEmpty(objs[n].VendorId) && !SysConfig.GetInstance().G_LoginStaff.NotShowVender)
                            {
                                // The vendor is looked up once for every item that has a vendor
                                // id, inside the loop. A large batch therefore makes one lookup
                                // per such item.
                                VendorMaster vendor = VendorBLL.getInstance().GetModel(objs[n].VendorId);
                                if (vendor != null)
                                {
                                    content = PrintTpl.GetInstance().ConvertDB2Ticket(dictPrePackageTemplate["VENDORNAME"]);
                                    if (content.IsPrintTitleName == 1)
                                    {
                                        // With the title option on, the vendor name follows the
                                        // title and a colon, for example "Supplier:vendor name".
                                        content.Content = content.Remark + ":" + vendor.VendorName.ToString();
                                    }
                                    else
                                    {
                                        content.Content = vendor.VendorName.ToString();
                                    }
                                    content.FixedMode = 4;
                                    if (oldHeight != decimal.Zero)
                                    {
                                        content.Y += oldHeight;
                                    }
                                    printMsg.Content.Add(content);
                                }
                            }
                            // Print time is read from the clock as each label is built, so labels
                            // late in a large batch can show a later time than the first.
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictPrePackageTemplate["PRINTTIME"]);
                            if (content.IsPrint == 1)
                            {
                                if (content.IsPrintTitleName == 1 && !isPricingFlag)
                                {
                                    content.Content = string.Format("{0}:{1}", content.Remark, DrasaRia.Common.Utils.CurrentDateTimeToString);
                                }
                                else
                                {
                                    content.Content = DrasaRia.Common.Utils.CurrentDateTimeToString;
                                }
                                content.FixedMode = 4;
                                printMsg.Content.Add(content);
                            }
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictPrePackageTemplate["PRODUCTTIME"]);
                            if (content.IsPrint == 1)
                            {
                                // Product time always prints with the title and a colon, even when
                                // the title option is off. ToShortTimeString follows the current
                                // culture, for example "14:05".
                                content.Content = content.Remark + ":" + DateTime.Now.ToShortTimeString().ToString();
                                content.FixedMode = 4;
                                printMsg.Content.Add(content);
                            }
                            // User-defined fields 1-4: with the title option on, the title still
                            // prints alone when the item value is empty. Without the title option,
                            // an empty value drops the field.
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictPrePackageTemplate["USERDEFINED1"]);
                            if (content.IsPrint == 1)
                            {
                                // With the title option on, the title prints with the value after
                                // a colon, or prints alone when the value is empty. When both are
                                // empty, nothing is added.
                                if (content.IsPrintTitleName == 1)
                                {
                                    if (!string.IsNullOrEmpty(objs[n].userDefined1))
                                    {
                                        // Title "Batch" and userDefined1 "A12" give "Batch:A12".
                                        content.Content = string.Format("{0}:{1}", content.Remark, objs[n].userDefined1);
                                        content.FixedMode = 4;
                                        printMsg.Content.Add(content);
                                    }
                                    else if (!string.IsNullOrEmpty(content.Remark))
                                    {
                                        // Title "Batch" and an empty userDefined1 print "Batch" on
                                        // its own, leaving a space to write on by hand.
                                        content.Content = string.Format("{0}", content.Remark);
                                        content.FixedMode = 4;
                                        printMsg.Content.Add(content);

                                    }
                                }
                                else
                                {
                                    // Without the title option, only a non-empty userDefined1
                                    // prints, as the bare value.
                                    if (!string.IsNullOrEmpty(objs[n].userDefined1))
                                    {
                                        content.Content = objs[n].userDefined1;
                                        content.FixedMode = 4;
                                        printMsg.Content.Add(content);
                                    }
                                }

                            }
                            // Same rules as USERDEFINED1, applied to userDefined2.
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictPrePackageTemplate["USERDEFINED2"]);
                            if (content.IsPrint == 1)
                            {
                                if (content.IsPrintTitleName == 1)
                                {
                                    if (!string.IsNullOrEmpty(objs[n].userDefined2))
                                    {
                                        content.Content = string.Format("{0}:{1}", content.Remark, objs[n].userDefined2);
                                        content.FixedMode = 4;
                                        printMsg.Content.Add(content);
                                    }
                                    else if (!string.IsNullOrEmpty(content.Remark))
                                    {
                                        content.Content = string.Format("{0}", content.Remark);
                                        content.FixedMode = 4;
                                        printMsg.Content.Add(content);

                                    }
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(objs[n].userDefined2))
                                    {
                                        content.Content = objs[n].userDefined2;
                                        content.FixedMode = 4;
                                        printMsg.Content.Add(content);
                                    }
                                }


                            }
                            // Same rules as USERDEFINED1, applied to userDefined3.
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictPrePackageTemplate["USERDEFINED3"]);
                            if (content.IsPrint == 1)
                            {
                                if (content.IsPrintTitleName == 1)
                                {
                                    if (!string.IsNullOrEmpty(objs[n].userDefined3))
                                    {
                                        content.Content = string.Format("{0}:{1}", content.Remark, objs[n].userDefined3);
                                        content.FixedMode = 4;
                                        printMsg.Content.Add(content);
                                    }
                                    else if (!string.IsNullOrEmpty(content.Remark))
                                    {
                                        content.Content = string.Format("{0}", content.Remark);
                                        content.FixedMode = 4;
                                        printMsg.Content.Add(content);

                                    }
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(objs[n].userDefined3))
                                    {
                                        content.Content = objs[n].userDefined3;
                                        content.FixedMode = 4;
                                        printMsg.Content.Add(content);
                                    }
                                }


                            }
                            // Same rules as USERDEFINED1, applied to userDefined4.
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictPrePackageTemplate["USERDEFINED4"]);
                            if (content.IsPrint == 1)
                            {
                                if (content.IsPrintTitleName == 1)
                                {
                                    if (!string.IsNullOrEmpty(objs[n].userDefined4))
                                    {
                                        content.Content = string.Format("{0}:{1}", content.Remark, objs[n].userDefined4);
                                        content.FixedMode = 4;
                                        printMsg.Content.Add(content);
                                    }
                                    else if (!string.IsNullOrEmpty(content.Remark))
                                    {
                                        content.Content = string.Format("{0}", content.Remark);
                                        content.FixedMode = 4;
                                        printMsg.Content.Add(content);

                                    }
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(objs[n].userDefined4))
                                    {
                                        content.Content = objs[n].userDefined4;
                                        content.FixedMode = 4;
                                        printMsg.Content.Add(content);
                                    }
                                }


                            }
                            // Unlike fields 1-4, this entry is added whenever IsPrint is 1. When
                            // neither the value nor the title applies, Content stays as
                            // ConvertDB2Ticket set it.
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictPrePackageTemplate["USERDEFINED5"]);
                            if (content.IsPrint == 1)
                            {
                                if (content.IsPrintTitleName == 1)
                                {
                                    if (!string.IsNullOrEmpty(objs[n].userDefined5))
                                    {
                                        content.Content = string.Format("{0}:{1}", content.Remark, objs[n].userDefined5);
                                    }
                                    else if (!string.IsNullOrEmpty(content.Remark))
                                    {
                                        content.Content = string.Format("{0}", content.Remark);
                                    }
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(objs[n].userDefined5))
                                    {
                                        content.Content = objs[n].userDefined5;
                                    }
                                }

                                content.FixedMode = 4;
                                printMsg.Content.Add(content);
                            }
                            // Gross weight applies to weighed items only. It is the net weight
                            // plus the absolute tare (grossWeight, 0 when null), both at
                            // weightNumber precision. For example, 0.50 + 0.02 prints 0.52,
                            // followed by "/unit" when a unit name exists.
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictPrePackageTemplate["GROSSWEIGHT"]);
                            if (content.IsPrint == 1 && objs[n].FlagType == MeasureFlagType.PP00007)
                            {
                                // Net weight is OrgPrice1 at weightNumber precision. It is not
                                // scaled by the jin or K options, so it is in the item's own unit.
                                decimal netWeight = DataParse.GetDecimal(DataParse.ToDBC(objs[n].OrgPrice1.ToString()), weightNumber);
                                // grossWeight is nullable: null counts as 0, and a negative tare
                                // is made positive by Math.Abs before it is added.
                                decimal tareWeight = DataParse.GetDecimal(DataParse.ToDBC(Math.Abs(objs[n].grossWeight.GetValueOrDefault()).ToString()), weightNumber);
                                decimal grossWeightTotal = netWeight + tareWeight;
                                if (!string.IsNullOrEmpty(grossWeightTotal.ToString()))
                                {
                                    string unit = string.IsNullOrEmpty(objs[n].UnitName) ? "" : "/" + objs[n].UnitName;
                                    // The entry is read again from the template, so the text is
                                    // set on a new object.
                                    content = PrintTpl.GetInstance().ConvertDB2Ticket(dictPrePackageTemplate["GROSSWEIGHT"]);
                                    if (content.IsPrintTitleName == 1)
                                    {
                                        // Title "毛重", net 0.50, tare 0.02 and unit "kg" give
                                        // "毛重:0.52/kg".
                                        content.Content = string.Format("{0}:{1}", content.Remark, grossWeightTotal + unit);
                                    }
                                    else
                                    {
                                        content.Content = grossWeightTotal.ToString() + unit;
                                    }
                                    content.FixedMode = 4;
                                    printMsg.Content.Add(content);
                                }
                            }
                            // The POS id is the same on every label in the batch, because it comes
                            // from SysConfig rather than from the item.
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictPrePackageTemplate["POSID"]);
                            if (content.IsPrint == 1)
                            {
                                if (content.IsPrintTitleName == 1)
                                {
                                    content.Content = string.Format("{0}:{1}", content.Remark, SysConfig.POSId);
                                }
                                else
                                {
                                    content.Content = SysConfig.POSId;
                                }
                                content.FixedMode = 4;
                                printMsg.Content.Add(content);
                            }
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictPrePackageTemplate["CUSTCODE"]);
                            // Customer fields print only when a current customer is set and the
                            // field has a value. Otherwise they are left off the label.
                            if (content.IsPrint == 1 && SysConfig.GetInstance().CurCustMaster != null && !string.IsNullOrEmpty(SysConfig.GetInstance().CurCustMaster.custCode))
                            {
                                if (content.IsPrintTitleName == 1)
                                {
                                    content.Content = string.Format("{0}:{1}", content.Remark, SysConfig.GetInstance().CurCustMaster.custCode);
                                }
                                else
                                {
                                    content.Content = SysConfig.GetInstance().CurCustMaster.custCode;
                                }
                                content.FixedMode = 4;
                                printMsg.Content.Add(content);
                            }
                            // The same rules as the customer code apply to the current customer's
                            // name.
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictPrePackageTemplate["CUSTNAME"]);
                            if (content.IsPrint == 1 && SysConfig.GetInstance().CurCustMaster != null && !string.IsNullOrEmpty(SysConfig.GetInstance().CurCustMaster.custName))
                            {
                                if (content.IsPrintTitleName == 1)
                                {
                                    content.Content = string.Format("{0}:{1}", content.Remark, SysConfig.GetInstance().CurCustMaster.custName);
                                }
                                else
                                {
                                    content.Content = SysConfig.GetInstance().CurCustMaster.custName;
                                }
                                content.FixedMode = 4;
                                printMsg.Content.Add(content);
                            }
                            // The phone field prints the current customer's custMobile value under
                            // the same rules as the code and name.
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictPrePackageTemplate["CUSTPHONE"]);
                            if (content.IsPrint == 1 && SysConfig.GetInstance().CurCustMaster != null && !string.IsNullOrEmpty(SysConfig.GetInstance().CurCustMaster.custMobile))
                            {
                                if (content.IsPrintTitleName == 1)
                                {
                                    content.Content = string.Format("{0}:{1}", content.Remark, SysConfig.GetInstance().CurCustMaster.custMobile);
                                }
                                else
                                {
                                    content.Content = SysConfig.GetInstance().CurCustMaster.custMobile;
                                }
                                content.FixedMode = 4;
                                printMsg.Content.Add(content);
                            }


                            #region 获取预包装自定义
                            string defineContent = null; ;
                            // DEFINE1-3 are optional template entries. Content that contains "#"
                            // is read as a key, with its first character dropped. It is looked up
                            // in the self-define map to get an ItemMaster property name, and that
                            // property's value is printed. Keys not in the map skip the field. Any
                            // other content prints as literal text.
                            mapType = objs[n].GetType();
                            // mapType and propertyInfos are class-level fields. Because this
                            // method is static, they are static too, so they are shared by every
                            // caller and assigned again for each item.
                            propertyInfos = mapType.GetProperties();
                            // Only DEFINE1, DEFINE2 and DEFINE3 are tried. A DEFINE4 entry in the
                            // template would be ignored here.
                            for (int i = 1; i <= 3; i++)
                            {
                                string field = "DEFINE" + i.ToString();
                                // Both checks read the raw template entry before any conversion. A
                                // DEFINE key missing from the dictionary is skipped instead of
                                // throwing, as the fixed keys above would.
                                if (dictPrePackageTemplate.ContainsKey(field) && dictPrePackageTemplate[field].IsPrint == 1)
                                {
                                    // The raw entry's Content holds either a "#key" reference or
                                    // literal text, for example "#spec" or "Keep refrigerated".
                                    string tempField = dictPrePackageTemplate[field].Content;
                                    content = PrintTpl.GetInstance().ConvertDB2Ticket(dictPrePackageTemplate[field]);
                                    if (tempField.Contains("#"))
                                    {

                                        // Substring(1) drops the first character whatever it is,
                                        // so the "#" has to come first for the key to match.
                                        // "#spec" becomes "spec".
                                        tempField = tempField.Substring(1);
                                        if (!curDictMapSelfDefine.ContainsKey(tempField))
                                        {
                                            continue;
                                        }
                                        // The map value is an ItemMaster property name. The loop
                                        // below compares it with each public property name
                                        // exactly, including case.
                                        string itemTableField = curDictMapSelfDefine[tempField];
                                        foreach (PropertyInfo pi in propertyInfos)
                                        {
                                            if (pi.Name == itemTableField)
                                            {
                                                // Convert.ToString turns a null property value into
                                                // an empty string, so an empty property prints as a
                                                // blank field rather than failing.
                                                defineContent = string.Format("{0}", Convert.ToString(pi.GetValue(objs[n], null)));

                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        defineContent = tempField;
                                    }
                                    content.Content = defineContent;
                                    content.FixedMode = 4;
                                    if (SysConfig.GetInstance().IsAiLog)
                                    {
                                        Log.SaveLogByBusiness(content.Content + ":" + content.Content);
                                    }
                                    printMsg.Content.Add(content);
                                }
                            }
                            #endregion
                            // The finished ticket is added only after all its fields are built. An
                            // exception in any field leaves this item, and the whole list,
                            // unprinted.
                            list.Add(printMsg);
                        }
                        // Gap setting is passed only to the raw-command printer.
                        int isGap = SysConfig.GetInstance().SysINIData.IsPreGap;

                        // These are the starting label sizes in millimetres: 40 wide and 30 high.
                        int width1 = 40;
                        int height = 30;
                        if (dictPrePackageTemplate != null && dictPrePackageTemplate.Count > 0)
                        {
                            // Label size comes from the SHOPNAME template entry. A zero width or
                            // height falls back to the size stored for the selected label type.
                            // Sizes are in millimetres, with 40 × 30 as the starting default.
                            width1 = DataParse.GetInt(dictPrePackageTemplate["SHOPNAME"].PageWidth);
                            height = DataParse.GetInt(dictPrePackageTemplate["SHOPNAME"].PageHeight);
                        }
                        // Each known label type has its own stored size pair. The branches differ
                        // only in which pair fills a zero width or height from the template.
                        if (SysConfig.GetInstance().SysINIData.PrintCurSelectPreLabel == "L100")
                        {
                            width1 = width1 == 0 ? DataParse.GetInt(SysConfig.GetInstance().SysINIData.PreLabelWidth) : width1;
                            height = height == 0 ? DataParse.GetInt(SysConfig.GetInstance().SysINIData.PreLabelHeight) : height;
                            if (SysConfig.GetInstance().IsAiLog)
                            {
                                Log.SaveLogByBusiness("预包装模板宽度:" + width1 + ";预包装模板高度:" + height);
                            }
                        }
                        else if (SysConfig.GetInstance().SysINIData.PrintCurSelectPreLabel == "L100_1")
                        {
                            width1 = width1 == 0 ? DataParse.GetInt(SysConfig.GetInstance().SysINIData.PreLabelWidth1) : width1;
                            height = height == 0 ? DataParse.GetInt(SysConfig.GetInstance().SysINIData.PreLabelHeight1) : height;
                            if (SysConfig.GetInstance().IsAiLog)
                            {
                                Log.SaveLogByBusiness("预包装模板宽度:" + width1 + ";预包装模板高度:" + height);
                            }
                        }
                        else if (SysConfig.GetInstance().SysINIData.PrintCurSelectPreLabel == "L100_2")
                        {
                            width1 = width1 == 0 ? DataParse.GetInt(SysConfig.GetInstance().SysINIData.PreLabelWidth2) : width1;
                            height = height == 0 ? DataParse.GetInt(SysConfig.GetInstance().SysINIData.PreLabelHeight2) : height;
                            if (SysConfig.GetInstance().IsAiLog)
                            {
                                Log.SaveLogByBusiness("预包装模板宽度:" + width1 + ";预包装模板高度:" + height);
                            }
                        }
                        else
                        {
                            // Any other label type falls back to the label config sizes. For
                            // example, a template width of 0 with PreLabelWidth 50 gives 50, while
                            // a non-zero template width is kept.
                            width1 = width1 != 0 ? width1 : DataParse.GetInt(SysConfig.GetInstance().G_LabelConfig.PreLabelWidth + "");
                            height = height != 0 ? height : DataParse.GetInt(SysConfig.GetInstance().G_LabelConfig.PreLabelHeight + "");
                            if (SysConfig.GetInstance().IsAiLog)
                            {
                                Log.SaveLogByBusiness("预包装模板宽度:" + width1 + ";预包装模板高度:" + height);
                            }
                        }
                        // The sizes are still in millimetres. Page mode converts them below, and
                        // raw-command mode passes them on as they are.
                        decimal width = Convert.ToDecimal(width1);
                        decimal heights = Convert.ToDecimal(height);
                        if (SysConfig.GetInstance().IsAiLog)
                        {
                            Log.SaveLogByBusiness("(十进制数)预包装模板宽度:" + width1 + ";预包装模板高度:" + height);
                        }
                        // Copy count is taken from the first item only, and the whole batch is
                        // printed that many times. An empty value means one copy.
                        int printCount = string.IsNullOrEmpty(objs[0].printNum) ? 1 : DataParse.GetInt(objs[0].printNum);

                        // Page mode draws through the PrintDocument. The raw-command branch below
                        // sends commands by printer name.
                        if (selectDrugInstructionsFlag == 0)
                        {
                            // These values are replaced straight away by the conversion below.
                            // They match what 40 × 30 mm converts to.
                            int pointwidth = 157;
                            int pointheight = 118;
                            // Millimetres become tenths of a millimetre, then hundredths of an
                            // inch for page layout. 40 mm gives about 157 and 30 mm about 118,
                            // which matches the starting values above.
                            pointwidth = PrinterUnitConvert.Convert((int)width * 10, PrinterUnit.TenthsOfAMillimeter, PrinterUnit.Display);
                            pointheight = PrinterUnitConvert.Convert((int)heights * 10, PrinterUnit.TenthsOfAMillimeter, PrinterUnit.Display);
                            // In compatible mode the driver's own paper size is kept. Otherwise a
                            // custom page is set, with RawKind 299 and 10 extra units of width.
                            if (!SysConfig.GetInstance().G_LabelConfig.PrepackLabelCompatibleMode)
                            {
                                // The custom page is 10 units wider than the label. A 40 mm label
                                // gives a 157 + 10 = 167 wide page, in hundredths of an inch.
                                PaperSize psize = new PaperSize("DrasariaPage", pointwidth + 10, pointheight);
                                psize.RawKind = 299;
                                pd.DefaultPageSettings.PaperSize = psize;
                            }
                            // Zero margins are set again after the paper size is replaced, so the
                            // new page keeps no margin.
                            pd.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                            // Ticket JSON is written before printing so that the exact layout sent
                            // can be checked in the business log.
                            if (SysConfig.GetInstance().IsAiLog)
                            {
                                JsonFile<List<Ticket>> jsonFile1 = new JsonFile<List<Ticket>>();
                                string js1 = jsonFile1.GetJsonString(list);
                                Log.SaveLogByBusiness("打印数据:" + js1);
                            }
                            for (int j = 0; j < printCount; j++)
                            {
                                // Page mode passes sizes in hundredths of an inch and always uses
                                // CODE128, while raw-command mode passes millimetres and the
                                // configured PreBarcodeType. Each pass of this loop sends the
                                // whole list once.
                                result = Printer.GetInstance().DoPrintByPosition(pd, list, SysConfig.GetInstance().G_LabelConfig.TagLabelFontType, pointwidth, pointheight, BARCODETYPE.CODE128, SysConfig.GetInstance().G_LabelConfig.ShowPreBarcodeLabel, 1, 0, false, (int)SysConfig.GetInstance().G_LabelConfig.PreLabelWidth, (int)heights, SysConfig.GetInstance().G_LabelConfig.CurSelectLabelTemplate);
                            }
                            // A non-empty result is a printer error message. It is shown to the
                            // user and the status check is skipped.
                            if (!string.IsNullOrEmpty(result))
                            {
                                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(result, "提示");
                                return;
                            }
                            // Even after a call without error, a false printer status means the
                            // label printer is off or has no paper, and the user is told where to
                            // enable it.
                            if (!DrasaRia.Device.Printer.Printer.GetInstance().GetPrintStatus(pd.PrinterSettings.PrinterName))
                            {
                                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("请检查---其他--参数设置--硬件设置 中的标签打印是否开启或检查打印机是否有纸张..");
                                return;
                            }
                        }
                        else
                        {
                            // heighttemp receives the return code of the raw-command print call.
                            // The codes are explained below.
                            int heighttemp = 2;
                            for (int j = 0; j < printCount; j++)
                            {
                                // Raw-command mode sends to the printer by name with sizes in
                                // millimetres. The return code is 0 on success. 1 means the
                                // printer handle could not be opened, 2 that the document could
                                // not be created, and 3 that the page could not be created.
                                // Non-zero codes are only logged, with no message to the user.
                                heighttemp = Printer.GetInstance().DoPrintByPositionCmd(strPrinterName, list, (int)(width), (int)(heights), isGap, 1, (BARCODETYPE)SysConfig.GetInstance().G_LabelConfig.PreBarcodeType, SysConfig.GetInstance().G_LabelConfig.ShowPreBarcodeLabel, 1, SysConfig.GetInstance().SysINIData.PrinterBrand);
                            }

                            // Non-zero codes are only written to the business log. Each entry
                            // names the logged-in staff code and the printer name.
                            if (heighttemp != 0)
                            {
                                if (heighttemp == 1)
                                {
                                    Log.SaveLogByBusiness(string.Format("操作人员:{0},打开打印机{1}句柄失败！", SysConfig.GetInstance().G_LoginStaff.StaffCode, strPrinterName));
                                }
                                else if (heighttemp == 2)
                                {
                                    Log.SaveLogByBusiness(string.Format("操作人员:{0},创建打印机{1}任务文档失败！", SysConfig.GetInstance().G_LoginStaff.StaffCode, strPrinterName));
                                }
                                else if (heighttemp == 3)
                                {
                                    Log.SaveLogByBusiness(string.Format("操作人员:{0},创建打印机{1}任务页面失败！", SysConfig.GetInstance().G_LoginStaff.StaffCode, strPrinterName));
                                }
                            }
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        // The exception is formatted with its full ToString text, including the
                        // stack trace, and logged with the staff code. A bare throw keeps the
                        // original stack for the outer handler.
                        Log.SaveLogByError(string.Format("操作人员：{0},预包装打印，错误：{1}", SysConfig.GetInstance().G_LoginStaff.StaffCode, ex));
                        throw;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message reaches the user, and the details are in the error
                // log written by the inner catch. An exception raised before the inner try, such
                // as while creating the PrintDocument, is shown here without that log entry.
                DrasaRiaMessageBox.ShowMsg("预包装打印失败：" + ex.Message);
            }
        }
    }
}
