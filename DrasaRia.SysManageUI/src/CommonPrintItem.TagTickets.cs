/*
 * Turns a list of item records into label tickets, one Ticket per item, repeated once for each
 * requested copy. For each item, the method takes layout entries from the template dictionary by
 * key and converts them through the PrintTpl singleton. It fills each entry's Content from item
 * fields and SysConfig settings, then appends it to that item's Ticket. The IsPrintLable flag
 * chooses between the price-tag layout, which has title prefixes and extra fields, and a plain
 * layout. IsKG and each item's MeasureFlag decide whether prices are halved and which unit is
 * printed. Along the way, the method writes back to the caller's items and to the class-level
 * mapType and propertyInfos values.
 */
using DrasaRia.Device;
using DrasaRia.Device.Printer;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage;
using DrasaRia.SysManage.Entity;
using DrasaRia.TBLog;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace DrasaRia.SysManageUI
{
    public partial class CommonPrintItem
    {
        /// <summary>
        /// Builds one Ticket per item in objs and adds it to the result once per requested copy, so
        /// the result can be longer than objs. ticketMapContent must hold every template key read
        /// here through the indexer, or a KeyNotFoundException is thrown. Only the DEFINE1..DEFINE6
        /// keys are checked for existence first. IsPrintLable selects the price-tag layout, which
        /// adds title prefixes (Remark:value) and the extra fields. IsKG turns off halving of "Z"
        /// measured prices. nCols and nLineNo feed the row number printed in the LineNo field.
        /// </summary>
        private static List<Ticket> innerComboTagData(List<ItemMaster> objs, bool IsPrintLable, bool IsKG, Dictionary<string, PrintTemplateMaster> ticketMapContent, Dictionary<string, string> curDictMapSelfDefine, string[] requestChannel, int nCols, int nLineNo)
        {
            // i holds the copy count of the current item. It is set again for every item before
            // the copy loop reads it, so this starting value of 1 never reaches the result.
            int i = 1;
            // tc is reassigned before each field. Whatever object ConvertDB2Ticket returned at
            // that moment is what gets filled and added to the current Ticket.
            TicketContent tc;
            Ticket tk;
            // The result keeps the order of objs, and all copies of one item sit next to each
            // other. An empty objs gives an empty list.
            List<Ticket> innerTks = new List<Ticket>();

            // Raising the column count by one keeps the row calculation at line 88 from dividing
            // by zero when a caller passes 0. The effective column count is therefore always one
            // more than the argument.
            nCols++;//避免有传0的情况
            // PrintPrice holds the number of decimal places for prices. When it is empty the
            // format falls back to "N2".
            string decFormat = SysConfig.GetInstance().SysINIData.PrintPrice;
            // For example, a PrintPrice of "3" yields "N3", so 12.5 prints as "12.500". The N
            // format also inserts group separators, which the price fields below strip out again.
            string PriceFmt = string.Format("N{0}", string.IsNullOrEmpty(decFormat) ? "2" : decFormat);

            // An empty or null currency symbol becomes "", so the price concatenations below never
            // put a null in front of a price.
            string curPriceFlag = string.IsNullOrEmpty(SysConfig.GetInstance().G_LabelConfig.TagLabelCurrencyFlag) ? "" : SysConfig.GetInstance().G_LabelConfig.TagLabelCurrencyFlag;
            // These names are reused by the custom-field loop for every item and every DEFINE key.
            // KwValueKeyName is only read after the dictionary lookup that sets it has succeeded.
            string tempKeyName, curDictKeyName, KwValueKeyName;
            // Every path that reaches the custom-field Content assignment first sets this
            // variable, either to the literal text or to empty before the property search. No text
            // from an earlier field or item can leak into a later one.
            string curConfigContentDefineContent = null;
            // iR is both the index into objs and the position used to compute the printed row
            // number. Reordering objs therefore changes the LineNo values.
            for (int iR = 0; iR < objs.Count; iR++)
            {
                decimal initStockOffSet = 0;
                // The parsed printNum is only used when PrintCount is zero. A PrintCount of 3
                // prints three copies whatever printNum says.
                decimal tempNum = DataParse.GetDecimal(objs[iR].printNum);
                // A non-zero PrintCount takes priority over printNum. Otherwise printNum is parsed
                // and floored, so "2.7" gives 2 copies. A result of zero or less means the copy
                // loop at the end adds nothing for this item.
                i = objs[iR].PrintCount == 0 ? (int)Math.Floor(tempNum) : objs[iR].PrintCount;
                // Each item gets its own Ticket, so fields from different items never share one
                // content list.
                tk = new Ticket();

                #region 赋生产日期初始值
                // A customer-supplied production date overrides the item's own date. This writes
                // into the caller's ItemMaster objects, so the change remains visible after the
                // method returns.
                if (!string.IsNullOrEmpty(objs[iR].CustProductionDate))
                {
                    objs[iR].ProductionDate = objs[iR].CustProductionDate;
                }
                else
                {
                    // A missing production date is filled with today unless DateNullNoPrint is
                    // "1". When it is "1", the date stays empty and prints blank.
                    if (string.IsNullOrEmpty(objs[iR].ProductionDate) && SysConfig.GetInstance().SysINIData.DateNullNoPrint != "1")
                        objs[iR].ProductionDate = DateTime.Now.ToString("yyyy-MM-dd");
                }
                #endregion


                //各标签信息
                //01-logo
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["TOPLOGO"]);
                // The top logo entry is added exactly as converted. Its Content and FixedMode are
                // not touched here, unlike the data fields that follow.
                tk.Content.Add(tc);
                // Without a title prefix, the plain store name from the store settings is printed.
                string strStoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SHOPNAME"]);
                // The store name gets the template Remark as a prefix only on price tags whose
                // field is set to show its title.
                if (IsPrintLable && tc.IsPrintTitleName == 1)
                {
                    // For example, a Remark of "Store" and a store name of "North" print
                    // "Store:North".
                    strStoreName = string.Format("{0}:{1}", tc.Remark, SysConfig.GetInstance().G_StoreInfo.StoreName);
                }
                tc.Content = strStoreName;
                // Each field filled from item or config data gets FixedMode 4 before it is added.
                // Only the two logo entries keep the mode the template gives them.
                tc.FixedMode = 4;
                tk.Content.Add(tc);


                //竖向二路码
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["QRCODE"]);
                // The QR content comes from the template's own SrcContent and not from the item,
                // so it is identical on every label. This field is added only when IsPrint is 1,
                // whereas many other fields here are added without that test.
                if (tc.IsPrint == 1)
                {
                    tc.Content = tc.SrcContent;
                    tc.FixedMode = 4;
                    tk.Content.Add(tc);
                }
                //标价签条码号，行标识，如行号,前端控件支持才能显示
                if (IsPrintLable)
                {
                    // The indexer throws KeyNotFoundException if "LineNo" is missing from the
                    // template. The null test only covers a null result from the converter.
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["LineNo"]);
                    if (tc != null && tc.IsPrint == 1)
                    {
                        // This computes the 1-based row of item iR by ceiling division by the
                        // column count. For example, with nCols passed as 3 (4 after line 31) and
                        // iR = 4: 5 / 4 = 1, the remainder is 1, so the row is 2. The printed
                        // value is then 2 + nLineNo - 1.
                        int flagInt = (iR + 1) / nCols;
                        // When iR + 1 is an exact multiple of the column count, no extra row is
                        // added. For example, with an effective column count of 4 and iR = 3, 4 /
                        // 4 = 1 with remainder 0, so the row is 1.
                        if ((iR + 1) % nCols != 0)
                            flagInt++;
                        // nLineNo shifts the numbering. An nLineNo of 1 prints rows starting at 1,
                        // and an nLineNo of 5 prints the first row as 5.
                        tc.Content = (flagInt + nLineNo - 1).ToString();
                        tc.FixedMode = 4;
                        tk.Content.Add(tc);
                    }
                }
                //二路码
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ItemQR"]);
                // The entry is converted once to test IsPrint. It is then converted again, and
                // that second object is the one filled with the item code and added.
                if (tc.IsPrint == 1)
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["ItemQR"]);
                    // The QR field encodes ItemCode, so two items with the same code get the same
                    // QR content.
                    tc.Content = objs[iR].ItemCode;
                    tc.FixedMode = 4;
                    tk.Content.Add(tc);
                }

                //02 商品名称
                if (IsPrintLable)
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["COMMODITYNAME"]);
                    // Trimming works on a local copy. objs[iR].ItemName itself is left unchanged
                    // for the combined-name field and for later callers.
                    string tempItemName = objs[iR].ItemName;
                    // Only for TradeType "3" with a first request channel of "yms" is the item
                    // name cut at its first '('. For example, "Tea(500g)" prints as "Tea". Names
                    // without '(' are left whole.
                    if (SysConfig.GetInstance().G_StoreInfo.TradeType == "3" &&
                        requestChannel != null && requestChannel.Length > 0 &&
                        requestChannel[0] == "yms" && tempItemName.Contains('('))
                    {
                        // IndexOf finds the first '(' only, so "A(b)(c)" becomes "A". A name that
                        // starts with '(' becomes an empty string.
                        tempItemName = tempItemName.Substring(0, tempItemName.IndexOf("("));
                    }

                    if (tc.IsPrintTitleName == 1)
                    {
                        // In the title layout the Remark comes first, then a colon, then the
                        // value. A Remark of "Name" and an item "Tea" print "Name:Tea".
                        tc.Content = string.Format("{0}:{1}", tc.Remark, tempItemName);
                    }
                    else
                    {
                        tc.Content = tempItemName;
                    }
                    tc.FixedMode = 4;
                    tk.Content.Add(tc);

                    // The combined name always uses the untrimmed ItemName with "(Color-Size)"
                    // appended. If Color or Size is empty, the result can be "Name(-)".
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["COMMODITYNAMECONTAIN"]);
                    if (tc.IsPrintTitleName == 1)
                    {
                        // For example, ItemName "Shirt", Color "Red" and Size "M" give
                        // "Shirt(Red-M)", or "Title:Shirt(Red-M)" when the title is shown.
                        tc.Content = string.Format("{0}:{1}", tc.Remark, objs[iR].ItemName + "(" + objs[iR].Color + "-" + objs[iR].Size + ")");
                    }
                    else
                    {
                        tc.Content = objs[iR].ItemName + "(" + objs[iR].Color + "-" + objs[iR].Size + ")";

                    }
                    tc.FixedMode = 4;
                    tk.Content.Add(tc);

                    //标价商品货号
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SelfNumItemCode"]);
                    // An empty SelfNum falls back to ItemCode, so this field is never left empty
                    // when ItemCode is set.
                    tc.Content = string.IsNullOrEmpty(objs[iR].SelfNum) ? objs[iR].ItemCode : objs[iR].SelfNum;
                    // FixedMode is set here after the fallback to ItemCode, matching the other
                    // price-tag fields.
                    tc.FixedMode = 4;
                    if (initStockOffSet != 0)
                        tc.Y += initStockOffSet;
                    tk.Content.Add(tc);
                }
                else
                {
                    // In the plain layout neither name field gets a title prefix or any trimming.
                    // Both are built from the raw ItemName.
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["COMMODITYNAME"]);
                    tc.Content = objs[iR].ItemName;
                    tc.FixedMode = 4;
                    tk.Content.Add(tc);
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["COMMODITYNAMECONTAIN"]);
                    tc.Content = objs[iR].ItemName + "(" + objs[iR].Color + "-" + objs[iR].Size + ")";
                    tc.FixedMode = 4;
                    tk.Content.Add(tc);
                }

                //03 条码
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["BARCODE"]);
                // Both the barcode field and its text field carry ItemCode, and they are filled
                // the same way in both layouts.
                tc.Content = objs[iR].ItemCode;
                tc.FixedMode = 4;
                if (initStockOffSet != 0)
                    tc.Y += initStockOffSet;
                tk.Content.Add(tc);
                //04 条码数值
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["BARCODETEXT"]);
                tc.Content = objs[iR].ItemCode;
                tc.FixedMode = 4;
                if (initStockOffSet != 0)
                    tc.Y += initStockOffSet;
                tk.Content.Add(tc);

                #region 04-业务自定义属性文本获取


                // The five user-defined fields are added in both layouts. A null value with a
                // title prints just "Remark:", because string.Format writes a null argument as an
                // empty string.
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["USERDEFINED1"]);
                if (tc.IsPrintTitleName == 1)
                {
                    tc.Content = string.Format("{0}:{1}", tc.Remark, objs[iR].userDefined1);
                }
                else
                {
                    tc.Content = objs[iR].userDefined1;
                }
                tc.FixedMode = 4;
                tk.Content.Add(tc);

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["USERDEFINED2"]);
                if (tc.IsPrintTitleName == 1)
                {
                    tc.Content = string.Format("{0}:{1}", tc.Remark, objs[iR].userDefined2);
                }
                else
                {
                    tc.Content = objs[iR].userDefined2;
                }
                tc.FixedMode = 4;
                tk.Content.Add(tc);

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["USERDEFINED3"]);
                if (tc.IsPrintTitleName == 1)
                {
                    tc.Content = string.Format("{0}:{1}", tc.Remark, objs[iR].userDefined3);
                }
                else
                {
                    tc.Content = objs[iR].userDefined3;
                }
                tc.FixedMode = 4;
                tk.Content.Add(tc);

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["USERDEFINED4"]);
                if (tc.IsPrintTitleName == 1)
                {
                    tc.Content = string.Format("{0}:{1}", tc.Remark, objs[iR].userDefined4);
                }
                else
                {
                    tc.Content = objs[iR].userDefined4;
                }
                tc.FixedMode = 4;
                tk.Content.Add(tc);

                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["USERDEFINED5"]);
                if (tc.IsPrintTitleName == 1)
                {
                    tc.Content = string.Format("{0}:{1}", tc.Remark, objs[iR].userDefined5);
                }
                else
                {
                    tc.Content = objs[iR].userDefined5;
                }
                tc.FixedMode = 4;
                tk.Content.Add(tc);
                #endregion


                //05 批发价
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["WHOLEPRICE1"]);
                if (tc.IsPrintTitleName == 1)
                {
                    tc.Content = string.Format("{0}:{1}", tc.Remark, objs[iR].WholePrice1.ToString(PriceFmt));
                }
                else
                {
                    tc.Content = objs[iR].WholePrice1.ToString(PriceFmt);
                }
                tc.FixedMode = 4;
                tk.Content.Add(tc);

                //06 建档时间
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CREATEDTIME"]);
                // Both branches build the same date-and-stock text. They differ only in whether
                // the Remark prefix is added.
                if (tc.IsPrintTitleName == 1)
                {
                    // The creation time is shortened to yyMMdd and followed by a space and
                    // InitStock. For example, a creation date in the 5th month of a '24 year with
                    // InitStock 10 gives "2405dd 10".
                    string nowString = DataParse.GetDateTime(objs[iR].CreatedTime).ToString("yyMMdd");
                    string initStockStr = " " + objs[iR].InitStock;
                    nowString += initStockStr;
                    tc.Content = string.Format("{0}:{1}", tc.Remark, nowString);
                }
                else
                {
                    // DataParse.GetDateTime turns the stored CreatedTime into a DateTime before it
                    // is formatted.
                    string nowString = DataParse.GetDateTime(objs[iR].CreatedTime).ToString("yyMMdd");
                    string initStockStr = " " + objs[iR].InitStock;
                    nowString += initStockStr;
                    tc.Content = nowString;
                }
                tc.FixedMode = 4;
                tk.Content.Add(tc);

                //07 颜色
                if (IsPrintLable)
                {
                    // On price tags, colour, size and SPU code each follow the Remark-prefix rule.
                    // In the plain layout the same three fields are added with bare values.
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CLOTHINGCOLOR"]);
                    if (tc.IsPrintTitleName == 1)
                    {
                        tc.Content = string.Format("{0}:{1}", tc.Remark, objs[iR].Color);
                    }
                    else
                    {
                        tc.Content = objs[iR].Color;
                    }
                    tc.FixedMode = 4;
                    if (initStockOffSet != 0)
                        tc.Y += initStockOffSet;
                    tk.Content.Add(tc);

                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CLOTHINGSIZE"]);
                    if (tc.IsPrintTitleName == 1)
                    {
                        tc.Content = string.Format("{0}:{1}", tc.Remark, objs[iR].Size);
                    }
                    else
                    {
                        tc.Content = objs[iR].Size;
                    }
                    tc.FixedMode = 4;
                    if (initStockOffSet != 0)
                        tc.Y += initStockOffSet;
                    tk.Content.Add(tc);

                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SPUCODE"]);
                    if (tc.IsPrintTitleName == 1)
                    {
                        tc.Content = string.Format("{0}:{1}", tc.Remark, objs[iR].SpuCode);
                    }
                    else
                    {
                        tc.Content = objs[iR].SpuCode;
                    }
                    tc.FixedMode = 4;
                    if (initStockOffSet != 0)
                        tc.Y += initStockOffSet;
                    tk.Content.Add(tc);
                }
                else
                {
                    // The plain layout always prints bare values for colour, size and SPU code,
                    // whatever IsPrintTitleName is set to.
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CLOTHINGCOLOR"]);
                    tc.Content = objs[iR].Color;
                    tc.FixedMode = 4;
                    if (initStockOffSet != 0)
                        tc.Y += initStockOffSet;
                    tk.Content.Add(tc);

                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["CLOTHINGSIZE"]);
                    tc.Content = objs[iR].Size;
                    tc.FixedMode = 4;
                    if (initStockOffSet != 0)
                        tc.Y += initStockOffSet;
                    tk.Content.Add(tc);

                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SPUCODE"]);
                    tc.Content = objs[iR].SpuCode;
                    tc.FixedMode = 4;
                    if (initStockOffSet != 0)
                        tc.Y += initStockOffSet;
                    tk.Content.Add(tc);
                }

                //08 标准售价
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["PRICE"]);
                if (IsPrintLable)
                {
                    // Items whose MeasureFlag is "Z" (case-insensitive) get half of each stored
                    // price when IsKG is false. The halved value is rounded to 3 places and then
                    // formatted with PriceFmt. For example, 25.00 becomes 12.500, which prints as
                    // "12.50" under N2. The same rule applies to the discount price and the member
                    // prices below, and the unit switches to match at line 449.
                    if (string.Compare(objs[iR].MeasureFlag, "Z", true) == 0 && !IsKG)
                    {
                        if (tc.IsPrintTitleName == 1)
                        {
                            // The arguments are swapped in the format string so the result still
                            // reads "Remark:price". Replace(",", "") strips the group separators
                            // that the N format inserts. For example, 1234.5 formats as "1,234.50"
                            // and prints as "1234.50".
                            tc.Content = string.Format("{1}:{0}", curPriceFlag + (Math.Round(objs[iR].RetailPrice / 2, 3)).ToString(PriceFmt).Replace(",", ""), tc.Remark);
                        }
                        else
                        {
                            // Math.Round with no mode rounds midpoints to even. The result is
                            // rounded again by PriceFmt when formatted, so a halved value can lose
                            // its third decimal.
                            tc.Content = curPriceFlag + (Math.Round(objs[iR].RetailPrice / 2, 3)).ToString(PriceFmt).Replace(",", "");
                        }
                    }
                    else
                    {
                        if (tc.IsPrintTitleName == 1)
                        {
                            // For non-"Z" items, or when IsKG is true, the stored price prints as
                            // is. A symbol of "$" with 8 gives "$8.00" under N2, or "Remark:$8.00"
                            // with the title.
                            tc.Content = string.Format("{1}:{0}", curPriceFlag + (objs[iR].RetailPrice.ToString(PriceFmt).Replace(",", "")), tc.Remark);
                        }
                        else
                        {
                            tc.Content = curPriceFlag + (objs[iR].RetailPrice.ToString(PriceFmt).Replace(",", ""));
                        }
                    }
                }
                else
                {
                    if (string.Compare(objs[iR].MeasureFlag, "Z", true) == 0 && !IsKG)
                    {
                        // string.Format with only "{0}" returns its argument unchanged. The plain
                        // layout therefore shows the symbol and price with no Remark.
                        tc.Content = string.Format("{0}", curPriceFlag + (Math.Round(objs[iR].RetailPrice / 2, 3)).ToString(PriceFmt).Replace(",", ""));
                    }
                    else
                    {
                        tc.Content = string.Format("{0}", curPriceFlag + (objs[iR].RetailPrice.ToString(PriceFmt).Replace(",", "")));
                    }
                }
                tc.FixedMode = 4;
                if (initStockOffSet != 0)
                    tc.Y += initStockOffSet;
                tk.Content.Add(tc);

                if (IsPrintLable)
                {
                    // IsPrint is read from the raw template entry before conversion, so the
                    // quantity field is omitted entirely when it is disabled or when SalesQty is
                    // zero. "Z" items are labelled as weight and all others as quantity.
                    if (ticketMapContent["QTY"].IsPrint == 1 && objs[iR].SalesQty != 0)
                    {
                        // The QTY entry is converted only after both tests pass, so a zero
                        // SalesQty adds no field at all rather than an empty one.
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["QTY"]);
                        if (string.Compare(objs[iR].MeasureFlag, "Z", true) == 0)
                        {
                            // SalesQty is appended with its default string conversion and not with
                            // PriceFmt, so its decimal places follow the stored value.
                            tc.Content = "重量:" + objs[iR].SalesQty;
                        }
                        else
                        {
                            tc.Content = "数量:" + objs[iR].SalesQty;
                        }
                        tc.FixedMode = 4;
                        tk.Content.Add(tc);
                    }
                }

                //08 直接读折扣价赋值
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["DisPrice"]);
                if (IsPrintLable)
                {
                    if (string.Compare(objs[iR].MeasureFlag, "Z", true) == 0 && !IsKG)
                    {
                        if (tc.IsPrintTitleName == 1)
                        {
                            tc.Content = string.Format("{1}:{0}", curPriceFlag + (Math.Round(objs[iR].PromDiscPrice / 2, 3)).ToString(PriceFmt).Replace(",", ""), tc.Remark);
                        }
                        else
                        {
                            tc.Content = curPriceFlag + (Math.Round(objs[iR].PromDiscPrice / 2, 3)).ToString(PriceFmt).Replace(",", "");
                        }
                    }
                    else
                    {
                        if (tc.IsPrintTitleName == 1)
                        {
                            tc.Content = string.Format("{1}:{0}", curPriceFlag + (objs[iR].PromDiscPrice.ToString(PriceFmt).Replace(",", "")), tc.Remark);
                        }
                        else
                        {
                            tc.Content = curPriceFlag + (objs[iR].PromDiscPrice.ToString(PriceFmt).Replace(",", ""));
                        }
                    }
                }
                else
                {
                    if (string.Compare(objs[iR].MeasureFlag, "Z", true) == 0 && !IsKG)
                    {
                        tc.Content = string.Format("{0}", curPriceFlag + (Math.Round(objs[iR].PromDiscPrice / 2, 3)).ToString(PriceFmt).Replace(",", ""));
                    }
                    else
                    {
                        tc.Content = string.Format("{0}", curPriceFlag + (objs[iR].PromDiscPrice.ToString(PriceFmt).Replace(",", "")));
                    }
                }
                tc.FixedMode = 4;
                tk.Content.Add(tc);

                //09 单位
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["UNIT"]);
                if (IsPrintLable)
                {
                    // Halved "Z" prices are paired with the TxtPrintCompany unit, which defaults
                    // to "斤" when unset. All other items print their own UnitName.
                    if (!IsKG && string.Compare(objs[iR].MeasureFlag, "Z", true) == 0)
                    {
                        // TxtPrintCompany is read again for every item, so a config change made
                        // between items would take effect part way through a batch.
                        var company = SysConfig.GetInstance().SysINIData.TxtPrintCompany;
                        var tempCompany = string.IsNullOrEmpty(company) ? "斤" : company;
                        if (tc.IsPrintTitleName == 1)
                        {
                            tc.Content = string.Format("{0}:{1}", tc.Remark, tempCompany);
                        }
                        else
                        {
                            tc.Content = tempCompany;
                        }
                    }
                    else
                    {
                        if (tc.IsPrintTitleName == 1)
                        {
                            // Non-halved prices are paired with the item's own UnitName, prefixed
                            // by the Remark when the title is shown.
                            tc.Content = string.Format("{0}:{1}", tc.Remark, objs[iR].UnitName);
                        }
                        else
                        {
                            tc.Content = objs[iR].UnitName;
                        }
                    }
                }
                else
                {
                    if (!IsKG && string.Compare(objs[iR].MeasureFlag, "Z", true) == 0)
                    {
                        var company = SysConfig.GetInstance().SysINIData.TxtPrintCompany;
                        var tempCompany = string.IsNullOrEmpty(company) ? "斤" : company;
                        // The plain layout uses the same unit choice as price tags, but without a
                        // prefix.
                        tc.Content = tempCompany;
                    }
                    else
                    {
                        tc.Content = objs[iR].UnitName;
                    }
                }
                tc.FixedMode = 4;
                if (initStockOffSet != 0)
                    tc.Y += initStockOffSet;
                tk.Content.Add(tc);

                //10 会员价1
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["VIPPRICE"]);
                if (IsPrintLable)
                {
                    if (string.Compare(objs[iR].MeasureFlag, "Z", true) == 0 && !IsKG)
                    {
                        if (tc.IsPrintTitleName == 1)
                        {
                            tc.Content = string.Format("{1}:{0}", curPriceFlag + (Math.Round(objs[iR].VipPrice1 / 2, 3)).ToString(PriceFmt).Replace(",", ""), tc.Remark);
                        }
                        else
                        {
                            tc.Content = curPriceFlag + (Math.Round(objs[iR].VipPrice1 / 2, 3)).ToString(PriceFmt).Replace(",", "");
                        }
                    }
                    else
                    {
                        if (tc.IsPrintTitleName == 1)
                            tc.Content = string.Format("{1}:{0}", curPriceFlag + (objs[iR].VipPrice1.ToString(PriceFmt).Replace(",", "")), tc.Remark);
                        else
                        {
                            // For example, a VipPrice1 of 1234.5 with an empty symbol prints
                            // "1234.50" under N2 once the separator is removed.
                            tc.Content = curPriceFlag + (objs[iR].VipPrice1.ToString(PriceFmt).Replace(",", ""));
                        }
                    }
                }
                else
                {
                    // Outside price-tag mode, "Z" items always print the halved member price.
                    // Other items print member price 1 only when it is non-zero, and an empty
                    // field otherwise.
                    if (string.Compare(objs[iR].MeasureFlag, "Z", true) == 0 && !IsKG)
                    {
                        tc.Content = string.Format("{0}", curPriceFlag + (Math.Round(objs[iR].VipPrice1 / 2, 3)).ToString(PriceFmt).Replace(",", ""));
                    }
                    else if (objs[iR].VipPrice1 != 0)
                    {
                        tc.Content = string.Format("{0}", curPriceFlag + (objs[iR].VipPrice1.ToString(PriceFmt).Replace(",", "")));
                    }
                    else
                    {
                        tc.Content = string.Empty;
                    }
                }
                tc.FixedMode = 4;
                if (initStockOffSet != 0)
                    tc.Y += initStockOffSet;
                tk.Content.Add(tc);



                //会员价2
                if (IsPrintLable)
                {
                    // Member prices 2 to 4, production date, component, grade and plus-material
                    // fields exist only on price tags. The plain layout adds none of them.
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["VIPPRICE2"]);
                    if (IsPrintLable)
                    {
                        if (string.Compare(objs[iR].MeasureFlag, "Z", true) == 0 && !IsKG)
                        {
                            if (tc.IsPrintTitleName == 1)
                            {
                                // Member price 2 is halved and prefixed exactly like the retail
                                // price, using VipPrice2.
                                tc.Content = string.Format("{1}:{0}", curPriceFlag + (Math.Round(objs[iR].VipPrice2 / 2, 3)).ToString(PriceFmt).Replace(",", ""), tc.Remark);
                            }
                            else
                            {
                                tc.Content = curPriceFlag + (Math.Round(objs[iR].VipPrice2 / 2, 3)).ToString(PriceFmt).Replace(",", "");
                            }
                        }
                        else
                        {
                            if (tc.IsPrintTitleName == 1)
                                tc.Content = string.Format("{1}:{0}", curPriceFlag + (objs[iR].VipPrice2.ToString(PriceFmt).Replace(",", "")), tc.Remark);
                            else
                            {
                                tc.Content = curPriceFlag + (objs[iR].VipPrice2.ToString(PriceFmt).Replace(",", ""));
                            }
                        }
                    }
                    else
                    {
                        if (string.Compare(objs[iR].MeasureFlag, "Z", true) == 0 && !IsKG)
                        {
                            tc.Content = string.Format("{0}", curPriceFlag + (Math.Round(objs[iR].VipPrice2 / 2, 3)).ToString(PriceFmt).Replace(",", ""));
                        }
                        else if (objs[iR].VipPrice1 != 0)
                        {
                            tc.Content = string.Format("{0}", curPriceFlag + (objs[iR].VipPrice2.ToString(PriceFmt).Replace(",", "")));
                        }
                        else
                        {
                            tc.Content = string.Empty;
                        }
                    }

                    tc.FixedMode = 4;
                    if (initStockOffSet != 0)
                        tc.Y += initStockOffSet;
                    tk.Content.Add(tc);




                    //会员价3
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["VIPPRICE3"]);
                    if (IsPrintLable)
                    {
                        if (string.Compare(objs[iR].MeasureFlag, "Z", true) == 0 && !IsKG)
                        {
                            if (tc.IsPrintTitleName == 1)
                            {
                                // Member price 3 follows the same halving and prefix rules, using
                                // VipPrice3.
                                tc.Content = string.Format("{1}:{0}", curPriceFlag + (Math.Round(objs[iR].VipPrice3 / 2, 3)).ToString(PriceFmt).Replace(",", ""), tc.Remark);
                            }
                            else
                            {
                                tc.Content = curPriceFlag + (Math.Round(objs[iR].VipPrice3 / 2, 3)).ToString(PriceFmt).Replace(",", "");
                            }
                        }
                        else
                        {
                            if (tc.IsPrintTitleName == 1)
                                tc.Content = string.Format("{1}:{0}", curPriceFlag + (objs[iR].VipPrice3.ToString(PriceFmt).Replace(",", "")), tc.Remark);
                            else
                            {
                                tc.Content = curPriceFlag + (objs[iR].VipPrice3.ToString(PriceFmt).Replace(",", ""));
                            }
                        }
                    }
                    else
                    {
                        if (string.Compare(objs[iR].MeasureFlag, "Z", true) == 0 && !IsKG)
                        {
                            tc.Content = string.Format("{0}", curPriceFlag + (Math.Round(objs[iR].VipPrice3 / 2, 3)).ToString(PriceFmt).Replace(",", ""));
                        }
                        else if (objs[iR].VipPrice1 != 0)
                        {
                            tc.Content = string.Format("{0}", curPriceFlag + (objs[iR].VipPrice3.ToString(PriceFmt).Replace(",", "")));
                        }
                        else
                        {
                            tc.Content = string.Empty;
                        }
                    }

                    tc.FixedMode = 4;
                    if (initStockOffSet != 0)
                        tc.Y += initStockOffSet;
                    tk.Content.Add(tc);




                    //会员价4
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["VIPPRICE4"]);
                    if (IsPrintLable)
                    {
                        if (string.Compare(objs[iR].MeasureFlag, "Z", true) == 0 && !IsKG)
                        {
                            if (tc.IsPrintTitleName == 1)
                            {
                                // Member price 4 follows the same halving and prefix rules, using
                                // VipPrice4.
                                tc.Content = string.Format("{1}:{0}", curPriceFlag + (Math.Round(objs[iR].VipPrice4 / 2, 3)).ToString(PriceFmt).Replace(",", ""), tc.Remark);
                            }
                            else
                            {
                                tc.Content = curPriceFlag + (Math.Round(objs[iR].VipPrice4 / 2, 3)).ToString(PriceFmt).Replace(",", "");
                            }
                        }
                        else
                        {
                            if (tc.IsPrintTitleName == 1) tc.Content = string.Format("{1}:{0}", curPriceFlag + (objs[iR].VipPrice4.ToString(PriceFmt).Replace(",", "")), tc.Remark);
                            else
                            {
                                tc.Content = curPriceFlag + (objs[iR].VipPrice4.ToString(PriceFmt).Replace(",", ""));
                            }
                        }
                    }
                    else
                    {
                        if (string.Compare(objs[iR].MeasureFlag, "Z", true) == 0 && !IsKG)
                        {
                            tc.Content = string.Format("{0}", curPriceFlag + (Math.Round(objs[iR].VipPrice4 / 2, 3)).ToString(PriceFmt).Replace(",", ""));
                        }
                        else if (objs[iR].VipPrice1 != 0)
                        {
                            tc.Content = string.Format("{0}", curPriceFlag + (objs[iR].VipPrice4.ToString(PriceFmt).Replace(",", "")));
                        }
                        else
                        {
                            tc.Content = string.Empty;
                        }
                    }

                    tc.FixedMode = 4;
                    if (initStockOffSet != 0)
                        tc.Y += initStockOffSet;
                    tk.Content.Add(tc);


                    //生产日期
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["PRODUCTIONDATE"]);
                    // The production date may still be empty here when DateNullNoPrint is "1". The
                    // fallback uses SysConfig.CurrentDateTime rather than DateTime.Now. An empty
                    // date prints with no Remark prefix, so a bare title never appears.
                    string productionDate = objs[iR].ProductionDate ?? "";
                    if (string.IsNullOrEmpty(productionDate) && SysConfig.GetInstance().SysINIData.DateNullNoPrint != "1")
                        productionDate = SysConfig.CurrentDateTime.ToString("yyyy-MM-dd");
                    if (tc.IsPrintTitleName == 1)
                    {
                        if (!string.IsNullOrEmpty(productionDate))
                        {
                            // The arguments are swapped in the format string so the result reads
                            // "Remark:date".
                            tc.Content = string.Format("{1}:{0}", productionDate, tc.Remark);
                        }
                        else
                        {
                            tc.Content = productionDate;
                        }

                    }
                    else
                    {
                        tc.Content = productionDate;
                    }
                    tc.FixedMode = 4;
                    if (initStockOffSet != 0)
                        tc.Y += initStockOffSet;
                    tk.Content.Add(tc);

                    //成分
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["COMPONENT"]);
                    if (tc.IsPrintTitleName == 1)
                    {
                        // The arguments are swapped, so the output reads "Remark:component". A
                        // null component leaves just "Remark:".
                        tc.Content = string.Format("{1}:{0}", objs[iR].component, tc.Remark);

                    }
                    else
                    {
                        tc.Content = objs[iR].component;
                    }
                    tc.FixedMode = 4;
                    if (initStockOffSet != 0)
                        tc.Y += initStockOffSet;
                    tk.Content.Add(tc);
                    //等级
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["GRADE"]);
                    if (tc.IsPrintTitleName == 1)
                    {
                        // The grade prints as "Remark:grade" with the title, or as the bare grade
                        // otherwise.
                        tc.Content = string.Format("{1}:{0}", objs[iR].grade, tc.Remark);

                    }
                    else
                    {
                        tc.Content = objs[iR].grade;
                    }
                    tc.FixedMode = 4;
                    if (initStockOffSet != 0)
                        tc.Y += initStockOffSet;
                    tk.Content.Add(tc);
                    //增材
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["PLUSMATERIAL"]);
                    if (tc.IsPrintTitleName == 1)
                    {
                        // The plus-material text prints as "Remark:value" with the title, or bare
                        // otherwise.
                        tc.Content = string.Format("{1}:{0}", objs[iR].plusMaterial, tc.Remark);

                    }
                    else
                    {
                        tc.Content = objs[iR].plusMaterial;
                    }
                    tc.FixedMode = 4;
                    if (initStockOffSet != 0)
                        tc.Y += initStockOffSet;
                    tk.Content.Add(tc);
                }

                if (IsPrintLable)
                {
                    //规格
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SPECIAL"]);
                    if (tc.IsPrintTitleName == 1)
                    {
                        tc.Content = string.Format("{1}:{0}", objs[iR].Specification, tc.Remark);

                    }
                    else
                    {
                        tc.Content = objs[iR].Specification;
                    }
                    tc.FixedMode = 4;
                    if (initStockOffSet != 0)
                        tc.Y += initStockOffSet;
                    tk.Content.Add(tc);
                    //产地
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["PRODUCTADDR"]);
                    if (tc.IsPrintTitleName == 1)
                    {
                        tc.Content = string.Format("{1}:{0}", objs[iR].PlaceOrigin, tc.Remark);

                    }
                    else
                    {
                        tc.Content = objs[iR].PlaceOrigin;
                    }
                    tc.FixedMode = 4;
                    if (initStockOffSet != 0)
                        tc.Y += initStockOffSet;
                    tk.Content.Add(tc);
                    //货号
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["GOODSNO"]);
                    // Unlike the SelfNumItemCode field, this goods-number field has no fallback to
                    // ItemCode. An empty SelfNum prints empty, or as "Remark:" with the title.
                    if (tc.IsPrintTitleName == 1)
                    {
                        tc.Content = string.Format("{1}:{0}", objs[iR].SelfNum, tc.Remark);

                    }
                    else
                    {
                        tc.Content = objs[iR].SelfNum;
                    }
                    tc.FixedMode = 4;
                    if (initStockOffSet != 0)
                        tc.Y += initStockOffSet;
                    tk.Content.Add(tc);
                    //供应商
                    if (!SysConfig.GetInstance().G_LoginStaff.NotShowVender)
                    {
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["VENDORNAME"]);
                        if (tc.IsPrintTitleName == 1)
                        {
                            tc.Content = string.Format("{1}:{0}", objs[iR].VendorName, tc.Remark);
                        }
                        else
                        {
                            tc.Content = objs[iR].VendorName;
                        }
                        tc.FixedMode = 4;
                        if (initStockOffSet != 0)
                            tc.Y += initStockOffSet;
                        tk.Content.Add(tc);
                    }
                    //品牌
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["BRANDNAME"]);
                    if (tc.IsPrintTitleName == 1)
                    {
                        tc.Content = string.Format("{1}:{0}", objs[iR].BrandName, tc.Remark);
                    }
                    else
                    {
                        tc.Content = objs[iR].BrandName;
                    }
                    tc.FixedMode = 4;
                    if (initStockOffSet != 0)
                        tc.Y += initStockOffSet;
                    tk.Content.Add(tc);
                    //保质期
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["EXPIREDDATE"]);
                    if (tc.IsPrintTitleName == 1)
                    {
                        // ValidityDaysName is printed as stored text. It is not computed from any
                        // date here.
                        tc.Content = string.Format("{1}:{0}", objs[iR].ValidityDaysName, tc.Remark);
                    }
                    else
                    {
                        tc.Content = objs[iR].ValidityDaysName;
                    }
                    tc.FixedMode = 4;
                    tk.Content.Add(tc);

                    //系统时间
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SysTime"]);
                    if (tc.IsPrintTitleName == 1)
                    {
                        // The print time is taken from the local clock once per item, so every
                        // copy of one item shows the same minute.
                        tc.Content = string.Format("{1}:{0}", DateTime.Now.ToString("yyyy-MM-dd HH:mm"), tc.Remark);
                    }
                    else
                    {
                        tc.Content = DateTime.Now.ToString("yyyy-MM-dd HH:mm");

                    }
                    tc.FixedMode = 4;
                    tk.Content.Add(tc);

                    //动态属性备注,用逗号联接
                    if (ticketMapContent["KwRemark"].IsPrint == 1)
                    {
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["KwRemark"]);
                        // dynamicAttr is read as space-separated "key:value" pairs, and only the
                        // values are joined with commas. For example, "a:1 b:2 c" gives "1,2".
                        // Entries without exactly one ':' are skipped, and repeated spaces yield
                        // empty entries, which are ignored.
                        var mapKwStr = (objs[iR].dynamicAttr ?? "");
                        string tempStr = string.Empty;
                        foreach (var mapkv in (mapKwStr).Trim().Split(' '))
                        {
                            if (!string.IsNullOrEmpty(mapkv))
                            {
                                string[] maskeyValue = mapkv.Split(':');
                                if (maskeyValue.Length == 2)
                                {
                                    // Each value is added with a leading comma. For "a:1 b:" the
                                    // pieces are "1" and an empty value, giving ",1,", which the
                                    // Trim below reduces to "1".
                                    tempStr += "," + maskeyValue[1];
                                }
                            }
                        }
                        if (tc.IsPrintTitleName == 1)
                        {
                            // Trim(',') removes commas at both ends of the joined text, including
                            // a comma that ends the last value.
                            tc.Content = string.Format("{0}:{1}", tc.Remark, tempStr.Trim(','));
                        }
                        else
                        {
                            tc.Content = tempStr.Trim(',');
                        }
                        tc.FixedMode = 4;
                        tk.Content.Add(tc);
                    }
                }
                else
                {
                    //规格
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SPECIAL"]);
                    tc.Content = objs[iR].Specification;
                    tc.FixedMode = 4;
                    if (initStockOffSet != 0)
                        tc.Y += initStockOffSet;
                    tk.Content.Add(tc);
                    //产地
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["PRODUCTADDR"]);
                    tc.Content = objs[iR].PlaceOrigin;
                    tc.FixedMode = 4;
                    if (initStockOffSet != 0)
                        tc.Y += initStockOffSet;
                    tk.Content.Add(tc);
                    // 货号
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["GOODSNO"]);
                    tc.Content = objs[iR].SelfNum;
                    tc.FixedMode = 4;
                    if (initStockOffSet != 0)
                        tc.Y += initStockOffSet;
                    tk.Content.Add(tc);

                    //供应商
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["VENDORCODE"]);
                    // Formatting through "{0}" turns VendorCode into a string, and a null code
                    // becomes an empty string.
                    tc.Content = string.Format("{0}", objs[iR].VendorCode);
                    tc.FixedMode = 4;
                    if (initStockOffSet != 0)
                        tc.Y += initStockOffSet;
                    tk.Content.Add(tc);

                    //等级
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["GRADE"]);
                    tc.Content = objs[iR].grade;
                    tc.FixedMode = 4;
                    if (initStockOffSet != 0)
                        tc.Y += initStockOffSet;
                    tk.Content.Add(tc);
                    //成分
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["COMPONENT"]);
                    tc.Content = objs[iR].component;
                    tc.FixedMode = 4;
                    if (initStockOffSet != 0)
                        tc.Y += initStockOffSet;
                    tk.Content.Add(tc);


                    //手写码
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["BZQRemak"]);
                    // The BZQRemak entry carries the item's InternalCode, and this entry is used
                    // only in the plain layout.
                    tc.Content = objs[iR].InternalCode;
                    tc.FixedMode = 4;
                    if (initStockOffSet != 0)
                        tc.Y += initStockOffSet;
                    tk.Content.Add(tc);
                }

                //开始日期
                if (!string.IsNullOrEmpty(objs[iR].PromStartDate))
                {
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["PromStartDate"]);
                    // The converter's result is checked for null, but a missing "PromStartDate"
                    // key still throws at the indexer before this test.
                    if (tc != null)
                    {
                        string tempPromStartDate = objs[iR].PromStartDate;
                        if (!string.IsNullOrEmpty(tempPromStartDate))
                        {
                            // Dashes become slashes and only the first 10 characters are kept. For
                            // example, "yyyy-MM-dd HH:mm" becomes "yyyy/MM/dd". A value shorter
                            // than 10 characters makes Substring throw.
                            tempPromStartDate = tempPromStartDate.Replace("-", "/").Substring(0, 10);
                        }
                        if (tc.IsPrintTitleName == 1)
                        {
                            // With the title, the output is "Remark:date", using the date already
                            // cut to its first 10 characters.
                            tc.Content = string.Format("{0}:{1}", tc.Remark, tempPromStartDate);
                        }
                        else
                        {
                            // Without a title, the template's own Content is used as a format
                            // string, with the date placed at {0}. If the template text has no
                            // {0}, the date is not shown. Braces in the text other than
                            // placeholders make string.Format throw.
                            tc.Content = string.Format(tc.Content, tempPromStartDate);
                        }
                        tc.FixedMode = 4;
                        tk.Content.Add(tc);
                    }
                }

                //结束日期
                if (!string.IsNullOrEmpty(objs[iR].PromEndDate))
                {
                    // The end date follows the same rules as the start date: it is added only when
                    // set, dashes become slashes, and only 10 characters are kept.
                    tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["PromEndDate"]);
                    if (tc != null)
                    {
                        string tempPromEndDate = objs[iR].PromEndDate;
                        if (!string.IsNullOrEmpty(tempPromEndDate))
                        {
                            // Substring(0, 10) throws ArgumentOutOfRangeException when the
                            // slash-converted text is shorter than 10 characters.
                            tempPromEndDate = tempPromEndDate.Replace("-", "/").Substring(0, 10);
                        }
                        if (tc.IsPrintTitleName == 1)
                        {
                            // The arguments are swapped in the format string so the output still
                            // reads "Remark:date", matching the start date.
                            tc.Content = string.Format("{1}:{0}", tempPromEndDate, tc.Remark);
                        }
                        else
                        {
                            // As with the start date, the template's Content is used as the format
                            // string, with the end date placed at {0}.
                            tc.Content = string.Format(tc.Content, tempPromEndDate);
                        }
                        tc.FixedMode = 4;
                        tk.Content.Add(tc);
                    }
                }

                // Like the top logo, the bottom logo is added as converted, and it is the last
                // fixed entry before the custom fields.
                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["BOTTOMLOGO"]);
                tk.Content.Add(tc);

                //业务自定义属性
                mapType = objs[iR].GetType();
                // GetProperties with no arguments returns the public properties of the item's
                // runtime type. A custom field can therefore name any public property, including
                // ones on a subclass.
                propertyInfos = mapType.GetProperties();

                // There are up to six optional custom fields. A key missing from the template is
                // skipped rather than throwing.
                for (int nD = 1; nD <= 6; nD++)
                {
                    // The keys tried are "DEFINE1" through "DEFINE6", in that order, so custom
                    // fields are appended to the ticket in numeric order.
                    tempKeyName = "DEFINE" + nD.ToString();
                    if (!ticketMapContent.ContainsKey(tempKeyName))
                        continue;
                    if (ticketMapContent[tempKeyName].IsPrint == 1)
                    {
                        // The reference text is read from the raw template entry before
                        // conversion, so it is the Content stored in the template.
                        curDictKeyName = ticketMapContent[tempKeyName].Content;
                        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent[tempKeyName]);

                        // Content containing '#' is treated as a reference. The first character is
                        // dropped, and the rest is looked up as a display name in
                        // curDictMapSelfDefine, which maps it to a property name. Content without
                        // '#' prints literally.
                        if (curDictKeyName.Contains("#"))
                        {
                            // Substring(1) drops the first character wherever the '#' appears.
                            // "#Origin" becomes "Origin", but "A#B" becomes "#B", which will not
                            // match a normal display name.
                            curDictKeyName = curDictKeyName.Substring(1);
                            // A display name not found in the dictionary skips the field, so
                            // nothing is added for it.
                            if (!curDictMapSelfDefine.ContainsKey(curDictKeyName))
                                continue;
                            else
                                KwValueKeyName = curDictMapSelfDefine[curDictKeyName];

                            // Clearing the text here means a reference that matches no property
                            // still produces an entry, with empty Content.
                            curConfigContentDefineContent = string.Empty;
                            foreach (PropertyInfo propTemp in propertyInfos)
                            {
                                // The name match is exact and case-sensitive, and the first
                                // matching property is used.
                                if (propTemp.Name == KwValueKeyName)
                                {
                                    if (IsPrintLable)
                                    {
                                        // On price tags, an empty property value leaves the loop
                                        // before a new text is built. The field then prints empty,
                                        // because curConfigContentDefineContent is cleared before
                                        // the property search.
                                        if (string.IsNullOrEmpty(Convert.ToString(propTemp.GetValue(objs[iR]))))
                                        {
                                            // The empty-value check reads the property once, and
                                            // the formatting below reads it again.
                                            break;
                                        }
                                        // On price tags the display name is printed as the label,
                                        // for example "Origin:Yunnan". Outside price-tag mode only
                                        // the bare value is printed.
                                        curConfigContentDefineContent = string.Format("{0}:{1}", curDictKeyName, Convert.ToString(propTemp.GetValue(objs[iR], null)));
                                    }
                                    else
                                    {
                                        // Convert.ToString turns a null property value into an
                                        // empty string, so the field prints blank instead of
                                        // failing.
                                        curConfigContentDefineContent = string.Format("{0}", Convert.ToString(propTemp.GetValue(objs[iR], null)));
                                    }
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // Content without '#' is copied literally into the field. For example,
                            // a template Content of "Handmade" prints "Handmade" on every label.
                            curConfigContentDefineContent = curDictKeyName;
                        }
                        // A custom entry is added whenever its key is present and enabled, unless
                        // its display name is missing from the dictionary.
                        tc.Content = curConfigContentDefineContent;
                        tc.FixedMode = 4;
                        // Custom fields come after the bottom logo in the content list, so they
                        // are the last entries of each ticket.
                        tk.Content.Add(tc);
                    }
                }

                // The same Ticket instance is added i times rather than copied. Any later change
                // to one entry of innerTks shows in every copy of that item.
                for (int iInner = 0; iInner < i; iInner++)
                {
                    innerTks.Add(tk);
                }
            }
            // The list length is the sum of the positive copy counts. For example, items with
            // counts 2 and 0 give two entries, both the same Ticket.
            return innerTks;
        }

    }
}
