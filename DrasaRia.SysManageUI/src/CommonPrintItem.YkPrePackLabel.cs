/*
 * Prints pre-packaged item labels on a label printer driven through YkPosDll commands. For each
 * item in the list, doYKPrintItemLabel takes entries from the pre-package template dictionary of
 * PTemplateManager and turns each named entry into a TicketContent with PrintTpl. It fills the
 * Content from the item, the store, the current customer and SysConfig settings, then hands it to
 * YKCommonPrintCmd.YKPrintLabelComData one field at a time. The template dictionary and the
 * custom-field map are read and the device is opened before any field is sent, and an item's copy
 * loop runs only after all of that item's fields have gone out. Formatting settings such as price
 * decimals, the scale-amount format and the currency flag are read once, before the item loop, and
 * shared by every item.
 */
namespace DrasaRia.SysManageUI
{
    using DrasaRia.Common;
    using DrasaRia.Device.Printer;
    using DrasaRia.ItemManage.BLL;
    using DrasaRia.ItemManage.Entity;
    using DrasaRia.StockManage.BLL;
    using DrasaRia.StockManage.Entity;
    using DrasaRia.SysManage.Entity;
    using DrasaRia.TData;
    using DrasaRia.TLog;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing.Printing;
    using System.Linq;
    using System.Reflection;

