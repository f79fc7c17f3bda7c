/*
 * Resolves the paper size, column layout and printer for item labels and tickets, turns a
 * print-list row into an ItemMaster, and prints prepackaged goods labels as plain text lines.
 * GetTagSetting and setTagPrinter read their choices from SysConfig. In GetTagSetting, values
 * stored in a template override INI settings, and fixed sizes apply when there is no template map.
 * GetItemList copies a row field by field and parses numeric values along the way.
 * doYKWeightPrintCmd takes the prepackage template map from PTemplateManager and checks the
 * printer. It then sends four text lines per item through YkPosControl.PrintStr: store name, date,
 * weight or quantity, and unit price, with getBlankStr indenting the first line.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Device.Printer;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;

namespace DrasaRia.SysManageUI
{
    /// <summary>
    /// 商品打印配置
    /// </summary>
    public partial class CommonPrintItem
    {
        /// <summary>
        /// 当前纸张配置
        /// </summary>
        /// <param name="IsPrintLable">0:小票 1:标签</param>
        /// <param name="ticketMapContent">L99 L99_1 L99_2 L99_3 L99_4</param>
        /// <returns></returns>
        private static TagSetting GetTagSetting(bool IsPrintLable, Dictionary<string, PrintTemplateMaster> ticketMapContent)
        {
            TagSetting ret = new TagSetting();
            // The result starts from the plain INI column count and clearance. The label branch
            // replaces both, while the ticket branch replaces only the column count, so a ticket's
            // ColumnClearance is always the INI ColumnClearance read here.
            string ColumnNumber = SysConfig.GetInstance().SysINIData.ColumnNumber;
            string ColumnClearance = SysConfig.GetInstance().SysINIData.ColumnClearance;

            decimal TagLabelWidth = default(decimal);
            decimal TagLabelHeight = default(decimal);
            if (IsPrintLable)
            {
                int dbLabelTagRows = 0;
                int dbLabelTagCols = 0;
                // Only the SHOPNAME entry of the template map is read. A non-empty map without
                // that key throws KeyNotFoundException, while a null or empty map leaves both
                // values at zero so the INI fallbacks below apply.
                if (ticketMapContent != null && ticketMapContent.Count > 0)
                {
                    dbLabelTagRows = DataParse.GetInt(ticketMapContent["SHOPNAME"].TagRows);
                    dbLabelTagCols = DataParse.GetInt(ticketMapContent["SHOPNAME"].TagCols);
                }
                // TagRows feeds ColumnNumber and TagCols feeds ColumnClearance. A zero from the
                // template selects the INI key matching the current label template: L99 to L99_4
                // each have their own Custom key, and any other template uses the plain keys. For
                // example, TagRows 3 and TagCols 0 under L99_2 give ColumnNumber "3" and
                // ColumnClearance from ColumnClearanceCustom2.
                if (SysConfig.GetInstance().G_LabelConfig.CurSelectLabelTemplate == "L99")
                {
                    ColumnNumber = dbLabelTagRows == 0 ? SysConfig.GetInstance().SysINIData.ColumnNumberCustom : dbLabelTagRows.ToString();
                    ColumnClearance = dbLabelTagCols == 0 ? SysConfig.GetInstance().SysINIData.ColumnClearanceCustom : dbLabelTagCols.ToString();
                }
                else if (SysConfig.GetInstance().G_LabelConfig.CurSelectLabelTemplate == "L99_1")
                {
                    ColumnNumber = dbLabelTagRows == 0 ? SysConfig.GetInstance().SysINIData.ColumnNumberCustom1 : dbLabelTagRows.ToString();
                    ColumnClearance = dbLabelTagCols == 0 ? SysConfig.GetInstance().SysINIData.ColumnClearanceCustom1 : dbLabelTagCols.ToString();
                }
                else if (SysConfig.GetInstance().G_LabelConfig.CurSelectLabelTemplate == "L99_2")
                {
                    ColumnNumber = dbLabelTagRows == 0 ? SysConfig.GetInstance().SysINIData.ColumnNumberCustom2 : dbLabelTagRows.ToString();
                    ColumnClearance = dbLabelTagCols == 0 ? SysConfig.GetInstance().SysINIData.ColumnClearanceCustom2 : dbLabelTagCols.ToString();
                }
                else if (SysConfig.GetInstance().G_LabelConfig.CurSelectLabelTemplate == "L99_3")
                {
                    ColumnNumber = dbLabelTagRows == 0 ? SysConfig.GetInstance().SysINIData.ColumnNumberCustom3 : dbLabelTagRows.ToString();
                    ColumnClearance = dbLabelTagCols == 0 ? SysConfig.GetInstance().SysINIData.ColumnClearanceCustom3 : dbLabelTagCols.ToString();
                }
                else if (SysConfig.GetInstance().G_LabelConfig.CurSelectLabelTemplate == "L99_4")
                {
                    ColumnNumber = dbLabelTagRows == 0 ? SysConfig.GetInstance().SysINIData.ColumnNumberCustom4 : dbLabelTagRows.ToString();
                    ColumnClearance = dbLabelTagCols == 0 ? SysConfig.GetInstance().SysINIData.ColumnClearanceCustom4 : dbLabelTagCols.ToString();
                }
                else
                {
                    ColumnNumber = dbLabelTagRows == 0 ? SysConfig.GetInstance().SysINIData.ColumnNumber : dbLabelTagRows.ToString();
                    ColumnClearance = dbLabelTagCols == 0 ? SysConfig.GetInstance().SysINIData.ColumnClearance : dbLabelTagCols.ToString();
                }

                // The 40 by 30 defaults survive only when there is no template map. A non-empty
                // map overwrites both with the template's PageWidth and PageHeight through
                // DataParse.GetInt, even when they come out as zero.
                TagLabelWidth = new decimal(40);
                TagLabelHeight = new decimal(30);
                if (ticketMapContent != null && ticketMapContent.Count > 0)
                {
                    TagLabelWidth = DataParse.GetInt(ticketMapContent["SHOPNAME"].PageWidth);
                    TagLabelHeight = DataParse.GetInt(ticketMapContent["SHOPNAME"].PageHeight);
                }
                // A zero size means the template gave none, so each axis falls back on its own.
                // L99 variants use that variant's INI custom width and height, and any other
                // template uses the G_LabelConfig item label size. For example, a template size of
                // 50 by 0 under L99 yields width 50 and height ItemLabelCustomHeight.
                switch (SysConfig.GetInstance().G_LabelConfig.CurSelectLabelTemplate)
                {
                    case "L99":
                        TagLabelWidth = TagLabelWidth == decimal.Zero ? DataParse.GetDecimal(SysConfig.GetInstance().SysINIData.ItemLabelCustomWidth) : TagLabelWidth;
                        TagLabelHeight = TagLabelHeight == decimal.Zero ? DataParse.GetDecimal(SysConfig.GetInstance().SysINIData.ItemLabelCustomHeight) : TagLabelHeight;
                        break;
                    case "L99_1":
                        TagLabelWidth = TagLabelWidth == decimal.Zero ? DataParse.GetDecimal(SysConfig.GetInstance().SysINIData.ItemLabelCustomWidth1) : TagLabelWidth;
                        TagLabelHeight = TagLabelHeight == decimal.Zero ? DataParse.GetDecimal(SysConfig.GetInstance().SysINIData.ItemLabelCustomHeight1) : TagLabelHeight;
                        break;
                    case "L99_2":
                        TagLabelWidth = TagLabelWidth == decimal.Zero ? DataParse.GetDecimal(SysConfig.GetInstance().SysINIData.ItemLabelCustomWidth2) : TagLabelWidth;
                        TagLabelHeight = TagLabelHeight == decimal.Zero ? DataParse.GetDecimal(SysConfig.GetInstance().SysINIData.ItemLabelCustomHeight2) : TagLabelHeight;
                        break;
                    case "L99_3":
                        TagLabelWidth = TagLabelWidth == decimal.Zero ? DataParse.GetDecimal(SysConfig.GetInstance().SysINIData.ItemLabelCustomWidth3) : TagLabelWidth;
                        TagLabelHeight = TagLabelHeight == decimal.Zero ? DataParse.GetDecimal(SysConfig.GetInstance().SysINIData.ItemLabelCustomHeight3) : TagLabelHeight;
                        break;
                    case "L99_4":
                        TagLabelWidth = TagLabelWidth == decimal.Zero ? DataParse.GetDecimal(SysConfig.GetInstance().SysINIData.ItemLabelCustomWidth4) : TagLabelWidth;
                        TagLabelHeight = TagLabelHeight == decimal.Zero ? DataParse.GetDecimal(SysConfig.GetInstance().SysINIData.ItemLabelCustomHeight4) : TagLabelHeight;
                        break;

                    default:
                        TagLabelWidth = TagLabelWidth == decimal.Zero ? SysConfig.GetInstance().G_LabelConfig.ItemLabelWidth : TagLabelWidth;
                        TagLabelHeight = TagLabelHeight == decimal.Zero ? SysConfig.GetInstance().G_LabelConfig.ItemLabelHeight : TagLabelHeight;
                        break;
                }
            }
            else
            {
                // In the ticket path, 75 by 40 likewise holds only without a template map. The
                // column count is then always taken from the TagPrintCols key of the selected tag
                // template, and the template's TagRows and TagCols are not read.
                TagLabelWidth = new decimal(75);
                TagLabelHeight = new decimal(40);
                if (ticketMapContent != null && ticketMapContent.Count > 0)
                {
                    TagLabelWidth = DataParse.GetInt(ticketMapContent["SHOPNAME"].PageWidth);
                    TagLabelHeight = DataParse.GetInt(ticketMapContent["SHOPNAME"].PageHeight);
                }

                // T1 and T2 use string defaults of 80 or 90 wide and 40 high when their INI entry
                // is empty. T99 reads its INI values with no such default. Any other template
                // falls back to the G_LabelConfig sizes and TagPrintCols1. Example: a template
                // width of 0 under T2 with an empty TagLabelWidth3 gives width 90.
                switch (SysConfig.GetInstance().G_LabelConfig.CurSelectTagTemplate)
                {
                    case "T1":
                        TagLabelWidth = TagLabelWidth == decimal.Zero ? DataParse.GetDecimal(string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.TagLabelWidth2) ? "80" : SysConfig.GetInstance().SysINIData.TagLabelWidth2) : TagLabelWidth;
                        TagLabelHeight = TagLabelHeight == decimal.Zero ? DataParse.GetDecimal(string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.TagLabelHeight2) ? "40" : SysConfig.GetInstance().SysINIData.TagLabelHeight2) : TagLabelHeight;
                        ColumnNumber = SysConfig.GetInstance().SysINIData.TagPrintCols2;
                        break;
                    case "T2":
                        TagLabelWidth = TagLabelWidth == decimal.Zero ? DataParse.GetDecimal(string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.TagLabelWidth3) ? "90" : SysConfig.GetInstance().SysINIData.TagLabelWidth3) : TagLabelWidth;
                        TagLabelHeight = TagLabelHeight == decimal.Zero ? DataParse.GetDecimal(string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.TagLabelHeight3) ? "40" : SysConfig.GetInstance().SysINIData.TagLabelHeight3) : TagLabelHeight;
                        ColumnNumber = SysConfig.GetInstance().SysINIData.TagPrintCols3;
                        break;
                    case "T99":
                        TagLabelWidth = TagLabelWidth == decimal.Zero ? DataParse.GetDecimal(SysConfig.GetInstance().SysINIData.TagLabelWidth4) : TagLabelWidth;
                        TagLabelHeight = TagLabelHeight == decimal.Zero ? DataParse.GetDecimal(SysConfig.GetInstance().SysINIData.TagLabelHeight4) : TagLabelHeight;
                        ColumnNumber = SysConfig.GetInstance().SysINIData.TagPrintCols4;
                        break;

                    default:
                        TagLabelWidth = TagLabelWidth == decimal.Zero ? SysConfig.GetInstance().G_LabelConfig.TagLabelWidth : TagLabelWidth;
                        TagLabelHeight = TagLabelHeight == decimal.Zero ? SysConfig.GetInstance().G_LabelConfig.TagLabelHeight : TagLabelHeight;
                        ColumnNumber = SysConfig.GetInstance().SysINIData.TagPrintCols1;
                        break;
                }
            }
            // Column count and clearance are returned as strings, and width and height as
            // decimals.
            ret.ColumnClearance = ColumnClearance;
            ret.ColumnNumber = ColumnNumber;
            ret.Width = TagLabelWidth;
            ret.Height = TagLabelHeight;
            return ret;
        }



        /// <summary>
        /// 设置打印机
        /// </summary>
        /// <param name="IsPrintLable">1:标签 0:小票</param>
        /// <param name="printDocument"></param>
        /// <returns></returns>
        private static string setTagPrinter(bool IsPrintLable, PrintDocument printDocument)
        {
            string printName = "";
            // For tickets (false), the LablePrinter entry is tried first and TagPrinter is the
            // fallback. For labels (true), only TagPrinter is read.
            if (!IsPrintLable)
            {
                printName = SysConfig.GetInstance().SysINIData.LablePrinter;
                if (string.IsNullOrEmpty(printName))
                {
                    printName = SysConfig.GetInstance().SysINIData.TagPrinter;
                }
            }
            else
            {
                printName = SysConfig.GetInstance().SysINIData.TagPrinter;
            }
            // With no configured name, the document's default printer name is written back, so
            // PrinterSettings names a printer either way.
            if (string.IsNullOrEmpty(printName))
            {
                printDocument.PrinterSettings.PrinterName = printDocument.DefaultPageSettings.PrinterSettings.PrinterName;
            }
            else
            {
                printDocument.PrinterSettings.PrinterName = printName;
            }
            // Returns the configured name, not the one set on the document, so an empty string
            // tells the caller the default printer was used.
            return printName;
        }

        /// <summary>
        /// 返回ItemMaster模型实体
        /// </summary>
        /// <param name="returnPrintItem"></param>
        /// <returns></returns>
        public static ItemMaster GetItemList(ReturnPrintItemMaster returnPrintItem)
        {
            // Builds a new ItemMaster from the print-list row. A null row yields null rather than
            // an empty entity.
            ItemMaster temp = new ItemMaster();
            if (returnPrintItem != null)
            {
                temp.Id = returnPrintItem.Id;
                temp.StoreId = returnPrintItem.StoreId;

                temp.ItemId = returnPrintItem.ItemId;
                temp.ItemCode = returnPrintItem.ItemCode;
                temp.ItemName = returnPrintItem.ItemName;
                temp.FullName = returnPrintItem.FullName;
                temp.PYCode = returnPrintItem.PYCode;
                temp.Specification = returnPrintItem.Specification;
                temp.UnitId = returnPrintItem.UnitId;
                temp.UnitName = returnPrintItem.UnitName;
                temp.PlaceOrigin = returnPrintItem.PlaceOrigin;
                temp.CategoryId = returnPrintItem.CategoryId;
                temp.BrandId = returnPrintItem.BrandId;
                // Price, factor, stock, point, line and sort fields go through
                // DataParse.GetDecimal or GetInt, so their parsed result reaches the ItemMaster.
                // The remaining fields are assigned directly.
                temp.PurchasePrice = DataParse.GetDecimal(returnPrintItem.PurchasePrice);
                temp.RetailPrice = DataParse.GetDecimal(returnPrintItem.RetailPrice);
                temp.MinPrice = DataParse.GetDecimal(returnPrintItem.MinPrice);
                temp.VipPrice1 = DataParse.GetDecimal(returnPrintItem.VipPrice1);
                temp.VipPrice2 = DataParse.GetDecimal(returnPrintItem.VipPrice2);
                temp.VipPrice3 = DataParse.GetDecimal(returnPrintItem.VipPrice3);
                temp.VipPrice4 = DataParse.GetDecimal(returnPrintItem.VipPrice4);
                temp.VipPrice5 = DataParse.GetDecimal(returnPrintItem.VipPrice5);
                temp.IsDiscount = returnPrintItem.IsDiscount;
                temp.ItemType = returnPrintItem.ItemType;
                temp.PackFactor = DataParse.GetDecimal(returnPrintItem.PackFactor);
                temp.DeductType = returnPrintItem.DeductType;
                temp.DeductValue = DataParse.GetDecimal(returnPrintItem.DeductValue);
                temp.ValidityDays = DataParse.GetDecimal(returnPrintItem.ValidityDays);
                temp.Status = returnPrintItem.Status;
                temp.IsColorSize = returnPrintItem.IsColorSize;
                temp.FirstWord = returnPrintItem.FirstWord;
                temp.Remark = returnPrintItem.Remark;
                temp.IsStock = DataParse.GetInt(returnPrintItem.IsStock);
                temp.MeasureFlag = returnPrintItem.MeasureFlag;
                temp.ImageName = returnPrintItem.ImageName;
                temp.ImagePath = returnPrintItem.ImagePath;
                temp.ProductionDate = returnPrintItem.ProductionDate;
                temp.IsPoint = returnPrintItem.IsPoint;
                temp.PointValue = DataParse.GetInt(returnPrintItem.PointValue);
                temp.CreatedTime = returnPrintItem.CreatedTime;
                temp.CreatedBy = returnPrintItem.CreatedBy;
                temp.LastUpdateTime = returnPrintItem.LastUpdateTime;
                temp.LastUpdateBy = returnPrintItem.LastUpdateBy;
                temp.LineNo = DataParse.GetInt(returnPrintItem.LineNo);
                temp.SortNo = DataParse.GetInt(returnPrintItem.SortNo);
                temp.InitStock = DataParse.GetDecimal(returnPrintItem.InitStock);
                temp.MinStock = returnPrintItem.MinStock;
                temp.MaxStock = returnPrintItem.MaxStock;
                temp.Qty = returnPrintItem.Qty;
                temp.CateName = returnPrintItem.CateName;
                temp.VendorId = returnPrintItem.VendorId;
                temp.Define1 = returnPrintItem.Define1;
                temp.Define2 = returnPrintItem.Define2;
                temp.Define3 = returnPrintItem.Define3;
                temp.Define4 = returnPrintItem.Define4;
                temp.IsStatus = returnPrintItem.IsStatus;
                temp.Pid = returnPrintItem.Pid;
                temp.PItemId = returnPrintItem.PItemId;
                temp.PageStatus = returnPrintItem.PageStatus;
                temp.ItemImageName = returnPrintItem.ItemImageName;
                temp.UnPrice = returnPrintItem.UnPrice;
                temp.UnQuantity = returnPrintItem.UnQuantity;
                temp.IsLabelPrint = returnPrintItem.IsLabelPrint;
                temp.BarCode = returnPrintItem.BarCode;
                temp.IsEnjoyVIPPrice = returnPrintItem.IsEnjoyVIPPrice;
                temp.OldItemCode = returnPrintItem.OldItemCode;
                temp.ElecPLU = returnPrintItem.ElecPLU;
                temp.Price = DataParse.GetDecimal(returnPrintItem.Price);
                temp.ReimType = returnPrintItem.ReimType;
                temp.IsChain = returnPrintItem.IsChain;
                temp.WholePrice1 = DataParse.GetDecimal(returnPrintItem.WholePrice1);
                temp.WholePrice2 = DataParse.GetDecimal(returnPrintItem.WholePrice2);
                temp.WholePrice3 = DataParse.GetDecimal(returnPrintItem.WholePrice3);
                temp.WholePrice4 = DataParse.GetDecimal(returnPrintItem.WholePrice4);
                temp.WholePrice5 = DataParse.GetDecimal(returnPrintItem.WholePrice5);
                temp.Color = returnPrintItem.Color;
                temp.Size = returnPrintItem.Size;
                temp.OrgPrice1 = DataParse.GetDecimal(returnPrintItem.OrgPrice1);
                temp.NewPrice = returnPrintItem.NewPrice;
                temp.NewPrice2 = returnPrintItem.NewPrice2;
                temp.NewPrice3 = returnPrintItem.NewPrice3;
                temp.NewPrice4 = returnPrintItem.NewPrice4;
                temp.StkQty = DataParse.GetDecimal(returnPrintItem.StkQty);
                temp.BrandName = returnPrintItem.BrandName;
                temp.VendorName = returnPrintItem.VendorName;
                temp.VendorCode = returnPrintItem.VendorCode;
                temp.SpuCode = returnPrintItem.SpuCode;
                temp.SpuId = returnPrintItem.SpuId;
                temp.IsOnlineSale = returnPrintItem.IsOnlineSale;
                temp.IsFree = returnPrintItem.IsFree;
                temp.SuperviseCode = returnPrintItem.SuperviseCode;
                temp.CateCode = returnPrintItem.CateCode;
                temp.SelfNum = returnPrintItem.SelfNum;
                temp.SumSalesQty = returnPrintItem.SumSalesQty;
                temp.component = returnPrintItem.component;
                temp.grade = returnPrintItem.grade;
                temp.plusMaterial = returnPrintItem.plusMaterial;
                temp.userDefined1 = returnPrintItem.userDefined1;
                temp.userDefined2 = returnPrintItem.userDefined2;
                temp.userDefined3 = returnPrintItem.userDefined3;
                temp.userDefined4 = returnPrintItem.userDefined4;
                temp.userDefined5 = returnPrintItem.userDefined5;
                temp.grossWeight = DataParse.GetDecimal(returnPrintItem.grossWeight);
                temp.returnCancel = returnPrintItem.returnCancel;
                temp.lyRate = DataParse.GetDecimal(returnPrintItem.lyRate);
                temp.shoppeId = returnPrintItem.shoppeId;
                temp.shoppeNo = returnPrintItem.shoppeNo;
                temp.shoppeName = returnPrintItem.shoppeName;
                temp.CustProductionDate = returnPrintItem.CustProductionDate;
                temp.UProductionDate = returnPrintItem.UProductionDate;
                temp.InternalCode = returnPrintItem.InternalCode;
                temp.dynamicAttr = returnPrintItem.dynamicAttr;
                temp.isDefault = returnPrintItem.isDefault;
                temp.PromDiscPrice = DataParse.GetDecimal(returnPrintItem.PromDiscPrice);
                temp.StyleId = returnPrintItem.StyleId;
                temp.Id = returnPrintItem.Id;
                temp.IsShow = returnPrintItem.IsShow;
                temp.SourceGoodsId = returnPrintItem.SourceGoodsId;
                temp.IsInventory = returnPrintItem.IsInventory;
                temp.printType = returnPrintItem.printType;
                temp.printNum = returnPrintItem.printNum;
                temp.printId = returnPrintItem.printId;
                return temp;
            }
            return null;
        }
        /// <summary>
        /// Builds a run of nTotal tab characters by repeated concatenation. A zero or negative
        /// count gives an empty string, which is how an over-long store name ends up with no
        /// indent.
        /// </summary>
        private static string getBlankStr(int nTotal)
        {
            string ret = string.Empty;
            for (int i = 0; i < nTotal; i++)
            {
                ret += "\t";
            }
            return ret;
        }

        /// <summary>
        /// Prints one prepackaged label per item in objs, passing weightNumber to each
        /// DataParse.GetDecimal call that formats a weight or quantity. Any exception, including a
        /// missing template key, is caught and discarded: lines already sent for earlier items stay
        /// printed and the caller sees no error.
        /// </summary>
        public static void doYKWeightPrintCmd(List<ItemMaster> objs,OperationType operationType,params int[] weightNumber)
        {
            try
            {
                using (PrintDocument printDocument = new PrintDocument())
                {

                    TicketContent ticketContent;
                    // PreLabel names the printer unless it is empty or the literal 无, in which
                    // case TagPrinter is used. An empty result falls back to the document's
                    // default printer below.
                    string printerName = string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.PreLabel) || SysConfig.GetInstance().SysINIData.PreLabel == "无" ? SysConfig.GetInstance().SysINIData.TagPrinter : SysConfig.GetInstance().SysINIData.PreLabel;
                    Dictionary<string, PrintTemplateMaster> dictMapContent = null;

                    // The prepackage template map must hold SHOPNAME, PRODUCTDATE, WEIGHT and
                    // PRICE entries, each read once per item. A null map ends the call silently,
                    // with nothing printed.
                    dictMapContent = PTemplateManager.GetInstance().dictPrePackageTemplate;

                    if (dictMapContent == null)
                    {
                        return;
                    }
                    // Sets the class's shared static curDictMapSelfDefine from the label config;
                    // the value stays on the class after this call returns.
                    curDictMapSelfDefine = SysConfig.GetInstance().G_LabelConfig.DictTagMapSeflDefine;
                    // The PrintDocument only resolves and checks the printer name here; the label
                    // text itself goes out through YkPosControl.PrintStr.
                    printDocument.PrinterSettings.PrinterName = string.IsNullOrEmpty(printerName) ? printDocument.DefaultPageSettings.PrinterSettings.PrinterName : printerName;
                    // An invalid printer name stops the run with a prompt to set up the label
                    // printer before any line is printed.
                    if (!printDocument.PrinterSettings.IsValid)
                    {
                        DrasaRiaMessageBox.ShowMsg("请先设置标签打印机！");
                        return;
                    }
                    // printWidth is the width for centering the store name: the indent is
                    // (printWidth minus measured length) / 6 tabs, using integer division.
                    int printWidth = 24;

                    string note = string.Empty;
                    string Currency = string.IsNullOrEmpty(SysConfig.GetInstance().G_LabelConfig.TagLabelCurrencyFlag) ? "" : SysConfig.GetInstance().G_LabelConfig.TagLabelCurrencyFlag;

                    string printPrice = SysConfig.GetInstance().SysINIData.PrintPrice;
                    // The price format defaults to N2. A PrintPrice of "3" gives N3, so a retail
                    // price of 12.345 is first rounded to 12.34 by Math.Round's default to-even
                    // rule and then printed as 12.340.
                    string priceFormat = string.Format("N{0}", string.IsNullOrEmpty(printPrice) ? "2" : printPrice);


                    for (int j = 0; j < objs.Count; j++)
                    {
                        // The template entry is converted again for every item and every line.
                        // Each line's IsPrintTitleName flag decides whether a title precedes the
                        // value.
                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictMapContent["SHOPNAME"]);
                        if (ticketContent.IsPrintTitleName == 1)
                        {
                            // With the title flag set, the template's Remark text and a colon
                            // precede the store name.
                            note = ticketContent.Remark + ":" + SysConfig.GetInstance().G_StoreInfo.StoreName;
                        }
                        else
                        {
                            note = SysConfig.GetInstance().G_StoreInfo.StoreName;
                        }
                        
                        // Example: a measured length of 12 gives (24 - 12) / 6 = 2 leading tabs. A
                        // length of 19 gives 0, and anything over 24 gives a negative count and no
                        // indent.
                        int icount = Utils.StrLength(note);
                        note = getBlankStr((printWidth - icount) / 6) + note;
                        note += "\n";
                        YkPosControl.PrintStr(note);

                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictMapContent["PRODUCTDATE"]);
                        if (ticketContent.IsPrintTitleName == 1)
                        {
                            note = "\t日期:" + Utils.CurrentDateToString;
                        }
                        else
                        {
                            note = Utils.CurrentDateToString;
                        }
                        note += "\n";
                        YkPosControl.PrintStr(note);

                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictMapContent["WEIGHT"]);
                        // OrgPrice1 supplies the printed weight or quantity here, not a price.
                        // Weighed goods print it as net weight; all other goods print it as a
                        // quantity.
                        if (objs[j].FlagType == MeasureFlagType.按重量)
                        {
                            if (SysConfig.GetInstance().SysINIData.PrintPrepackagingJin == "1")//一斤为单位(不遵从华东规范)
                            {
                                // Doubling gives the value shown under the 斤 title. Example:
                                // OrgPrice1 0.75 becomes 1.5, and with PrintPrepackagingK set to 1
                                // it becomes 1500 before formatting.
                                decimal weight = objs[j].OrgPrice1 * 2;
                                if (SysConfig.GetInstance().SysINIData.PrintPrepackagingK == "1")
                                {
                                    weight = weight * 1000;
                                }
                                if (ticketContent.IsPrintTitleName == 1)
                                {
                                    // The currency prefix is placed before the weight as well. The
                                    // same text, keyed by item code, is written to the log.
                                    note = "净重(斤)\n" + string.Format("{0}", Currency + DataParse.GetDecimal(DataParse.ToDBC(weight.ToString()), weightNumber));
                                    Log.SaveLogByAi("商品条码" + objs[j].ItemCode + ",重量" + string.Format("{0}", Currency + DataParse.GetDecimal(DataParse.ToDBC(weight.ToString()), weightNumber)));
                                }
                                else
                                {
                                    note = DataParse.GetDecimal(DataParse.ToDBC(weight.ToString()), weightNumber).ToString();
                                    Log.SaveLogByAi("商品条码" + objs[j].ItemCode + ",重量" + DataParse.GetDecimal(DataParse.ToDBC(weight.ToString()), weightNumber));
                                }

                            }
                            else
                            {
                                // Without the jin setting, the weight keeps the item's own unit,
                                // and the title takes that unit from UnitName.
                                decimal weight = objs[j].OrgPrice1;
                                if (SysConfig.GetInstance().SysINIData.PrintPrepackagingK == "1")
                                {
                                    weight = weight * 1000;
                                }
                                if (ticketContent.IsPrintTitleName == 1)
                                {
                                    note = "净重(" + objs[j].UnitName + ")\n" + string.Format("{0}", Currency + DataParse.GetDecimal(DataParse.ToDBC(weight.ToString()), weightNumber));
                                    Log.SaveLogByAi("商品条码" + objs[j].ItemCode + ",重量" + string.Format("{0}", Currency + DataParse.GetDecimal(DataParse.ToDBC(weight.ToString()), weightNumber)));
                                }
                                else
                                {
                                    note = DataParse.GetDecimal(DataParse.ToDBC(weight.ToString()), weightNumber).ToString();
                                    Log.SaveLogByAi("商品条码" + objs[j].ItemCode + ",重量" + DataParse.GetDecimal(DataParse.ToDBC(weight.ToString()), weightNumber));
                                }

                            }
                        }
                        else
                        {
                            // Counted goods join title and value with & instead of a line break,
                            // and they print the title even when IsPrintTitleName is off.
                            note = "数量(" + objs[j].UnitName + ")&" + string.Format("{0}", Currency + DataParse.GetDecimal(DataParse.ToDBC(objs[j].OrgPrice1.ToString()), weightNumber));
                            Log.SaveLogByAi("商品条码" + objs[j].ItemCode + ",数量" + string.Format("{0}", Currency + DataParse.GetDecimal(DataParse.ToDBC(objs[j].OrgPrice1.ToString()), weightNumber)));
                        }

                        GetLengthString(Math.Round(objs[j].OrgPrice1 * SysConfig.LinkElecZLPlace, 0).ToString(), 5);

                        if (objs[j].FlagType == MeasureFlagType.按数量)
                        {
                            GetLengthString(Math.Round(1.000m, 0).ToString(), 5);
                        }
                        // Each line gets its newline just before it is sent, so one PrintStr call
                        // prints one text line, or two when a title sits on its own line.
                        note += "\n";
                        YkPosControl.PrintStr(note);

                        ticketContent = PrintTpl.GetInstance().ConvertDB2Ticket(dictMapContent["PRICE"]);
                        // As on the weight line, the jin setting halves the price of weighed goods
                        // only; counted goods keep their full unit price.
                        if (SysConfig.GetInstance().SysINIData.PrintPrepackagingJin == "1" && objs[j].FlagType == MeasureFlagType.按重量)
                        {
                            // Example: RetailPrice 20 with the jin setting gives 10, printed as
                            // 10.00 under N2 after the currency prefix.
                            decimal price = objs[j].RetailPrice / 2;
                            if (ticketContent.IsPrintTitleName == 1)
                            {
                                // The halved price is a per-jin figure, so the title shows 元/斤.
                                note = "单价(元/斤)\n" + string.Format("{0}", Currency + Math.Round(price, 2).ToString(priceFormat));
                                Log.SaveLogByAi("商品条码" + objs[j].ItemCode + ",单价" + string.Format("{0}", Currency + Math.Round(price, 2).ToString(priceFormat)));
                            }
                            else
                            {
                                note = string.Format("{0}", Currency + Math.Round(price, 2).ToString(priceFormat));
                                Log.SaveLogByAi("商品条码" + objs[j].ItemCode + ",单价" + string.Format("{0}", Currency + Math.Round(price, 2).ToString(priceFormat)));
                            }
                        }
                        else
                        {
                            if (ticketContent.IsPrintTitleName == 1)
                            {
                                // Other cases keep the unit price per UnitName, rounded to two
                                // places before the configured format is applied.
                                note = "单价(元/" + objs[j].UnitName + ")\n" + string.Format("{0}", Currency + Math.Round(objs[j].RetailPrice, 2).ToString(priceFormat));
                                Log.SaveLogByAi("商品条码" + objs[j].ItemCode + ",单价" + string.Format("{0}", Currency + Math.Round(objs[j].RetailPrice, 2).ToString(priceFormat)));
                            }
                            else
                            {
                                note = string.Format("{0}", Currency + Math.Round(objs[j].RetailPrice, 2).ToString(priceFormat));
                                Log.SaveLogByAi("商品条码" + objs[j].ItemCode + ",单价" + string.Format("{0}", Currency + Math.Round(objs[j].RetailPrice, 2).ToString(priceFormat)));
                            }
                        }

                        note += "\n";
                        // The price line closes the item; the loop then rebuilds all four lines
                        // for the next item from fresh template conversions.
                        YkPosControl.PrintStr(note);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

    }
}
