/*
 * Builds prepackaged-goods labels for a list of items and sends them to a label printer as one
 * batch. doWeightPrintCmd picks the label printer, which is PreLabel, or TagPrinter when PreLabel
 * is empty or set to 无, and checks it through a PrintDocument. It then reads the prepackaged
 * template dictionary from PTemplateManager and, for each item, turns template entries looked up
 * by key into ticket contents holding the item's name, weight or count, prices, totals, barcode
 * and optional fields. Barcode parts come from ElecJeBarMult and GetLengthString, and
 * SysConfig.ElecBarRule picks their layout. The class fields curDictMapSelfDefine, mapType and
 * propertyInfos are written here and read later in the same call. Page size, gap and copy count
 * are worked out after all tickets are built, and Printer.DoPrintByPositionCmd receives the whole
 * list once per copy.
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
using System.Data;
using System.Drawing.Printing;
using System.Linq;

namespace DrasaRia.SysManageUI
{
    public partial class CommonPrintItem
    {
        /// <summary>
        /// Builds one label per item and sends the whole batch to the label printer. An empty or
        /// null list returns before any printer is touched. weightNumber is passed to every
        /// DataParse.GetDecimal call that formats weight or quantity.
        /// </summary>
        public static void doWeightPrintCmd(List<ItemMaster> objs, OperationType operationType, params int[] weightNumber)
        {
            // Every exception below ends in the catch at the bottom, including those rethrown by
            // the inner catch, so a failure shows 预包装打印失败 with the message instead of reaching the
            // caller.
            try
            {
                // A null or empty list returns silently, with no message, no log and no printer
                // access.
                if (objs == null) return;
                if (objs.Count == 0) return;

                // This PrintDocument is never printed from. It only resolves and checks the
                // printer name, and the using block disposes it on every return path, including
                // the early returns inside.
                using (PrintDocument myPrintDocument = new PrintDocument())
                {
                    // This inner try logs any failure with the staff code and the full exception
                    // text, then rethrows so that the outer catch can tell the user.
                    try
                    {
                        decimal printLineSpace = 0;

                        //打印预包装	
                        string strPrintName = (String.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.PreLabel) ||
                            SysConfig.GetInstance().SysINIData.PreLabel == "无") ? SysConfig.GetInstance().SysINIData.TagPrinter : SysConfig.GetInstance().SysINIData.PreLabel;
                        Dictionary<string, PrintTemplateMaster> myDictMaster = null;

                        // Every label field below is read from this one template dictionary, keyed
                        // by names such as COMMODITYNAME, BARCODE and SHOPNAME.
                        myDictMaster = PTemplateManager.GetInstance().dictPrePackageTemplate;

                        // A missing template set ends the run silently, before the printer is
                        // checked.
                        if (myDictMaster == null) return;

                        // curDictMapSelfDefine is a class field, not a local. The DEFINE loop near
                        // the end of each item reads it to turn "#" keys into property names, so
                        // it must be assigned before the item loop starts.
                        curDictMapSelfDefine = SysConfig.GetInstance().G_LabelConfig.DictTagMapSeflDefine;

                        // Zero margins are set on a document that is never printed here. Label
                        // output goes through DoPrintByPositionCmd further down, which does not
                        // receive this document.
                        myPrintDocument.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);

                        // If both printer settings are empty, the system default printer is used.
                        // An invalid name stops the run with a prompt before any label is built.
                        myPrintDocument.PrinterSettings.PrinterName = string.IsNullOrEmpty(strPrintName) ? myPrintDocument.DefaultPageSettings.PrinterSettings.PrinterName : strPrintName;
                        // IsValid is checked against the resolved name, which is the system
                        // default when strPrintName is empty. strPrintName itself, possibly empty,
                        // is what DoPrintByPositionCmd later receives.
                        if (!myPrintDocument.PrinterSettings.IsValid)
                        {
                            DrasaRiaMessageBox.ShowMsg("请先设置标签打印机！");
                            return;
                        }

                        // Tickets are collected for the whole batch and sent only after every item
                        // has been built, so a stop partway through prints nothing.
                        List<Ticket> tickets = new List<Ticket>();
                        TicketContent content;
                        Ticket ticket;
                        string printPrice = SysConfig.GetInstance().SysINIData.PrintPrice;
                        // PrintPrice sets the number of decimals in the unit price. For example,
                        // "3" formats 1.5 as "1.500". When it is empty, 2 decimals are used.
                        string StrPrice = String.Format("N{0}", String.IsNullOrEmpty(printPrice) ? "2" : printPrice);
                        // strJE is not used for the unit price. It is handed to ElecJeBarMult as
                        // the display format of the total, and ElecJeBarMult applies it only when
                        // its multiplier mode is off.
                        string strJE = "";
                        // LinkElecJEPlace sets how many decimals the amount has in the barcode: 10
                        // gives 1, 100 gives 2, 1000 gives 3. Any other value falls back to 2.
                        if (SysConfig.LinkElecJEPlace == 10)
                            strJE = "N1";
                        else if (SysConfig.LinkElecJEPlace == 100)
                            strJE = "N2";
                        else if (SysConfig.LinkElecJEPlace == 1000)
                            strJE = "N3";
                        else
                            strJE = "N2";
                        // sflag goes in front of most weight, quantity, price and total values.
                        // When TagLabelCurrencyFlag is null or empty, it adds nothing.
                        string sflag = String.IsNullOrEmpty(SysConfig.GetInstance().G_LabelConfig.TagLabelCurrencyFlag) ? "" : SysConfig.GetInstance().G_LabelConfig.TagLabelCurrencyFlag;
                        // Each pass builds one Ticket from objs[m] and appends it to tickets at
                        // the end of the pass, so tickets keeps the order of objs.
                        for (int m = 0; m < objs.Count; m++)
                        {
                            // ItemCode must be non-null because its Length is read next. A null
                            // throws into the inner catch, which ends the batch with the outer
                            // failure message.
                            ticket = new Ticket();
                            // The 5-character length is required because ItemCode fills the WWWWW
                            // part of the barcode. One bad item aborts the whole batch before
                            // anything prints, and labels already built are dropped.
                            if (objs[m].ItemCode.Length != 5)
                            {
                                DrasaRiaMessageBox.ShowMsg("条码:" + objs[m].ItemCode + ",标签打印条码必须是5位,请检查条码位数是否正确!");
                                return;
                            }

                            bool bRemark = false;
                            // The remark line, and with it the ITEMREMARK template key, is used
                            // only when the item has a non-empty Remark.
                            if (!string.IsNullOrEmpty(objs[m].Remark))
                            {
                                // Each template key read with the indexer must exist in the
                                // prepackaged template dictionary, or a KeyNotFoundException
                                // aborts the batch. Only the DEFINE keys are checked with
                                // ContainsKey first.
                                content = PrintTpl.GetInstance().ConvertDB2Ticket(myDictMaster["ITEMREMARK"]);

                                // In content, Remark is the template's own title text, not the
                                // item's remark. A setting of 1 puts that title before the value,
                                // so title 备注 with item remark 少糖 gives 备注:少糖.
                                if (content.IsPrintTitleName == 1)
                                {
                                    content.Content = string.Format("{0}:{1}", content.Remark, objs[m].Remark.ToString());
                                }
                                else
                                {
                                    content.Content = string.Format("{0}", objs[m].Remark.ToString());
                                }

                                content.FixedMode = 4;
                                ticket.Content.Add(content);
                            }
                            #region 其它可配置参数

                            // The name line is added to every label without checking the
                            // template's IsPrint. The same holds for the weight, date, price,
                            // total, barcode, expiry, shop name and barcode text lines below.
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(myDictMaster["COMMODITYNAME"]);
                            // bRemark is never set to true here, so the title prefix depends only
                            // on IsPrintTitleName.
                            if (content.IsPrintTitleName == 1 && !bRemark)
                            {
                                content.Content = string.Format("{1}:{0}", objs[m].ItemName, content.Remark);
                            }
                            else
                            {
                                content.Content = objs[m].ItemName;
                            }
                            content.FixedMode = 4;
                            ticket.Content.Add(content);

                            // The WEIGHT template serves three cases: weighed prepackaged goods in
                            // jin, weighed prepackaged goods in their own unit, and every other
                            // item type as a quantity. The title texts here are built in code and
                            // use "&" between title and value instead of the template's Remark.
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(myDictMaster["WEIGHT"]);

                            if (objs[m].FlagType == MeasureFlagType.PrePacketMea)
                            {
                                if (SysConfig.GetInstance().SysINIData.PrintPrepackagingJin == "1")
                                {
                                    // In jin mode the weight is doubled: with 0.5 kg = 1 jin, 1.25
                                    // becomes 2.5. If PrintPrepackagingK is "1", the result is
                                    // also multiplied by 1000.
                                    decimal netWeight = objs[m].OrgPrice1 * 2;
                                    if (SysConfig.GetInstance().SysINIData.PrintPrepackagingK == "1")
                                        netWeight *= 1000;

                                    if (content.IsPrintTitleName == 1)
                                    {
                                        // Each branch sends Log.SaveLogByAi the same text it puts
                                        // on the label, so the log records the printed weight
                                        // value for each item code.
                                        content.Content = "净重(斤)&" + string.Format("{0}", sflag + DataParse.GetDecimal(DataParse.ToDBC(netWeight.ToString()), weightNumber));
                                        Log.SaveLogByAi("商品条码" + objs[m].ItemCode + ",重量" + string.Format("{0}", sflag + DataParse.GetDecimal(DataParse.ToDBC(netWeight.ToString()), weightNumber)));
                                    }
                                    else
                                    {
                                        content.Content = DataParse.GetDecimal(DataParse.ToDBC(netWeight.ToString()), weightNumber).ToString();
                                        Log.SaveLogByAi("商品条码" + objs[m].ItemCode + ",重量" + DataParse.GetDecimal(DataParse.ToDBC(netWeight.ToString()), weightNumber).ToString());
                                    }
                                }
                                else
                                {
                                    // Plain mode keeps OrgPrice1 in the item's own unit. If
                                    // PrintPrepackagingK is "1", 1.25 becomes 1250, and the title
                                    // shows the item's UnitName, for example 净重(kg)&.
                                    decimal netWeight = objs[m].OrgPrice1;
                                    if (SysConfig.GetInstance().SysINIData.PrintPrepackagingK == "1")
                                        netWeight *= 1000;
                                    if (content.IsPrintTitleName == 1)
                                    {
                                        content.Content = "净重(" + objs[m].UnitName + ")&" + string.Format("{0}", sflag + DataParse.GetDecimal(DataParse.ToDBC(netWeight.ToString()), weightNumber));
                                        Log.SaveLogByAi("商品条码" + objs[m].ItemCode + ",重量" + string.Format("{0}", sflag + DataParse.GetDecimal(DataParse.ToDBC(netWeight.ToString()), weightNumber)));
                                    }
                                    else
                                    {
                                        content.Content = DataParse.GetDecimal(DataParse.ToDBC(netWeight.ToString()), weightNumber).ToString();
                                        Log.SaveLogByAi("商品条码" + objs[m].ItemCode + ",重量" + DataParse.GetDecimal(DataParse.ToDBC(netWeight.ToString()), weightNumber).ToString());
                                    }
                                }
                            }
                            else
                            {
                                // Items that are not PrePacketMea, PrePacketFix included, always
                                // get the 数量(unit)& title whatever IsPrintTitleName says.
                                // OrgPrice1 is printed as the quantity with no jin or ×1000
                                // scaling.
                                content.Content = "数量(" + objs[m].UnitName + ")&" + string.Format("{0}", sflag + DataParse.GetDecimal(DataParse.ToDBC((objs[m].OrgPrice1).ToString()), weightNumber));
                                Log.SaveLogByAi("商品条码" + objs[m].ItemCode + ",数量" + string.Format("{0}", sflag + DataParse.GetDecimal(DataParse.ToDBC((objs[m].OrgPrice1).ToString()), weightNumber)));
                            }

                            // The barcode weight field is OrgPrice1 scaled by LinkElecZLPlace,
                            // rounded to a whole number, and padded or cut to 5 characters by
                            // GetLengthString. For example, 1.234 with a factor of 1000 gives
                            // 1234, which becomes a 5-character field.
                            string Code9bar = GetLengthString(decimal.Round(objs[m].OrgPrice1 * SysConfig.LinkElecZLPlace, 0).ToString(), 5);

                            // bMail is true only when LinkUsePcsDecimal is exactly "1". Any other
                            // text, null included, leaves it false.
                            bool bMail = SysConfig.GetInstance().G_hardwareConfig.LinkUsePcsDecimal == "1" ? true : false;

                            // Fixed-count prepackaged goods put the plain rounded count in the
                            // weight field, unless LinkUsePcsDecimal is "1". In that case the
                            // scaled value from the line above is kept.
                            if (objs[m].FlagType == MeasureFlagType.PrePacketFix && !bMail)
                            {
                                // decimal.Round with 0 places rounds half to even, so a count of
                                // 2.5 gives "2" and 3.5 gives "4". The scaled weight above follows
                                // the same rule: 1.2345 × 1000 = 1234.5 gives 1234.
                                Code9bar = GetLengthString(decimal.Round((objs[m].OrgPrice1), 0).ToString(), 5);
                            }

                            content.FixedMode = 4;
                            // The statement after the if always runs. Only the Y shift is
                            // conditional, and since printLineSpace stays 0 the shift never
                            // happens.
                            if (printLineSpace != 0)
                                content.Y = content.Y + printLineSpace; ticket.Content.Add(content);

                            // The date comes from Utils.CurrentDateToString, not from any field of
                            // the item, so every label in the batch gets whatever that helper
                            // returns while the batch is built.
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(myDictMaster["PRODUCTDATE"]);

                            if (content.IsPrintTitleName == 1)
                                content.Content = "日期&" + Utils.CurrentDateToString;
                            else
                                content.Content = Utils.CurrentDateToString;

                            content.FixedMode = 4;
                            if (printLineSpace != 0)
                                content.Y = content.Y + printLineSpace; ticket.Content.Add(content);

                            content = PrintTpl.GetInstance().ConvertDB2Ticket(myDictMaster["PRICE"]);

                            // In jin mode the unit price is halved to match the doubled weight, so
                            // 20.00 per kg becomes 10.00. This branch is limited to weighed
                            // items, so fixed-count items keep their full unit price.
                            if (SysConfig.GetInstance().SysINIData.PrintPrepackagingJin == "1" && objs[m].FlagType == MeasureFlagType.PrePacketMea)
                            {
                                // Math.Round on a decimal rounds half to even here as well. A
                                // RetailPrice of 20.25 halves to 10.125 and prints as 10.12.
                                decimal jinPrice = objs[m].RetailPrice / 2;
                                if (content.IsPrintTitleName == 1)
                                {
                                    content.Content = "单价(元/斤)&" + string.Format("{0}", sflag + Math.Round(jinPrice, 2).ToString(StrPrice));
                                    Log.SaveLogByAi("商品条码" + objs[m].ItemCode + ",单价" + string.Format("{0}", sflag + Math.Round(jinPrice, 2).ToString(StrPrice)));
                                }
                                else
                                {
                                    content.Content = string.Format("{0}", sflag + Math.Round(jinPrice, 2).ToString(StrPrice));
                                    Log.SaveLogByAi("商品条码" + objs[m].ItemCode + ",单价" + string.Format("{0}", sflag + Math.Round(jinPrice, 2).ToString(StrPrice)));
                                }
                            }
                            else
                            {
                                // Outside jin mode the unit price is rounded to 2 places before
                                // StrPrice formats it, so with PrintPrice "3" a price of 12.3456
                                // prints as 12.350. N formats also add the current culture's group
                                // separator, as in 1,234.50.
                                if (content.IsPrintTitleName == 1)
                                {
                                    content.Content = "单价(元/" + objs[m].UnitName + ")&" + string.Format("{0}", sflag + Math.Round(objs[m].RetailPrice, 2).ToString(StrPrice));
                                    Log.SaveLogByAi("商品条码" + objs[m].ItemCode + ",单价" + string.Format("{0}", sflag + Math.Round(objs[m].RetailPrice, 2).ToString(StrPrice)));
                                }
                                else
                                {
                                    content.Content = string.Format("{0}", sflag + Math.Round(objs[m].RetailPrice, 2).ToString(StrPrice));
                                    Log.SaveLogByAi("商品条码" + objs[m].ItemCode + ",单价" + string.Format("{0}", sflag + Math.Round(objs[m].RetailPrice, 2).ToString(StrPrice)));
                                }
                            }

                            content.FixedMode = 4;
                            if (printLineSpace != 0)
                                content.Y = content.Y + printLineSpace; ticket.Content.Add(content);

                            string Code12bar = string.Empty;
                            string Code_2 = string.Empty;
                            // ElecJeBarMult returns the barcode amount field in [0] and the
                            // printed total in [1]. If the result is null or shorter than 2, both
                            // stay empty, so the total prints blank and the amount part of the
                            // barcode is empty.
                            string[] elecBarCode = ElecJeBarMult(objs[m], strJE);
                            if (elecBarCode != null && elecBarCode.Length >= 2)
                            {
                                Code_2 = elecBarCode[0];
                                Code12bar = elecBarCode[1];
                            }

                            // The title form puts 总价 directly before the value, with no colon, and
                            // adds a 元 suffix. The plain form has no suffix.
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(myDictMaster["TOTAL"]);

                            if (content.IsPrintTitleName == 1)
                            {
                                content.Content = "总价" + string.Format("{0}元", sflag + Code12bar);
                                Log.SaveLogByAi("商品条码" + objs[m].ItemCode + ",总价" + string.Format("{0}元", sflag + Code12bar));
                            }
                            else
                            {
                                content.Content = string.Format("{0}", sflag + Code12bar);
                                Log.SaveLogByAi("商品条码" + objs[m].ItemCode + ",总价" + string.Format("{0}", sflag + Code12bar));
                            }

                            content.FixedMode = 4;
                            if (printLineSpace != 0)
                                content.Y = content.Y + printLineSpace; ticket.Content.Add(content);

                            // CUSTTOTAL follows the template's IsPrint, so when it is off no
                            // member total is computed or logged.
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(myDictMaster["CUSTTOTAL"]);

                            if (content.IsPrint == 1)
                            {
                                // The member total is quantity times member price, with 2
                                // decimals. When it is zero or negative, for example when there is
                                // no member price, the line is left off and a business log entry
                                // is written.
                                decimal vipTotal = DataParse.GetDecimal(objs[m].OrgPrice1 * objs[m].VipPrice1, 2);

                                if (vipTotal <= 0)
                                {
                                    Log.SaveLogByBusiness("预包装:会员总价小等于0,故不打印,商品条码:" + objs[m].ItemCode);
                                }
                                else
                                {
                                    if (content.IsPrintTitleName == 1)
                                    {
                                        // The title form gives the template title, a colon and the
                                        // amount followed by 元. With title 会员价, an empty sflag and
                                        // 14.99, the line reads 会员价:14.99元.
                                        content.Content = string.Format("{1}:{0}元", sflag + vipTotal, content.Remark);
                                        Log.SaveLogByAi("商品条码" + objs[m].ItemCode + ",会员总价" + string.Format("{0}元", sflag + vipTotal));
                                    }
                                    else
                                    {
                                        content.Content = string.Format("{0}", sflag + vipTotal);
                                        Log.SaveLogByAi("商品条码" + objs[m].ItemCode + ",会员总价" + string.Format("{0}", sflag + vipTotal));
                                    }

                                    content.FixedMode = 4;

                                    if (printLineSpace != 0) content.Y = content.Y + printLineSpace;

                                    ticket.Content.Add(content);
                                }
                            }

                            #region 条码

                            // quotationbar keeps the final barcode text, so the QRCODEOTHER and
                            // BARCODETEXT lines below print exactly the same characters as the
                            // barcode.
                            string quotationbar = "";
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(myDictMaster["BARCODE"]);
                            // Rule letters map to parts of the barcode. FF is ElecPrefixItem,
                            // WWWWW is the 5-digit ItemCode, EEEEE is the amount from Code_2,
                            // NNNNN is the weight or count from Code9bar, and C is a check digit.
                            // The 13-digit rules go through getENA13Code. The 18-digit rules,
                            // including the fallback, end in a literal "0" and get no computed
                            // check digit.
                            if (String.Compare(SysConfig.ElecBarRule, "FFWWWWWEEEEEC", true) == 0)
                            {
                                // The rule is matched ignoring case, so "ffwwwwweeeeec" also
                                // selects this branch. The barcode's length depends on the length
                                // of ElecPrefixItem, since the prefix is joined on unchanged.
                                string strCode = getENA13Code(SysConfig.ElecPrefixItem + objs[m].ItemCode + Code_2);
                                content.Content = strCode;
                                quotationbar = content.Content;
                            }
                            else if (String.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNC", true) == 0)
                            {
                                content.Content = getENA13Code(SysConfig.ElecPrefixItem + objs[m].ItemCode + Code9bar);
                                quotationbar = content.Content;
                            }
                            else if (String.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNEEEEEC", true) == 0)
                            {
                                // This layout puts the weight field before the amount field, which
                                // is the reverse of the fallback below.
                                content.Content = SysConfig.ElecPrefixItem + objs[m].ItemCode + Code9bar + Code_2 + "0";
                                quotationbar = content.Content;
                            }
                            else
                            {
                                // Any unrecognised rule falls back to the amount-before-weight
                                // 18-digit layout.
                                content.Content = SysConfig.ElecPrefixItem + objs[m].ItemCode + Code_2 + Code9bar + "0";
                                quotationbar = content.Content;
                            }

                            content.FixedMode = 4;

                            if (printLineSpace != 0) content.Y = content.Y + printLineSpace;
                            ticket.Content.Add(content);

                            #endregion 条码

                            // A null ValidityDaysName throws on ToString. The inner catch logs the
                            // exception and rethrows it, and the whole batch stops.
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(myDictMaster["EXPIREDDATE"]);
                            if (content.IsPrintTitleName == 1)
                                content.Content = "保质期&" + objs[m].ValidityDaysName.ToString();
                            else
                                content.Content = objs[m].ValidityDaysName.ToString();

                            content.FixedMode = 4;

                            if (printLineSpace != 0) content.Y = content.Y + printLineSpace; ticket.Content.Add(content);

                            // The title form joins the template title and the store name with no
                            // separator, so any colon must be part of the title. The store name
                            // comes from the global store info, so every label shows the same
                            // store.
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(myDictMaster["SHOPNAME"]);
                            if (content.IsPrintTitleName == 1)
                                content.Content = (content.Remark + SysConfig.GetInstance().G_StoreInfo.StoreName);
                            else
                                content.Content = SysConfig.GetInstance().G_StoreInfo.StoreName;

                            content.FixedMode = 4;
                            if (printLineSpace != 0) content.Y = content.Y + printLineSpace; ticket.Content.Add(content);

                            #region 二维码，预包装没必要

                            // This QR code carries the template's own SrcContent. That is fixed
                            // text, the same on every label and not tied to the item.
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(myDictMaster["QRCODE"]);
                            if (content.IsPrint == 1)
                            {
                                content.Content = content.SrcContent;
                                content.FixedMode = 4;

                                ticket.Content.Add(content);
                            }

                            #endregion 二维码，预包装没必要

                            #region 二维码，叫货系统使用

                            // This second QR code encodes quotationbar, the same text as the
                            // printed barcode.
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(myDictMaster["QRCODEOTHER"]);
                            if (content.IsPrint == 1)
                            {
                                content.Content = quotationbar;
                                content.FixedMode = 4;

                                ticket.Content.Add(content);
                            }

                            #endregion 二维码，叫货系统使用

                            // The readable barcode text is always added, even when the template's
                            // IsPrint is off, and it never takes a title.
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(myDictMaster["BARCODETEXT"]);

                            content.Content = quotationbar;

                            content.FixedMode = 4;

                            if (printLineSpace != 0) content.Y = content.Y + printLineSpace;
                            ticket.Content.Add(content);

                            // The PLACEORIGIN key is read only when the item has an origin, so
                            // that template entry may be absent if no item in the batch has one.
                            if (!String.IsNullOrEmpty(objs[m].PlaceOrigin))
                            {
                                content = PrintTpl.GetInstance().ConvertDB2Ticket(myDictMaster["PLACEORIGIN"]);
                                if (content.IsPrintTitleName == 1)
                                    content.Content = content.Remark + objs[m].PlaceOrigin.ToString();
                                else
                                    content.Content = objs[m].PlaceOrigin.ToString();

                                content.FixedMode = 4;
                                if (printLineSpace != 0) content.Y = content.Y + printLineSpace; ticket.Content.Add(content);
                            }

                            // The vendor line needs a VendorId on the item and NotShowVender off
                            // for the logged-in staff. It costs one VendorBLL lookup per such
                            // item, and a vendor that is not found simply leaves the line off.
                            if (!String.IsNullOrEmpty(objs[m].VendorId) && !SysConfig.GetInstance().G_LoginStaff.NotShowVender)
                            {
                                VendorMaster vendorMas = VendorBLL.getInstance().GetModel(objs[m].VendorId);
                                if (vendorMas != null)
                                {
                                    content = PrintTpl.GetInstance().ConvertDB2Ticket(myDictMaster["VENDORNAME"]);
                                    if (content.IsPrintTitleName == 1)
                                        content.Content = content.Remark + vendorMas.VendorName.ToString();
                                    else
                                        content.Content = vendorMas.VendorName.ToString();

                                    content.FixedMode = 4;
                                    if (printLineSpace != 0) content.Y = content.Y + printLineSpace; ticket.Content.Add(content);
                                }
                            }

                            // PRINTTIME prints Utils.CurrentDateTimeToString. With the title on,
                            // it reads "title:value".
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(myDictMaster["PRINTTIME"]);
                            if (content.IsPrint == 1)
                            {
                                if (content.IsPrintTitleName == 1 && !bRemark)
                                    content.Content = string.Format("{1}:{0}", Utils.CurrentDateTimeToString, content.Remark);
                                else
                                    content.Content = Utils.CurrentDateTimeToString;
                                content.FixedMode = 4;
                                ticket.Content.Add(content);
                            }

                            // PRODUCTTIME prints the current clock time in the current culture's
                            // short time format, such as 14:05 under a 24-hour culture, and never
                            // takes a title.
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(myDictMaster["PRODUCTTIME"]);
                            if (content.IsPrint == 1)
                            {
                                content.Content = DateTime.Now.ToShortTimeString().ToString();
                                content.FixedMode = 4;
                                ticket.Content.Add(content);
                            }

                            // USERDEFINED1 has three outcomes. Title on with a value gives
                            // "title:value". Title on without a value prints the title alone if it
                            // is non-empty. Title off prints only a non-empty value. USERDEFINED2,
                            // 4 and 5 follow the same pattern with their own item fields.
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(myDictMaster["USERDEFINED1"]);
                            if (content.IsPrint == 1)
                            {
                                if (content.IsPrintTitleName == 1)
                                {
                                    if (!string.IsNullOrEmpty(objs[m].userDefined1))
                                    {
                                        content.Content = string.Format("{0}:{1}", content.Remark, objs[m].userDefined1);
                                        content.FixedMode = 4;
                                        ticket.Content.Add(content);
                                    }
                                    else
                                    {
                                        if (!string.IsNullOrEmpty(content.Remark))
                                        {
                                            content.Content = string.Format("{0}", content.Remark);
                                            content.FixedMode = 4;
                                            ticket.Content.Add(content);
                                        }
                                    }
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(objs[m].userDefined1))
                                    {
                                        content.Content = objs[m].userDefined1;
                                        content.FixedMode = 4;
                                        ticket.Content.Add(content);
                                    }
                                }
                            }

                            content = PrintTpl.GetInstance().ConvertDB2Ticket(myDictMaster["USERDEFINED2"]);
                            if (content.IsPrint == 1)
                            {
                                if (content.IsPrintTitleName == 1)
                                {
                                    if (!string.IsNullOrEmpty(objs[m].userDefined2))
                                    {
                                        content.Content = string.Format("{0}:{1}", content.Remark, objs[m].userDefined2);
                                        content.FixedMode = 4;
                                        ticket.Content.Add(content);
                                    }
                                    else
                                    {
                                        if (!string.IsNullOrEmpty(content.Remark))
                                        {
                                            content.Content = string.Format("{0}", content.Remark);
                                            content.FixedMode = 4;
                                            ticket.Content.Add(content);
                                        }
                                    }
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(objs[m].userDefined2))
                                    {
                                        content.Content = objs[m].userDefined2;
                                        content.FixedMode = 4;
                                        ticket.Content.Add(content);
                                    }
                                }
                            }

                            content = PrintTpl.GetInstance().ConvertDB2Ticket(myDictMaster["USERDEFINED3"]);
                            if (content.IsPrint == 1)
                            {
                                if (content.IsPrintTitleName == 1)
                                {
                                    if (!string.IsNullOrEmpty(objs[m].userDefined3))
                                    {
                                        content.Content = string.Format("{0}:{1}", content.Remark, objs[m].userDefined3);
                                        content.FixedMode = 4;
                                        ticket.Content.Add(content);
                                    }
                                    else
                                    {
                                        content.Content = string.Format("{0}", content.Remark);
                                        content.FixedMode = 4;
                                        ticket.Content.Add(content);
                                    }
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(objs[m].userDefined3))
                                    {
                                        content.Content = objs[m].userDefined3;
                                        content.FixedMode = 4;
                                        ticket.Content.Add(content);
                                    }
                                }
                            }

                            content = PrintTpl.GetInstance().ConvertDB2Ticket(myDictMaster["USERDEFINED4"]);
                            if (content.IsPrint == 1)
                            {
                                content = PrintTpl.GetInstance().ConvertDB2Ticket(myDictMaster["USERDEFINED4"]);
                                if (content.IsPrintTitleName == 1)
                                {
                                    if (!string.IsNullOrEmpty(objs[m].userDefined4))
                                    {
                                        content.Content = string.Format("{0}:{1}", content.Remark, objs[m].userDefined4);
                                        content.FixedMode = 4;
                                        ticket.Content.Add(content);
                                    }
                                    else
                                    {
                                        if (!string.IsNullOrEmpty(content.Remark))
                                        {
                                            content.Content = string.Format("{0}", content.Remark);
                                            content.FixedMode = 4;
                                            ticket.Content.Add(content);
                                        }
                                    }
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(objs[m].userDefined4))
                                    {
                                        content.Content = objs[m].userDefined4;
                                        content.FixedMode = 4;
                                        ticket.Content.Add(content);
                                    }
                                }
                            }

                            content = PrintTpl.GetInstance().ConvertDB2Ticket(myDictMaster["USERDEFINED5"]);
                            if (content.IsPrint == 1)
                            {
                                content = PrintTpl.GetInstance().ConvertDB2Ticket(myDictMaster["USERDEFINED5"]);
                                if (content.IsPrintTitleName == 1)
                                {
                                    if (!string.IsNullOrEmpty(objs[m].userDefined5))
                                    {
                                        content.Content = string.Format("{0}:{1}", content.Remark, objs[m].userDefined5);
                                        content.FixedMode = 4;
                                        ticket.Content.Add(content);
                                    }
                                    else
                                    {
                                        if (!string.IsNullOrEmpty(content.Remark))
                                        {
                                            content.Content = string.Format("{0}", content.Remark);
                                            content.FixedMode = 4;
                                            ticket.Content.Add(content);
                                        }
                                    }
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(objs[m].userDefined5))
                                    {
                                        content.Content = objs[m].userDefined5;
                                        content.FixedMode = 4;
                                        ticket.Content.Add(content);
                                    }
                                }
                            }
                            // The gross weight line applies only to PrePacketMea items. Other item
                            // types get no gross line even when the template asks for one.
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(myDictMaster["GROSSWEIGHT"]);
                            if (content.IsPrint == 1)
                            {
                                if (objs[m].FlagType == MeasureFlagType.PrePacketMea)
                                {
                                    // This net weight is OrgPrice1 without the jin doubling or
                                    // ×1000 scaling of the WEIGHT line, so in jin mode the gross
                                    // line stays in the item's own unit. For example, net 1.25
                                    // with a grossWeight of -0.05 adds up to 1.30.
                                    decimal netWeight = DataParse.GetDecimal(DataParse.ToDBC(objs[m].OrgPrice1.ToString()), weightNumber);
                                    // Gross weight is net weight plus the absolute value of
                                    // grossWeight, with null counted as 0. This line appears only
                                    // for weighed prepackaged goods.
                                    decimal Weigh = DataParse.GetDecimal(DataParse.ToDBC(Math.Abs(objs[m].grossWeight.GetValueOrDefault()).ToString()), weightNumber);

                                    decimal grossWeight = netWeight + Weigh;
                                    // decimal.ToString never returns an empty string, so this
                                    // check always passes.
                                    if (!string.IsNullOrEmpty(grossWeight.ToString()))
                                    {
                                        // sUnitName is "/" plus UnitName, or empty when there is
                                        // no unit, so 1.30 with unit kg prints as 1.30/kg. The
                                        // title form puts the template title and a colon in front.
                                        string sUnitName = string.IsNullOrEmpty(objs[m].UnitName) ? "" : "/" + objs[m].UnitName;
                                        content = PrintTpl.GetInstance().ConvertDB2Ticket(myDictMaster["GROSSWEIGHT"]);
                                        if (content.IsPrintTitleName == 1)
                                        {
                                            content.Content = string.Format("{0}:{1}", content.Remark, grossWeight + sUnitName);
                                        }
                                        else
                                        {
                                            content.Content = grossWeight.ToString() + sUnitName;
                                        }
                                        content.FixedMode = 4;
                                        ticket.Content.Add(content);
                                    }
                                }
                            }

                            //POSID ******
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(myDictMaster["POSID"]);
                            // POSID prints SysConfig.POSId, the same value on every label. The
                            // title form joins title and value with a colon.
                            if (content.IsPrint == 1)
                            {
                                if (content.IsPrintTitleName == 1)
                                    content.Content = String.Format("{0}:{1}", content.Remark, SysConfig.POSId);
                                else
                                    content.Content = SysConfig.POSId;
                                content.FixedMode = 4;
                                ticket.Content.Add(content);
                            }

                            //CUSTCODE ******
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(myDictMaster["CUSTCODE"]);
                            // The three customer lines read the global current customer, not the
                            // item, so every label in the batch carries the same customer. Each
                            // line is skipped when there is no current customer or its field is
                            // empty, and the title form joins title and value with a colon.
                            if (content.IsPrint == 1 && SysConfig.GetInstance().CurCustMaster != null && !String.IsNullOrEmpty(SysConfig.GetInstance().CurCustMaster.custCode))
                            {
                                if (content.IsPrintTitleName == 1)
                                    content.Content = content.Remark + ":" + SysConfig.GetInstance().CurCustMaster.custCode;
                                else
                                    content.Content = SysConfig.GetInstance().CurCustMaster.custCode;
                                content.FixedMode = 4;
                                ticket.Content.Add(content);
                            }

                            //CUSTNAME ******
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(myDictMaster["CUSTNAME"]);
                            if (content.IsPrint == 1 && SysConfig.GetInstance().CurCustMaster != null && !String.IsNullOrEmpty(SysConfig.GetInstance().CurCustMaster.custName))
                            {
                                if (content.IsPrintTitleName == 1)
                                    content.Content = content.Remark + ":" + SysConfig.GetInstance().CurCustMaster.custName;
                                else
                                    content.Content = SysConfig.GetInstance().CurCustMaster.custName;
                                content.FixedMode = 4;
                                ticket.Content.Add(content);
                            }

                            //CUSTPHONE ******
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(myDictMaster["CUSTPHONE"]);
                            if (content.IsPrint == 1 && SysConfig.GetInstance().CurCustMaster != null && !String.IsNullOrEmpty(SysConfig.GetInstance().CurCustMaster.custMobile))
                            {
                                if (content.IsPrintTitleName == 1)
                                    content.Content = content.Remark + ":" + SysConfig.GetInstance().CurCustMaster.custMobile;
                                else
                                    content.Content = SysConfig.GetInstance().CurCustMaster.custMobile;
                                content.FixedMode = 4;
                                ticket.Content.Add(content);
                            }

                            //企业自定义栏位1-3 ******
                            string strContent = null;

                            // mapType and propertyInfos are class fields that are overwritten for
                            // each item. DEFINE fields are filled by reflection using the item's
                            // runtime type.
                            mapType = objs[m].GetType();
                            propertyInfos = mapType.GetProperties();

                            // DEFINE1 to DEFINE3 are optional, and a missing key or an IsPrint
                            // other than 1 skips the field. The raw template Content is read
                            // before conversion and is either used as literal text or, when it
                            // contains "#", treated as a mapping key.
                            for (int idefine = 1; idefine <= 3; idefine++)
                            {
                                string strDefine = "DEFINE" + idefine.ToString();
                                if (myDictMaster.ContainsKey(strDefine) && myDictMaster[strDefine].IsPrint == 1)
                                {
                                    string srcContent = myDictMaster[strDefine].Content;
                                    content = PrintTpl.GetInstance().ConvertDB2Ticket(myDictMaster[strDefine]);
                                    // A template value containing "#" is a mapping key. The first
                                    // character is dropped, and the rest is looked up in the
                                    // self-define map to find a property name. Keys that are not
                                    // mapped skip this field.
                                    if (srcContent.Contains("#"))
                                    {
                                        srcContent = srcContent.Substring(1);
                                        if (!curDictMapSelfDefine.ContainsKey(srcContent))
                                        {
                                            continue;
                                        }

                                        // The mapped name is compared case-sensitively with the
                                        // names of the item's public properties. The first exact
                                        // match supplies the value.
                                        string curPropertyName = curDictMapSelfDefine[srcContent];
                                        foreach (System.Reflection.PropertyInfo pInfo_i in propertyInfos)
                                        {
                                            // If no property has the mapped name, strContent keeps
                                            // its value from the previous field or item, which can
                                            // be null.
                                            if (pInfo_i.Name == curPropertyName)
                                            {
                                                // Convert.ToString turns a null property value into
                                                // an empty string, so a matched property that is
                                                // null prints blank.
                                                strContent = String.Format("{0}", Convert.ToString(pInfo_i.GetValue(objs[m], null)));
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        strContent = srcContent;
                                    }
                                    content.Content = strContent;

                                    content.FixedMode = 4;
                                    ticket.Content.Add(content);
                                }
                            }

                            // The ticket is stored only after all its fields are added. An early
                            // return or exception before this point drops the whole batch.
                            tickets.Add(ticket);

                            #endregion 其它可配置参数
                        }
                        /////设置打印纸张大小
                        int gap = SysConfig.GetInstance().SysINIData.IsPreGap;

                        // The page size starts at 40x30. It is then taken from the SHOPNAME
                        // template, so that key must exist. A zero width or height falls back to
                        // the settings for the selected label layout.
                        int width = 40;
                        int height = 30;
                        // myDictMaster cannot be null here, and the loop has already read SHOPNAME
                        // for every item, so the key is present whenever this point is reached.
                        if (myDictMaster != null && myDictMaster.Count > 0)
                        {
                            // DataParse.GetInt converts the template's PageWidth and PageHeight. A
                            // result of 0 triggers the fallback below.
                            width = DataParse.GetInt(myDictMaster["SHOPNAME"].PageWidth);
                            height = DataParse.GetInt(myDictMaster["SHOPNAME"].PageHeight);
                        }
                        // PrintCurSelectPreLabel picks which configured size pair fills a zero
                        // width or height. For example, a template width of 0 with L100_1 selected
                        // uses PreLabelWidth1. A non-zero template size always wins, and any other
                        // selection uses the sizes in G_LabelConfig.
                        if (SysConfig.GetInstance().SysINIData.PrintCurSelectPreLabel == "L100")
                        {
                            width = width == 0 ? DataParse.GetInt(SysConfig.GetInstance().SysINIData.PreLabelWidth) : width;
                            height = height == 0 ? DataParse.GetInt(SysConfig.GetInstance().SysINIData.PreLabelHeight) : height;
                        }
                        else if (SysConfig.GetInstance().SysINIData.PrintCurSelectPreLabel == "L100_1")
                        {
                            width = width == 0 ? DataParse.GetInt(SysConfig.GetInstance().SysINIData.PreLabelWidth1) : width;
                            height = height == 0 ? DataParse.GetInt(SysConfig.GetInstance().SysINIData.PreLabelHeight1) : height;
                        }
                        else if (SysConfig.GetInstance().SysINIData.PrintCurSelectPreLabel == "L100_2")
                        {
                            width = width == 0 ? DataParse.GetInt(SysConfig.GetInstance().SysINIData.PreLabelWidth2) : width;
                            height = height == 0 ? DataParse.GetInt(SysConfig.GetInstance().SysINIData.PreLabelHeight2) : height;
                        }
                        else
                        {
                            width = width == 0 ? DataParse.GetInt(SysConfig.GetInstance().G_LabelConfig.PreLabelWidth.ToString()) : width;
                            height = height == 0 ? DataParse.GetInt(SysConfig.GetInstance().G_LabelConfig.PreLabelHeight.ToString()) : height;
                        }
                        decimal printorgWidth = Convert.ToDecimal(width);

                        decimal printorgHeight = Convert.ToDecimal(height);

                        // The copy count comes from the first item only and applies to the whole
                        // batch. With 3 items and printNum "2", the 3-label batch is printed
                        // twice, 6 labels in all. An empty printNum gives one copy.
                        int strprintNum = string.IsNullOrEmpty(objs[0].printNum) ? 1 : DataParse.GetInt(objs[0].printNum);

                        int printret = (int)LiblarySaleTicketPrint.PrintResult.NewDocumentFaile;

                        // printret keeps only the last copy's result, so a failure in an earlier
                        // copy is not reported when a later copy succeeds. If strprintNum is 0 or
                        // less, nothing prints and printret stays NewDocumentFaile, which is
                        // logged as a document failure.
                        for (int i = 0; i < strprintNum; i++)
                        {
                            // Each copy resends the whole tickets list with the same size, the
                            // IsPreGap gap, the barcode type from PreBarcodeType, and the printer
                            // brand and command settings. The loop does not stop on a failed copy.
                            printret = DrasaRia.Device.Printer.Printer.GetInstance().DoPrintByPositionCmd(strPrintName, tickets, (int)printorgWidth, (int)printorgHeight, gap, 0, (BARCODETYPE)SysConfig.GetInstance().G_LabelConfig.PreBarcodeType, SysConfig.GetInstance().G_LabelConfig.ShowPreBarcodeLabel, 1, SysConfig.GetInstance().SysINIData.PrinterBrand, SysConfig.GetInstance().SysINIData.PrintZhiLing);
                        }

                        #region 打印错误返回

                        if (printret != (int)LiblarySaleTicketPrint.PrintResult.Success)
                        {
                            // Only three failure codes get a log entry. Any other non-success
                            // result returns without logging.
                            if (printret == (int)LiblarySaleTicketPrint.PrintResult.OpenPrintFaile)
                            {
                                Log.SaveLogByBusiness(String.Format("操作人员:{0},打开打印机{1}句柄失败！", SysConfig.GetInstance().G_LoginStaff.StaffCode, strPrintName));
                            }
                            else if (printret == (int)LiblarySaleTicketPrint.PrintResult.NewDocumentFaile)
                            {
                                Log.SaveLogByBusiness(String.Format("操作人员:{0},创建打印机{1}任务文档失败！", SysConfig.GetInstance().G_LoginStaff.StaffCode, strPrintName));
                            }
                            else if (printret == (int)LiblarySaleTicketPrint.PrintResult.NewPageFaile)
                            {
                                Log.SaveLogByBusiness(String.Format("操作人员:{0},创建打印机{1}任务页面失败！", SysConfig.GetInstance().G_LoginStaff.StaffCode, strPrintName));
                            }
                            // A failed print is only logged by the operator code. The user gets no
                            // message.
                            return;
                        }

                        #endregion 打印错误返回
                    }
                    catch (Exception ex)
                    {
                        // The log keeps the full exception text with its stack trace, while the
                        // user later sees only ex.Message.
                        Log.SaveLogByError(string.Format("操作人员：{0},预包装打印，错误：{1}", SysConfig.GetInstance().G_LoginStaff.StaffCode, ex.ToString()));
                        // This rethrow reaches the outer catch, which shows the error to the user.
                        throw;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the PrintDocument constructor or its disposal reach here without
                // the inner log entry, because they fall outside the inner try.
                DrasaRiaMessageBox.ShowMsg("预包装打印失败：" + ex.Message);
            }
        }
    }
}