    public partial class CommonPrintItem
    {
        /// <summary>
        /// Sends one label per item in objs, each repeated for the configured number of copies.
        /// OrgPrice1 serves as the item's net weight or quantity and RetailPrice as its unit price.
        /// weightNumber is passed on to every DataParse.GetDecimal call that formats a weight or
        /// quantity. Exceptions raised while printing are logged and rethrown by the inner catch
        /// and then end at the empty outer catch, so the caller never receives one.
        /// </summary>
        public static void doYKPrintItemLabel(List<ItemMaster> objs, OperationType operationType, params int[] weightNumber)
        {
            try
            {
                // Both empty-input checks run before the PrintDocument is created and before the
                // device is opened, so nothing is touched for a null or empty batch.
                if (objs == null)
                {
                    return;
                }
                if (objs.Count == 0)
                {
                    return;
                }
                using (PrintDocument pd = new PrintDocument())
                try
                {
                    decimal cha = 0;
                    if (!string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.PreLabel) && SysConfig.GetInstance().SysINIData.PreLabel != "无")
                    {
                        string aa = SysConfig.GetInstance().SysINIData.PreLabel;

                    }
                    else
                    {
                        string aa = SysConfig.GetInstance().SysINIData.TagPrinter;
                    }


                    Dictionary<string, PrintTemplateMaster> DictPrePackageTemplate = null;
                    // The dictionary is keyed by field names such as COMMODITYNAME, WEIGHT and
                    // BARCODE. Every key read below through the indexer must exist, or a
                    // KeyNotFoundException ends the batch through the catch. Only the DEFINE1 to
                    // DEFINE3 keys are checked with ContainsKey first.
                    DictPrePackageTemplate = PTemplateManager.GetInstance().dictPrePackageTemplate;

                    // A null dictionary returns quietly, before the device is opened and without
                    // any message.
                    if (DictPrePackageTemplate == null)
                        return;

                    // The tag-to-property map is stored before the item loop because the
                    // custom-field section near the end resolves its # placeholders through it.
                    curDictMapSelfDefine = SysConfig.GetInstance().G_LabelConfig.DictTagMapSeflDefine;
                    // Runs once per call, before YkOpenDevice. The device is then opened once for
                    // the whole batch, not once per item.
                    YKCommonPrintCmd.CopyLabelPrintYKDllFile();

                    // Any non-zero result from YkOpenDevice counts as a failed connection: a
                    // message box is shown and the method returns before any item is sent.
                    if (YkPosDll.YkOpenDevice(13, 0) != 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("YK指令打印连接打印机失败！");
                        return;
                    }

                    TicketContent ticketContent;

                    string printPrice = SysConfig.GetInstance().SysINIData.PrintPrice;
                    // formatPrice is a standard numeric format built from the PrintPrice setting:
                    // an empty setting gives N2, and a setting of 3 gives N3. Prices are rounded
                    // to two places first. With N3, a price of 12.345 rounds to 12.34, because
                    // Math.Round sends a midpoint to the even digit, and it prints as 12.340.
                    string formatPrice = string.Format("N{0}", string.IsNullOrEmpty(printPrice) ? "2" : printPrice);
                    string scaleweight = "";
                    // LinkElecJEPlace picks the decimal count for the scale amount and for the
                    // member price: 10 gives N1, 100 gives N2, 1000 gives N3, and any other value
                    // falls back to N2.
                    int linkJE = SysConfig.LinkElecJEPlace;
                    if (linkJE == 10)
                    {
                        scaleweight = "N1";
                    }
                    else if (linkJE == 100)
                    {
                        scaleweight = "N2";
                    }
                    else if (linkJE == 1000)
                    {
                        scaleweight = "N3";
                    }
                    else
                    {
                        scaleweight = "N2";
                    }

                    // A null or empty flag becomes an empty string. Otherwise it is put directly
                    // in front of every printed price and total, with no separator.
                    string currencyFlag = string.IsNullOrEmpty(SysConfig.GetInstance().G_LabelConfig.TagLabelCurrencyFlag) ? "" : SysConfig.GetInstance().G_LabelConfig.TagLabelCurrencyFlag;
                    // Each pass sends every field of one item's label in a fixed order and then
                    // prints its copies. If an item fails part way through, the items before it
                    // have already been printed.
                    for (int k = 0; k < objs.Count; k++)
                    {
                        bool titleNamePrint = false;
                        // YkEnablePM is called at the start of every item, before that item's
                        // first field is sent.
                        YkPosDll.YkEnablePM();
                        // ItemCode goes unchanged into the barcode between ElecPrefixItem and the
                        // value digits, and only a five-character code is accepted. The first item
                        // that fails this check shows a message, and the return leaves the whole
                        // method: earlier items are already printed and later ones are never sent.
                        if (objs[k].ItemCode.Length != 5)
                        {
                            DrasaRiaMessageBox.ShowMsg($"条码:{objs[k].ItemCode},标签打印条码必须是5位,请检查条码位数是否正确!");
                            return;
                        }
                        // The remark field is sent only when the item has a remark. With
                        // IsPrintTitleName set to 1, the template's Remark text comes first as a
                        // caption, followed by a colon.
                        if (!string.IsNullOrEmpty(objs[k].Remark))
                        {
                            ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(DictPrePackageTemplate["ITEMREMARK"]);
                            if (ticketContent.IsPrintTitleName == 1)
                            {
                                ticketContent.Content = $"{ticketContent.Remark}:{objs[k].Remark.ToString()}";
                            }
                            else
                            {
                                ticketContent.Content = $"{objs[k].Remark.ToString()}";
                            }
                            ticketContent.FixedMode = 4;
                            // Every field sets FixedMode to 4 just before it is sent. Content
                            // always comes from the code here, never from the template text,
                            // except for the DEFINE fields.
                            YKCommonPrintCmd.YKPrintLabelComData(1, ticketContent);
                        }

                        // The item name is always sent, with the same caption pattern as the
                        // remark: template Remark, then a colon, then the name.
                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(DictPrePackageTemplate["COMMODITYNAME"]);
                        if (ticketContent.IsPrintTitleName == 1 && !titleNamePrint)
                        {
                            ticketContent.Content = string.Format("{1}:{0}", objs[k].ItemName, ticketContent.Remark);
                        }
                        else
                        {
                            ticketContent.Content = objs[k].ItemName;
                        }
                        ticketContent.FixedMode = 4;
                        YKCommonPrintCmd.YKPrintLabelComData(1, ticketContent);

                        //重量
                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(DictPrePackageTemplate["WEIGHT"]);
                        // Items flagged MeasureFlagType.重量标记 print a weight. All other items print
                        // a quantity with their unit name.
                        if (objs[k].FlagType == MeasureFlagType.重量标记)
                        {
                            // With PrintPrepackagingJin set to "1", OrgPrice1 is doubled to give
                            // the jin figure, and the caption is a fixed text rather than the
                            // template Remark.
                            if (SysConfig.GetInstance().SysINIData.PrintPrepackagingJin == "1")
                            {
                                decimal jin = objs[k].OrgPrice1 * 2;
                                // The K setting multiplies by 1000 after the doubling. A net
                                // weight of 0.75 gives 1.5, or 1500 when PrintPrepackagingK is
                                // also "1".
                                if (SysConfig.GetInstance().SysINIData.PrintPrepackagingK == "1")
                                {
                                    jin = jin * 1000;
                                }
                                // Both caption branches write the same formatted weight and item
                                // code to the log; only the printed text differs.
                                if (ticketContent.IsPrintTitleName == 1)
                                {
                                    ticketContent.Content = "净重 (斤):"
                                             + $"{ DataParse.GetDecimal(DataParse.ToDBC(jin.ToString()), weightNumber).ToString()}";
                                    Log.SaveLogByAi("商品条码" + objs[k].ItemCode + ",重量" + DataParse.GetDecimal(DataParse.ToDBC(jin.ToString()), weightNumber).ToString());
                                }
                                else
                                {
                                    ticketContent.Content = $"{ DataParse.GetDecimal(DataParse.ToDBC(jin.ToString()), weightNumber).ToString()}";
                                    Log.SaveLogByAi("商品条码" + objs[k].ItemCode + ",重量" + DataParse.GetDecimal(DataParse.ToDBC(jin.ToString()), weightNumber).ToString());
                                }

                            }
                            else
                            {
                                // Without the jin setting, OrgPrice1 is used as it stands, again
                                // multiplied by 1000 when PrintPrepackagingK is "1".
                                decimal weight = objs[k].OrgPrice1;
                                if (SysConfig.GetInstance().SysINIData.PrintPrepackagingK == "1")
                                {
                                    weight = weight * 1000;
                                }
                                if (ticketContent.IsPrintTitleName == 1)
                                {
                                    // When captions are on, the unit name goes in parentheses
                                    // after the template Remark only if the item has one.
                                    // Otherwise the Remark is followed directly by the colon and
                                    // the weight.
                                    if (!string.IsNullOrEmpty(objs[k].UnitName))
                                        ticketContent.Content = ticketContent.Remark + "(" + objs[k].UnitName
                                             + $"):{ DataParse.GetDecimal(DataParse.ToDBC(weight.ToString()), weightNumber).ToString()}";
                                    else
                                        ticketContent.Content = ticketContent.Remark
                                             + $":{ DataParse.GetDecimal(DataParse.ToDBC(weight.ToString()), weightNumber).ToString()}";
                                    Log.SaveLogByAi("商品条码" + objs[k].ItemCode + ",重量" + DataParse.GetDecimal(DataParse.ToDBC(weight.ToString()), weightNumber).ToString());
                                }
                                else
                                {
                                    ticketContent.Content = $"{ DataParse.GetDecimal(DataParse.ToDBC(weight.ToString()), weightNumber).ToString()}";
                                    Log.SaveLogByAi("商品条码" + objs[k].ItemCode + ",重量" + DataParse.GetDecimal(DataParse.ToDBC(weight.ToString()), weightNumber).ToString());
                                }

                            }
                        }
                        else
                        {
                            // Non-weighed items always get a fixed quantity caption with the unit
                            // name, whatever IsPrintTitleName says, and the jin and K scaling is
                            // not applied.
                            ticketContent.Content = "数量(" + objs[k].UnitName
                                         + $"):{ DataParse.GetDecimal(DataParse.ToDBC(objs[k].OrgPrice1.ToString()), weightNumber).ToString()}";
                            Log.SaveLogByAi("商品条码" + objs[k].ItemCode + ",数量" + DataParse.GetDecimal(DataParse.ToDBC(objs[k].OrgPrice1.ToString()), weightNumber).ToString());
                        }

                        // code2Value is the quantity part of the barcode: OrgPrice1 times
                        // LinkElecZLPlace, rounded to a whole number and passed to GetLengthString
                        // with 5. With OrgPrice1 at 1.234 and LinkElecZLPlace at 1000, the value
                        // is 1234.
                        string code2Value = GetLengthString(Math.Round(objs[k].OrgPrice1 * SysConfig.LinkElecZLPlace, 0).ToString(), 5);
                        bool usePcsDecimal = SysConfig.GetInstance().G_hardwareConfig.LinkUsePcsDecimal == "1" ? true : false;
                        // Items flagged MeasureFlagType.单品标记 skip the scale factor unless
                        // LinkUsePcsDecimal is "1". With a factor of 1000, a count of 3 gives 3
                        // instead of 3000.
                        if (objs[k].FlagType == MeasureFlagType.单品标记 && !usePcsDecimal)
                        {
                            code2Value = GetLengthString(Math.Round(objs[k].OrgPrice1, 0).ToString(), 5);
                        }
                        ticketContent.FixedMode = 4;
                        if (cha != 0)
                        {
                            ticketContent.Y = ticketContent.Y + cha;
                        }
                        // The weight or quantity field is sent here without any IsPrint test. The
                        // code tests IsPrint only for later fields, from CUSTTOTAL onward.
                        YKCommonPrintCmd.YKPrintLabelComData(1, ticketContent);

                        //日期
                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(DictPrePackageTemplate["PRODUCTDATE"]);
                        // The production date is the current date at print time, written with a
                        // two-digit year.
                        if (ticketContent.IsPrintTitleName == 1)
                        {
                            ticketContent.Content = "日期 " + System.DateTime.Now.ToString("yy-MM-dd");
                        }
                        else
                        {
                            ticketContent.Content = System.DateTime.Now.ToString("yy-MM-dd");
                        }
                        ticketContent.FixedMode = 4;
                        if (cha != 0)
                        {
                            ticketContent.Y = ticketContent.Y + cha;
                        }
                        YKCommonPrintCmd.YKPrintLabelComData(1, ticketContent);

                        // 单价
                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(DictPrePackageTemplate["PRICE"]);
                        // With the jin setting, a weighed item's unit price is halved to match the
                        // jin weight printed above: a retail price of 12.00 prints as 6.00.
                        if (SysConfig.GetInstance().SysINIData.PrintPrepackagingJin == "1" && objs[k].FlagType == MeasureFlagType.重量标记)
                        {
                            decimal Jinprice = objs[k].RetailPrice / 2;
                            // The price is rounded to two places before formatPrice is applied, so
                            // an N3 or wider format can only add trailing zeros.
                            if (ticketContent.IsPrintTitleName == 1)
                            {
                                ticketContent.Content = "单价 (元/斤):" + string.Format("{0}", currencyFlag + Math.Round(Jinprice, 2).ToString(formatPrice));
                                Log.SaveLogByAi("商品条码" + objs[k].ItemCode + ",单价" + string.Format("{0}", currencyFlag + Math.Round(Jinprice, 2).ToString(formatPrice)));
                            }
                            else
                            {
                                ticketContent.Content = string.Format("{0}", currencyFlag + Math.Round(Jinprice, 2).ToString(formatPrice));
                                Log.SaveLogByAi("商品条码" + objs[k].ItemCode + ",单价" + string.Format("{0}", currencyFlag + Math.Round(Jinprice, 2).ToString(formatPrice)));
                            }

                        }
                        else
                        {
                            // Other items print RetailPrice per unit. The unit name sits inside
                            // the caption, so an empty UnitName leaves only the slash before the
                            // closing parenthesis.
                            if (ticketContent.IsPrintTitleName == 1)
                            {
                                ticketContent.Content = "单价(元/" + objs[k].UnitName + "):" + string.Format("{0}", currencyFlag + Math.Round(objs[k].RetailPrice, 2).ToString(formatPrice));
                                Log.SaveLogByAi("商品条码" + objs[k].ItemCode + ",单价" + string.Format("{0}", currencyFlag + Math.Round(objs[k].RetailPrice, 2).ToString(formatPrice)));
                            }
                            else
                            {
                                ticketContent.Content = string.Format("{0}", currencyFlag + Math.Round(objs[k].RetailPrice, 2).ToString(formatPrice));
                                Log.SaveLogByAi("商品条码" + objs[k].ItemCode + ",单价" + string.Format("{0}", currencyFlag + Math.Round(objs[k].RetailPrice, 2).ToString(formatPrice)));
                            }

                        }

                        ticketContent.FixedMode = 4;
                        if (cha != 0)
                        {
                            ticketContent.Y = ticketContent.Y + cha;
                        }
                        YKCommonPrintCmd.YKPrintLabelComData(1, ticketContent);
                        string elecValueStr = string.Empty;
                        string elecMony = string.Empty;
                        // ElecJeBarMult supplies two strings for this item: the first goes into
                        // the barcode as the amount digits, and the second is printed as the
                        // total. A null or shorter result leaves both empty, so the total prints
                        // as just the currency flag and the barcode is built without amount
                        // digits.
                        string[] value = ElecJeBarMult(objs[k], scaleweight);
                        if (value != null && value.Length >= 2)
                        {
                            elecValueStr = value[0];
                            elecMony = value[1];
                        }
                        //总价
                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(DictPrePackageTemplate["TOTAL"]);
                        // The total is not computed here. It is the second ElecJeBarMult string,
                        // printed with the currency flag in front and a fixed caption and currency
                        // text when captions are on.
                        if (ticketContent.IsPrintTitleName == 1)
                        {
                            ticketContent.Content = "总价" + string.Format("{0}元", currencyFlag + elecMony);
                            Log.SaveLogByAi("商品条码" + objs[k].ItemCode + "," + "总价" + string.Format("{0}元", currencyFlag + elecMony));
                        }
                        else
                        {
                            ticketContent.Content = string.Format("{0}", currencyFlag + elecMony);
                            Log.SaveLogByAi("商品条码" + objs[k].ItemCode + "," + "总价" + string.Format("{0}", currencyFlag + elecMony));
                        }

                        ticketContent.FixedMode = 4;
                        if (cha != 0)
                        {
                            ticketContent.Y = ticketContent.Y + cha;
                        }
                        YKCommonPrintCmd.YKPrintLabelComData(1, ticketContent);

                        //会员价
                        string CustPriceStr = Math.Round(DataParse.GetDecimal(objs[k].VipPrice1), 2).ToString(scaleweight);
                        //会员价
                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(DictPrePackageTemplate["CUSTPRICE"]);
                        // The member price uses scaleweight, the scale-amount format, not
                        // formatPrice. With N3, a VipPrice1 of 5.678 rounds to 5.68 and prints as
                        // 5.680.
                        if (ticketContent.IsPrintTitleName == 1)
                        {
                            ticketContent.Content = string.Format("{1}:{0}元", currencyFlag + CustPriceStr, ticketContent.Remark);
                        }
                        else
                        {
                            ticketContent.Content = string.Format("{0}", currencyFlag + CustPriceStr);
                        }
                        ticketContent.FixedMode = 4;
                        if (cha != 0)
                        {
                            ticketContent.Y = ticketContent.Y + cha;
                        }
                        YKCommonPrintCmd.YKPrintLabelComData(1, ticketContent);

                        //会员总价
                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(DictPrePackageTemplate["CUSTTOTAL"]);
                        // The member total is sent only when the template sets IsPrint to 1 and
                        // OrgPrice1 times VipPrice1, passed through DataParse.GetDecimal with 2,
                        // is above zero. A zero or negative result is written to the business log
                        // instead, and no field is sent.
                        if (ticketContent.IsPrint == 1)
                        {
                            decimal CustTotalStr = DataParse.GetDecimal(objs[k].OrgPrice1 * objs[k].VipPrice1, 2);
                            if (CustTotalStr <= 0)
                            {
                                Log.SaveLogByBusiness("预包装:会员总价小等于0,故不打印,商品条码:" + objs[k].ItemCode);
                            }
                            else
                            {
                                if (ticketContent.IsPrintTitleName == 1)
                                {
                                    ticketContent.Content = string.Format("{1}:{0}元", currencyFlag + CustTotalStr, ticketContent.Remark);
                                    Log.SaveLogByAi("商品条码" + objs[k].ItemCode + ",会员总价" + string.Format("{0}元", currencyFlag + CustTotalStr));
                                }
                                else
                                {
                                    ticketContent.Content = string.Format("{0}", currencyFlag + CustTotalStr);
                                    Log.SaveLogByAi("商品条码" + objs[k].ItemCode + ",会员总价" + string.Format("{0}", currencyFlag + CustTotalStr));
                                }

                                ticketContent.FixedMode = 4;
                                if (cha != 0)
                                {
                                    ticketContent.Y = ticketContent.Y + cha;
                                }
                                YKCommonPrintCmd.YKPrintLabelComData(1, ticketContent);
                            }
                        }

                        // 打印条形码
                        string Barcode = "";
                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(DictPrePackageTemplate["BARCODE"]);

                        // ElecBarRule chooses the barcode layout and is compared without regard to
                        // case. The first two rules pass the prefix, the item code and one value
                        // part through getENA13Code. The two other layouts are built directly and
                        // end in a literal 0.
                        if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWEEEEEC", true) == 0)
                        {
                            string singstring = getENA13Code(SysConfig.ElecPrefixItem + objs[k].ItemCode + elecValueStr);
                            ticketContent.Content = singstring;
                            // Barcode keeps the built string so the BARCODETEXT field further down
                            // prints exactly the same text.
                            Barcode = ticketContent.Content;
                        }
                        else if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNC", true) == 0)
                        {
                            // This rule uses code2Value, the scaled quantity, in place of the
                            // amount string from ElecJeBarMult.
                            ticketContent.Content = getENA13Code(SysConfig.ElecPrefixItem + objs[k].ItemCode + code2Value);
                            Barcode = ticketContent.Content;
                        }
                        else if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNEEEEEC", true) == 0)
                        {
                            // Here code2Value comes before the amount string. The fallback below
                            // reverses that order and is used for any rule value not matched
                            // above.
                            ticketContent.Content = SysConfig.ElecPrefixItem + objs[k].ItemCode + code2Value + elecValueStr + "0";
                            Barcode = ticketContent.Content;
                        }
                        else
                        {
                            ticketContent.Content = SysConfig.ElecPrefixItem + objs[k].ItemCode + elecValueStr + code2Value + "0";
                            Barcode = ticketContent.Content;
                        }

                        ticketContent.FixedMode = 4;
                        if (cha != 0)
                        {
                            ticketContent.Y = ticketContent.Y + cha;
                        }
                        // The barcode is the only field sent with 2 as the first argument. Every
                        // text field uses 1, and the end-of-copy call uses 0.
                        YKCommonPrintCmd.YKPrintLabelComData(2, ticketContent);
                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(DictPrePackageTemplate["EXPIREDDATE"]);
                        // ValidityDaysName must hold a date string. A null value, or text that
                        // Convert.ToDateTime cannot parse, throws and ends the batch through the
                        // catch.
                        DateTime dt = Convert.ToDateTime(objs[k].ValidityDaysName.ToString());
                        if (ticketContent.IsPrintTitleName == 1)
                        {
                            ticketContent.Content = "保质期 " + dt.ToString("yy-MM-dd");
                        }
                        else
                        {
                            ticketContent.Content = dt.ToString("yy-MM-dd");
                        }
                        ticketContent.FixedMode = 4;
                        if (cha != 0)
                        {
                            ticketContent.Y = ticketContent.Y + cha;
                        }
                        YKCommonPrintCmd.YKPrintLabelComData(1, ticketContent);

                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(DictPrePackageTemplate["SHOPNAME"]);
                        if (ticketContent.IsPrintTitleName == 1)
                        {
                            // With captions on, the Remark is joined to the store name with no
                            // separator, so any colon or space has to be part of the Remark. The
                            // place of origin and vendor fields follow the same rule.
                            ticketContent.Content = ticketContent.Remark + SysConfig.GetInstance().G_StoreInfo.StoreName;
                        }
                        else
                        {
                            ticketContent.Content = SysConfig.GetInstance().G_StoreInfo.StoreName;
                        }
                        ticketContent.FixedMode = 4;
                        if (cha != 0)
                        {
                            ticketContent.Y = ticketContent.Y + cha;
                        }
                        YKCommonPrintCmd.YKPrintLabelComData(1, ticketContent);


                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(DictPrePackageTemplate["BARCODETEXT"]);
                        // BARCODETEXT prints the barcode string built above, so it always matches
                        // the rule that was chosen there.
                        ticketContent.Content = Barcode;
                        ticketContent.FixedMode = 4;
                        if (cha != 0)
                        {
                            ticketContent.Y = ticketContent.Y + cha;
                        }
                        YKCommonPrintCmd.YKPrintLabelComData(1, ticketContent);
                        //产地
                        if (!string.IsNullOrEmpty(objs[k].PlaceOrigin))
                        {
                            // Place of origin is sent only when the item has a non-empty
                            // PlaceOrigin.
                            ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(DictPrePackageTemplate["PLACEORIGIN"]);
                            if (ticketContent.IsPrintTitleName == 1)
                            {
                                ticketContent.Content = ticketContent.Remark + objs[k].PlaceOrigin.ToString();
                            }
                            else
                            {
                                ticketContent.Content = objs[k].PlaceOrigin.ToString();
                            }
                            ticketContent.FixedMode = 4;
                            if (cha != 0)
                            {
                                ticketContent.Y = ticketContent.Y + cha;
                            }
                            YKCommonPrintCmd.YKPrintLabelComData(1, ticketContent);
                        }
                        //供应商
                        if (!string.IsNullOrEmpty(objs[k].VendorId) && !SysConfig.GetInstance().G_LoginStaff.NotShowVender)
                        {
                            // The vendor is looked up only when the item has a VendorId and the
                            // logged-in staff member's NotShowVender is false. If VendorBLL
                            // returns no record, no vendor field is sent.
                            VendorMaster vendorMaster = VendorBLL.getInstance().GetModel(objs[k].VendorId);
                            if (vendorMaster != null)
                            {
                                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(DictPrePackageTemplate["VENDORNAME"]);
                                if (ticketContent.IsPrintTitleName == 1)
                                {
                                    ticketContent.Content = ticketContent.Remark + vendorMaster.VendorName.ToString();
                                }
                                else
                                {
                                    ticketContent.Content = vendorMaster.VendorName.ToString();
                                }
                                ticketContent.FixedMode = 4;
                                if (cha != 0)
                                {
                                    ticketContent.Y = ticketContent.Y + cha;
                                }
                                YKCommonPrintCmd.YKPrintLabelComData(1, ticketContent);
                            }
                        }

                        //打印打印时间
                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(DictPrePackageTemplate["PRINTTIME"]);
                        // From here on, each field is sent only when its template sets IsPrint to
                        // 1.
                        if (ticketContent.IsPrint == 1)
                        {
                            if (ticketContent.IsPrintTitleName == 1 && !titleNamePrint)
                            {
                                ticketContent.Content = string.Format("{1}:{0}", Utils.CurrentDateTimeToString, ticketContent.Remark);
                            }
                            else
                            {
                                // Utils.CurrentDateTimeToString is read separately for each item
                                // at this point in the loop.
                                ticketContent.Content = Utils.CurrentDateTimeToString;
                            }
                            ticketContent.FixedMode = 4;
                            YKCommonPrintCmd.YKPrintLabelComData(1, ticketContent);
                        }


                        //打印生产日期
                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(DictPrePackageTemplate["PRODUCTTIME"]);
                        // The production time is the current short time string, with the template
                        // Remark and a colon in front when captions are on.
                        if (ticketContent.IsPrint == 1)
                        {
                            if (ticketContent.IsPrintTitleName == 1)
                            {
                                ticketContent.Content = ticketContent.Remark + ":" + System.DateTime.Now.ToShortTimeString().ToString();
                            }
                            else
                            {
                                ticketContent.Content = System.DateTime.Now.ToShortTimeString().ToString();
                            }
                            ticketContent.FixedMode = 4;
                            YKCommonPrintCmd.YKPrintLabelComData(1, ticketContent);
                        }

                        //用户自定义1
                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(DictPrePackageTemplate["USERDEFINED1"]);
                        // With captions on, an item value prints as Remark:value, and a missing
                        // value prints the Remark alone if the Remark has text. With captions off,
                        // only a non-empty item value prints. USERDEFINED2 to USERDEFINED5 below
                        // repeat this rule with their own item properties.
                        if (ticketContent.IsPrint == 1)
                        {
                            if (ticketContent.IsPrintTitleName == 1)
                            {
                                if (!string.IsNullOrEmpty(objs[k].userDefined1))
                                {
                                    ticketContent.Content = string.Format("{0}:{1}", ticketContent.Remark, objs[k].userDefined1);
                                    ticketContent.FixedMode = 4;
                                    YKCommonPrintCmd.YKPrintLabelComData(1, ticketContent);
                                }
                                else if (!string.IsNullOrEmpty(ticketContent.Remark))
                                {
                                    ticketContent.Content = string.Format("{0}", ticketContent.Remark);
                                    ticketContent.FixedMode = 4;
                                    YKCommonPrintCmd.YKPrintLabelComData(1, ticketContent);
                                }
                            }
                            else if (!string.IsNullOrEmpty(objs[k].userDefined1))
                            {
                                ticketContent.Content = objs[k].userDefined1;
                                ticketContent.FixedMode = 4;
                                YKCommonPrintCmd.YKPrintLabelComData(1, ticketContent);
                            }
                        }
                        //用户自定义2
                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(DictPrePackageTemplate["USERDEFINED2"]);
                        if (ticketContent.IsPrint == 1)
                        {
                            if (ticketContent.IsPrintTitleName == 1)
                            {
                                if (!string.IsNullOrEmpty(objs[k].userDefined2))
                                {
                                    ticketContent.Content = string.Format("{0}:{1}", ticketContent.Remark, objs[k].userDefined2);
                                    ticketContent.FixedMode = 4;
                                    YKCommonPrintCmd.YKPrintLabelComData(1, ticketContent);
                                }
                                else if (!string.IsNullOrEmpty(ticketContent.Remark))
                                {
                                    ticketContent.Content = string.Format("{0}", ticketContent.Remark);
                                    ticketContent.FixedMode = 4;
                                    YKCommonPrintCmd.YKPrintLabelComData(1, ticketContent);
                                }
                            }
                            else if (!string.IsNullOrEmpty(objs[k].userDefined2))
                            {
                                ticketContent.Content = objs[k].userDefined2;
                                ticketContent.FixedMode = 4;
                                YKCommonPrintCmd.YKPrintLabelComData(1, ticketContent);
                            }
                        }

                        //用户自定义3
                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(DictPrePackageTemplate["USERDEFINED3"]);
                        if (ticketContent.IsPrint == 1)
                        {
                            if (ticketContent.IsPrintTitleName == 1)
                            {
                                if (!string.IsNullOrEmpty(objs[k].userDefined3))
                                {
                                    ticketContent.Content = string.Format("{0}:{1}", ticketContent.Remark, objs[k].userDefined3);
                                    ticketContent.FixedMode = 4;
                                    YKCommonPrintCmd.YKPrintLabelComData(1, ticketContent);
                                }
                                else if (!string.IsNullOrEmpty(ticketContent.Remark))
                                {
                                    ticketContent.Content = string.Format("{0}", ticketContent.Remark);
                                    ticketContent.FixedMode = 4;
                                    YKCommonPrintCmd.YKPrintLabelComData(1, ticketContent);
                                }
                            }
                            else if (!string.IsNullOrEmpty(objs[k].userDefined3))
                            {
                                ticketContent.Content = objs[k].userDefined3;
                                ticketContent.FixedMode = 4;
                                YKCommonPrintCmd.YKPrintLabelComData(1, ticketContent);
                            }
                        }

                        //用户自定义4
                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(DictPrePackageTemplate["USERDEFINED4"]);
                        if (ticketContent.IsPrint == 1)
                        {
                            if (ticketContent.IsPrintTitleName == 1)
                            {
                                if (!string.IsNullOrEmpty(objs[k].userDefined4))
                                {
                                    ticketContent.Content = string.Format("{0}:{1}", ticketContent.Remark, objs[k].userDefined4);
                                    ticketContent.FixedMode = 4;
                                    YKCommonPrintCmd.YKPrintLabelComData(1, ticketContent);
                                }
                                else if (!string.IsNullOrEmpty(ticketContent.Remark))
                                {
                                    ticketContent.Content = string.Format("{0}", ticketContent.Remark);
                                    ticketContent.FixedMode = 4;
                                    YKCommonPrintCmd.YKPrintLabelComData(1, ticketContent);
                                }
                            }
                            else if (!string.IsNullOrEmpty(objs[k].userDefined4))
                            {
                                ticketContent.Content = objs[k].userDefined4;
                                ticketContent.FixedMode = 4;
                                YKCommonPrintCmd.YKPrintLabelComData(1, ticketContent);
                            }
                        }

                        //用户自定义5
                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(DictPrePackageTemplate["USERDEFINED5"]);
                        if (ticketContent.IsPrint == 1)
                        {
                            if (ticketContent.IsPrintTitleName == 1)
                            {
                                if (!string.IsNullOrEmpty(objs[k].userDefined5))
                                {
                                    ticketContent.Content = string.Format("{0}:{1}", ticketContent.Remark, objs[k].userDefined5);
                                    ticketContent.FixedMode = 4;
                                    YKCommonPrintCmd.YKPrintLabelComData(1, ticketContent);
                                }
                                else if (!string.IsNullOrEmpty(ticketContent.Remark))
                                {
                                    ticketContent.Content = string.Format("{0}", ticketContent.Remark);
                                    ticketContent.FixedMode = 4;
                                    YKCommonPrintCmd.YKPrintLabelComData(1, ticketContent);
                                }
                            }
                            else if (!string.IsNullOrEmpty(objs[k].userDefined5))
                            {
                                ticketContent.Content = objs[k].userDefined5;
                                ticketContent.FixedMode = 4;
                                YKCommonPrintCmd.YKPrintLabelComData(1, ticketContent);
                            }
                        }

                        //毛重
                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(DictPrePackageTemplate["GROSSWEIGHT"]);
                        // Gross weight is printed only for weighed items whose template sets
                        // IsPrint. It is the net weight OrgPrice1 plus the absolute value of
                        // grossWeight, with a missing grossWeight counted as 0, each first passed
                        // through DataParse.GetDecimal. If those calls leave the numbers
                        // unchanged, 0.5 and -0.02 give 0.52, which prints as 0.52/kg when
                        // UnitName is kg. The jin and K settings are not applied here.
                        if (ticketContent.IsPrint == 1 && objs[k].FlagType == MeasureFlagType.重量标记)
                        {
                            decimal netWeight = DataParse.GetDecimal(DataParse.ToDBC(objs[k].OrgPrice1.ToString()), weightNumber);
                            decimal packagingWeight = DataParse.GetDecimal(DataParse.ToDBC(Math.Abs(objs[k].grossWeight ?? 0).ToString()), weightNumber);
                            decimal totalGrossWeight = netWeight + packagingWeight;


                            if (!string.IsNullOrEmpty(totalGrossWeight.ToString()))
                            {
                                //单位
                                string UnitStr = string.IsNullOrEmpty(objs[k].UnitName) ? "" : "/" + objs[k].UnitName;
                                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(DictPrePackageTemplate["GROSSWEIGHT"]);
                                if (ticketContent.IsPrintTitleName == 1)
                                {
                                    ticketContent.Content = string.Format("{0}:{1}", ticketContent.Remark, totalGrossWeight + UnitStr);
                                }
                                else
                                {
                                    ticketContent.Content = totalGrossWeight.ToString() + UnitStr;
                                }
                                ticketContent.FixedMode = 4;
                                YKCommonPrintCmd.YKPrintLabelComData(1, ticketContent);
                            }
                        }

                        //POSID
                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(DictPrePackageTemplate["POSID"]);
                        // POSId comes from SysConfig, so it is the same on every label in the
                        // batch.
                        if (ticketContent.IsPrint == 1)
                        {
                            if (ticketContent.IsPrintTitleName == 1)
                            {
                                ticketContent.Content = string.Format("{0}:{1}", ticketContent.Remark, SysConfig.POSId);
                            }
                            else
                            {
                                ticketContent.Content = SysConfig.POSId;
                            }
                            ticketContent.FixedMode = 4;
                            YKCommonPrintCmd.YKPrintLabelComData(1, ticketContent);
                        }

                        // 会员编码
                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(DictPrePackageTemplate["CUSTCODE"]);
                        // The three member fields read SysConfig's current customer. With no
                        // current customer, or with an empty code, name or mobile, the matching
                        // field is skipped.
                        if (ticketContent.IsPrint == 1 && SysConfig.GetInstance().CurCustMaster != null && !string.IsNullOrEmpty(SysConfig.GetInstance().CurCustMaster.custCode))
                        {
                            if (ticketContent.IsPrintTitleName == 1)
                            {
                                ticketContent.Content = string.Format("{0}:{1}", ticketContent.Remark, SysConfig.GetInstance().CurCustMaster.custCode);
                            }
                            else
                            {
                                ticketContent.Content = SysConfig.GetInstance().CurCustMaster.custCode;
                            }
                            ticketContent.FixedMode = 4;
                            YKCommonPrintCmd.YKPrintLabelComData(1, ticketContent);
                        }

                        // 会员名称
                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(DictPrePackageTemplate["CUSTNAME"]);
                        if (ticketContent.IsPrint == 1 && SysConfig.GetInstance().CurCustMaster != null && !string.IsNullOrEmpty(SysConfig.GetInstance().CurCustMaster.custName))
                        {
                            if (ticketContent.IsPrintTitleName == 1)
                            {
                                ticketContent.Content = string.Format("{0}:{1}", ticketContent.Remark, SysConfig.GetInstance().CurCustMaster.custName);
                            }
                            else
                            {
                                ticketContent.Content = SysConfig.GetInstance().CurCustMaster.custName;
                            }
                            ticketContent.FixedMode = 4;
                            YKCommonPrintCmd.YKPrintLabelComData(1, ticketContent);
                        }

                        //会员联系电话
                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(DictPrePackageTemplate["CUSTPHONE"]);
                        if (ticketContent.IsPrint == 1 && SysConfig.GetInstance().CurCustMaster != null && !string.IsNullOrEmpty(SysConfig.GetInstance().CurCustMaster.custMobile))
                        {
                            if (ticketContent.IsPrintTitleName == 1)
                            {
                                ticketContent.Content = string.Format("{0}:{1}", ticketContent.Remark, SysConfig.GetInstance().CurCustMaster.custMobile);
                            }
                            else
                            {
                                ticketContent.Content = SysConfig.GetInstance().CurCustMaster.custMobile;
                            }
                            ticketContent.FixedMode = 4;
                            YKCommonPrintCmd.YKPrintLabelComData(1, ticketContent);
                        }

                        #region 自定义标签
                        string dynamicProp = null;
                        // The item's public properties are read once per item and kept in mapType
                        // and propertyInfos, so the DEFINE loop can find a property by name.
                        mapType = objs[k].GetType();
                        propertyInfos = mapType.GetProperties();
                        // DEFINE1 to DEFINE3 are optional. Each is used only when the template has
                        // that key and sets IsPrint to 1 for it.
                        for (int PnumIndex = 1; PnumIndex <= 3; PnumIndex++)
                        {
                            string pnum = "DEFINE" + PnumIndex.ToString();
                            if (DictPrePackageTemplate.ContainsKey(pnum) && DictPrePackageTemplate[pnum].IsPrint == 1)
                            {

                                // The raw template Content decides the source: text containing #
                                // is a placeholder, and anything else is printed as it is.
                                string pvalue = DictPrePackageTemplate[pnum].Content;
                                ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(DictPrePackageTemplate[pnum]);
                                if (pvalue.Contains("#"))
                                {
                                    // Substring(1) drops the first character, so a placeholder
                                    // written as #Color becomes Color. That name is then looked up
                                    // in curDictMapSelfDefine to get the name of an item property.
                                    pvalue = pvalue.Substring(1);
                                    if (!curDictMapSelfDefine.ContainsKey(pvalue))
                                    {
                                        // A placeholder with no entry in the map skips this DEFINE
                                        // field without sending anything.
                                        continue;
                                    }
                                    string pname = curDictMapSelfDefine[pvalue];
                                    foreach (PropertyInfo attr in propertyInfos)
                                    {
                                        if (attr.Name == pname)
                                        {
                                            // The property value is read by reflection, and
                                            // Convert.ToString turns a null value into an empty
                                            // string.
                                            dynamicProp = string.Format("{0}", Convert.ToString(attr.GetValue(objs[k], null)));
                                            break;
                                        }
                                    }

                                }
                                else
                                {
                                    dynamicProp = pvalue;
                                }

                                ticketContent.Content = dynamicProp;
                                ticketContent.FixedMode = 4;
                                YKCommonPrintCmd.YKPrintLabelComData(1, ticketContent);
                            }
                        }
                        #endregion

                        //执行打印
                        int printNum = string.IsNullOrEmpty(objs[0].printNum) ? 1 : DataParse.GetInt(objs[0].printNum);
                        // The copy count comes from printNum of the first item in the list, and an
                        // empty value means one copy. Each copy sends the end-of-label call with
                        // no content.
                        for (int i = 0; i < printNum; i++)
                        {
                            //每个商品结尾切纸）
                            YKCommonPrintCmd.YKPrintLabelComData(0, null);
                         
                                // YkInitPrinter follows every copy's end call, before the next
                                // copy or the next item starts.
                                YkPosDll.YkInitPrinter();
                            
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The error log records the logged-in staff code and the full exception. The
                    // rethrow then passes the exception to the outer catch, which discards it.
                    Log.SaveLogByError(string.Format("操作人员：{0},预包装打印，错误：{1}", SysConfig.GetInstance().G_LoginStaff.StaffCode, ex));
                    throw;
                }
            }
            catch
            {


            }


        }
    }
}
