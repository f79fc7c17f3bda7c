/*
 * Turns the keyword box text into a product added to the cart, or into a filtered list of products
 * or dining tables. When ElecBarRule, the text length and the two-character prefix fit one of four
 * label-scale layouts, the text is cut at fixed offsets into prefix, 5-character item code, weight
 * and/or amount, and a final character. Only a single product match whose rebuilt barcode equals
 * the scan reaches ScanSKUByBase. Other matches are numbered and bound with BindRightItem. Text
 * fitting no layout uses a plain keyword search, and table mode filters tables for BindRightTable.
 */
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Linq;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Speech.Synthesis;
using System.Web;
using System.Windows.Forms;
using AForge.Video.DirectShow;
using DrasaRia.Common;
using DrasaRia.CommonTool;
using DrasaRia.CustManage.Entity;
using DrasaRia.Device;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.StockManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.TBLog;
using DrasaRia.TControl;

namespace DrasaRia.MainMenu
{
    public partial class FrmXxMain
    {
        /// <summary>
        /// Handles the search button for both products and dining tables. The typed or scanned text
        /// is first tested against the configured label-scale layout. A layout matches only when
        /// the rule string, the text length (13 or 18) and the two-character prefix all agree. Any
        /// other text falls through to the plain keyword search at the end.
        /// </summary>
        private void BtnSearchClick(object sender, EventArgs e)
        {
            // Trimming first means the 13 and 18 length tests count only the scanned characters.
            // Each condition below checks the length before calling Substring(0, 2), and && stops
            // early, so text shorter than two characters never reaches Substring.
            var searchKey = txtKeyWord.Text.Trim();

            //判断当前扫描的是否是电子秤条码,如果是电子秤条码分解条码取出SKU和数量
            if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWEEEEEC", true) == 0 && searchKey.Length == 13 &&
                string.Compare(searchKey.Substring(0, 2), SysConfig.ElecPrefixItem, true) == 0)
            {
                // The letters of the rule line up with the slices taken here: two prefix
                // characters, five item-code characters, five amount characters and one last
                // character. For example "2812345012507" gives nsx "28", item code "12345", amount
                // "01250" and last character "7".
                var nsx = searchKey.Substring(0, 2);
                // Only this 5-character code is used to find the product, never the whole scanned
                // text. An item code of any other length can still match here, but it is rejected
                // later when the barcode is rebuilt.
                var strItemCode = searchKey.Substring(2, 5);
                // Characters 7 to 11 hold the amount in this layout. The string is kept as
                // scanned, leading zeros included, because the rebuilt barcode below is compared
                // character by character.
                var money = searchKey.Substring(7, 5);
                // The trailing character is only logged and copied back into the rebuilt barcode.
                // It is not checked against the other digits.
                var jym = searchKey.Substring(12, 1);
                // The log entry is written before any parsing, so even a scan that fails the
                // amount check leaves its split-out fields in the business log.
                TLog.Log.SaveLogByBusiness($"条码秤配置为13位金额码,将当前文本框文本值:{searchKey} 截取前导码:{nsx},商品条码:{strItemCode},商品金额:{money},效验码:{jym}");
                // int.TryParse with the default style also accepts a leading sign or surrounding
                // spaces, so only fields that fit no integer form at all are rejected here.
                int moneyVal = 0;

                // A non-numeric amount field stops the whole search with a message. The text is
                // reselected so the next scan replaces it.
                if (!int.TryParse(money, out moneyVal))
                {
                    // The message quotes the raw five-character field, not the whole scan, so the
                    // cashier sees which part failed.
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品金额[{0}]无效.", money), "商品");
                    txtKeyWord.SelectAll();
                    // Returning here skips the SelectAll at the end of the method, which is why
                    // the text is reselected just above.
                    return;
                }

                // Product search runs in checkout mode, or in bill mode only when IsBillOrder is
                // set. Every other mode searches tables instead.
                if ((JsMode == "BtnBill" && IsBillOrder) || JsMode == "BtnPos")
                {
                    //存在隐藏的商品分类时取交集
                    var cateids = SysConfig.GetInstance().HideCateIds;
                    // Hidden category ids are compared with the category id wrapped in single
                    // quotes, so the config is expected to hold entries such as 'A1','B2'. The
                    // filter narrows SearchSelectCateItemList in place, so the hidden products
                    // also stay removed for later searches.
                    if (!string.IsNullOrEmpty(cateids))
                    {
                        // Split does not trim, so an entry written with a space after the comma
                        // keeps that space and never equals any quoted category id.
                        var cateItemArr = cateids.Split(',');
                        for (var i = 0; i < cateItemArr.Length; i++)
                        {
                            // ToList runs the filter at once, while i still holds this pass's
                            // index. A deferred query would read cateItemArr[i] only later, after
                            // the loop has moved i past the end.
                            SearchSelectCateItemList =
                                SearchSelectCateItemList.Where(p => "'" + p.CategoryId + "'" != cateItemArr[i])
                                    .ToList();

                            // Once nothing is left, the remaining hidden ids cannot remove
                            // anything more.
                            if (SearchSelectCateItemList.Count == 0)
                            {
                                break;
                            }
                        }

                    }
                    // From here SelectCateItemList and SearchSelectCateItemList refer to the same
                    // list object until the filter below replaces SelectCateItemList with a new
                    // list.
                    SelectCateItemList = SearchSelectCateItemList;
                    // Matching is on the code, name or lower-cased pinyin code. It is
                    // case-sensitive except that the pinyin code is lowered first.
                    if (!string.IsNullOrEmpty(searchKey) && SelectCateItemList != null)
                    {
                        // Because Contains also matches longer codes and names, two products such
                        // as "12345" and "112345" both match the code "12345". With two matches
                        // nothing goes into the cart, and both are only listed.
                        SelectCateItemList =
                            SelectCateItemList.Where(
                                p =>
                                    p.ItemCode.Contains(strItemCode) ||
                                    p.ItemName.Contains(strItemCode) ||
                                    p.PYCode.ToLower().Contains(strItemCode)).ToList();
                    }
                    // More than 35 matches are not shown. The list falls back to
                    // FirstSelectCateItemList instead.
                    if (SelectCateItemList.Count > 35)
                    {
                        // The single-match test below then looks at FirstSelectCateItemList, not
                        // at the search result.
                        SelectCateItemList = FirstSelectCateItemList;
                    }

                    // Only a single match goes straight into the cart. Zero or several matches are
                    // listed for the cashier to choose from.
                    if (SelectCateItemList != null && SelectCateItemList.Count == 1)
                    {
                        //加入购物车
                        //业务处理
                        var itemInfo = SelectCateItemList[0];

                        // The barcode is rebuilt from the matched product's full item code. It
                        // must equal the scanned text, ignoring case, before anything is added.
                        // This rejects items whose code only contains the 5 digits, or whose code
                        // length is not 5.
                        string newBarCode = nsx + itemInfo.ItemCode + money + jym;

                        // nsx, money and jym come from the scan itself, so the comparison
                        // effectively checks only the item code and the total length. ItemCode
                        // "12345" rebuilds "2812345012507" and matches. ItemCode "112345" gives 14
                        // characters and fails.
                        if (string.Compare(searchKey.Trim(), newBarCode.Trim(), true) == 0)
                        {
                            // The item object is shared with SearchSelectCateItemList, so the
                            // scanned barcode stays on it after this call until a later scan
                            // overwrites it.
                            itemInfo.BarCode = newBarCode;

                            // The amount is scaled by LinkElecJEPlace. With a divisor of 100,
                            // "01250" gives 1250 / 100 = 12.50. The product's BarCode is
                            // overwritten with the scanned value before the call.
                            ScanSKUByBase(itemInfo, true, (decimal)moneyVal / SysConfig.LinkElecJEPlace, null);
                        }
                        else
                        {
                            // On a mismatch nothing is added and nothing is shown to the cashier.
                            // The mismatch is only logged.
                            TLog.Log.SaveLogByBusiness(string.Format(
                                "当前文本框文本值:{0},解析后条码值:{1}不一致,无法加入购物车!",
                                searchKey, newBarCode));
                        }
                    }
                    else
                    {
                        // Line numbers restart at 1 on every search so the right-hand list shows
                        // them in order.
                        for (int i = 0; i < SelectCateItemList.Count; i++)
                        {
                            // LineNo is written onto the shared item objects, so the same objects
                            // in SearchSelectCateItemList carry these numbers too.
                            SelectCateItemList[i].LineNo = i + 1;
                        }
                        BindRightItem(1);
                    }
                }
                else
                {
                    // In table mode the full typed text is matched against table name and code,
                    // even when it had the shape of a scale barcode.
                    SelectTableList = SearchSelectTableList;
                    if (!string.IsNullOrEmpty(searchKey))
                    {
                        if (SelectTableList != null)
                        {
                            // Contains here is case-sensitive, so a typed "a1" does not find a
                            // table coded "A1".
                            SelectTableList = SelectTableList.Where(p => p.tableName.Contains(searchKey) || p.tableCode.Contains(searchKey)).ToList();
                        }
                    }
                    else
                    {
                        // An empty search shows the tables of the first selected area, or every
                        // table when that area has no name.
                        var areaId = FristSelectAreaItem.Name;
                        if (!string.IsNullOrEmpty(areaId))
                        {
                            // The area filter reads RightTableList, not SearchSelectTableList, so
                            // an empty search can show tables that a keyword search would not.
                            SelectTableList = RightTableList.Where(p => p.areaId == areaId).ToList();
                        }
                        else
                        {
                            SelectTableList = RightTableList;
                        }
                    }
                    int nSeq = 1;
                    // ToList makes a copy only so that ForEach can be used. The lineNo values are
                    // written onto the table objects themselves, numbered 1, 2, 3 and so on in the
                    // current list order.
                    SelectTableList.ToList().ForEach(p => p.lineNo = nSeq++);
                    // The order is already set by the numbering just above. This call does not
                    // reassign SelectTableList.
                    SelectTableList.OrderBy(p => p.lineNo);
                    // Binding comes after the numbering, so the bound tables already carry their
                    // new lineNo values.
                    BindRightTable(1);
                }
            }
            //判断当前扫描的是否是电子秤条码,如果是电子秤条码分解条码取出SKU和数量
            else if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNC", true) == 0 && searchKey.Length == 13 &&
                string.Compare(searchKey.Substring(0, 2), SysConfig.ElecPrefixItem, true) == 0)
            {
                // Same slicing as the amount layout, but characters 7 to 11 hold a weight. For
                // example "2812345003217" gives item code "12345" and weight "00321".
                var nsx = searchKey.Substring(0, 2);
                var strItemCode = searchKey.Substring(2, 5);
                var weight = searchKey.Substring(7, 5);
                var jym = searchKey.Substring(12, 1);
                // As in the amount layout, the split is logged before the weight is parsed.
                TLog.Log.SaveLogByBusiness($"条码秤配置为13位重量码,将当前文本框文本值:{searchKey} 截取前导码:{nsx},商品条码:{strItemCode},商品重量:{weight},效验码:{jym}");
                int weightVal = 0;

                // A weight that is not an integer stops the search with a message, and the text is
                // reselected for the next scan.
                if (!int.TryParse(weight, out weightVal))
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品重量[{0}]无效.", weight), "商品");
                    txtKeyWord.SelectAll();
                    return;
                }

                // Same mode test as the amount layout. Table mode ignores the parsed weight and
                // searches with the whole text.
                if ((JsMode == "BtnBill" && IsBillOrder) || JsMode == "BtnPos")
                {
                    //存在隐藏的商品分类时取交集
                    var cateids = SysConfig.GetInstance().HideCateIds;
                    // The hidden-category narrowing is repeated here and again makes the removal
                    // from SearchSelectCateItemList last beyond this search.
                    if (!string.IsNullOrEmpty(cateids))
                    {
                        var cateItemArr = cateids.Split(',');
                        for (var i = 0; i < cateItemArr.Length; i++)
                        {
                            SearchSelectCateItemList =
                                SearchSelectCateItemList.Where(p => "'" + p.CategoryId + "'" != cateItemArr[i])
                                    .ToList();

                            if (SearchSelectCateItemList.Count == 0)
                            {
                                break;
                            }
                        }

                    }
                    SelectCateItemList = SearchSelectCateItemList;
                    // The match uses the 5-character item code only, so the weight digits never
                    // affect which products are found.
                    if (!string.IsNullOrEmpty(searchKey) && SelectCateItemList != null)
                    {
                        SelectCateItemList =
                            SelectCateItemList.Where(
                                p =>
                                    p.ItemCode.Contains(strItemCode) ||
                                    p.ItemName.Contains(strItemCode) ||
                                    p.PYCode.ToLower().Contains(strItemCode)).ToList();
                    }
                    // Over 35 matches again fall back to FirstSelectCateItemList before the
                    // single-match test.
                    if (SelectCateItemList.Count > 35)
                    {
                        SelectCateItemList = FirstSelectCateItemList;
                    }

                    if (SelectCateItemList != null && SelectCateItemList.Count == 1)
                    {
                        //加入购物车
                        //业务处理
                        var itemInfo = SelectCateItemList[0];
                        // The weight field sits in the amount's place, so the rebuilt text has the
                        // same 13-character shape as the scan when ItemCode has exactly five
                        // characters.
                        string newBarCode = nsx + itemInfo.ItemCode + weight + jym;
                        if (string.Compare(searchKey.Trim(), newBarCode.Trim(), true) == 0)
                        {
                            // The scanned barcode is stored on the matched item before
                            // ScanSKUByBase runs, as in the amount layout.
                            itemInfo.BarCode = newBarCode;
                            // Products flagged "S" ignore the weight divisor unless UsePcsDecimal
                            // is set. Then the raw field becomes a whole-number quantity, so
                            // "00003" gives 3.
                            if (string.Compare(itemInfo.MeasureFlag, "S", true) == 0)
                            {
                                if (!SysConfig.GetInstance().G_hardwareConfig.UsePcsDecimal)
                                {
                                    // The int weightVal is passed as it is, so "00003" becomes a
                                    // quantity of 3 and no amount is passed.
                                    ScanSKUByBase(itemInfo, true, null, weightVal);

                                }
                                else
                                {
                                    // The weight is scaled by LinkElecZLPlace. With a divisor of
                                    // 1000, "01250" gives 1.250.
                                    ScanSKUByBase(itemInfo, true, null, (decimal)weightVal / SysConfig.LinkElecZLPlace);
                                }
                            }
                            else
                            {
                                // Products not flagged "S" always have their weight scaled. With a
                                // divisor of 1000, "00321" gives 0.321 as the quantity and no
                                // amount.
                                ScanSKUByBase(itemInfo, true, null, (decimal)weightVal / SysConfig.LinkElecZLPlace);

                            }
                        }
                        else
                        {
                            // A rebuilt barcode that differs from the scan adds nothing and shows
                            // nothing to the cashier. Only the log records it.
                            TLog.Log.SaveLogByBusiness(string.Format(
                                "当前文本框文本值:{0},解析后条码值:{1}不一致,无法加入购物车!",
                                searchKey, newBarCode));
                        }

                    }
                    else
                    {
                        // Numbering restarts at 1 for each listed result, as in the amount layout.
                        for (int i = 0; i < SelectCateItemList.Count; i++)
                        {
                            SelectCateItemList[i].LineNo = i + 1;
                        }
                        BindRightItem(1);
                    }
                }
                else
                {
                    // Table mode in this layout matches the whole 13-character text against table
                    // name and code.
                    SelectTableList = SearchSelectTableList;
                    if (!string.IsNullOrEmpty(searchKey))
                    {
                        if (SelectTableList != null)
                        {
                            SelectTableList = SelectTableList.Where(p => p.tableName.Contains(searchKey) || p.tableCode.Contains(searchKey)).ToList();
                        }
                    }
                    else
                    {
                        var areaId = FristSelectAreaItem.Name;
                        if (!string.IsNullOrEmpty(areaId))
                        {
                            SelectTableList = RightTableList.Where(p => p.areaId == areaId).ToList();
                        }
                        else
                        {
                            SelectTableList = RightTableList;
                        }
                    }
                    int nSeq = 1;
                    // Tables are numbered from 1 in list order, as in the other branches.
                    SelectTableList.ToList().ForEach(p => p.lineNo = nSeq++);
                    SelectTableList.OrderBy(p => p.lineNo);
                    BindRightTable(1);
                }
            }
            //判断当前扫描的是否是电子秤条码,如果是电子秤条码分解条码取出SKU和数量
            else if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNEEEEEC", true) == 0 && searchKey.Length == 18 &&
                string.Compare(searchKey.Substring(0, 2), SysConfig.ElecPrefixItem, true) == 0)
            {
                // In this 18-character layout the weight takes characters 7 to 11 and the amount
                // characters 12 to 16. "281234500321012507" gives item code "12345", weight
                // "00321", amount "01250" and last character "7".
                var nsx = searchKey.Substring(0, 2);
                var strItemCode = searchKey.Substring(2, 5);
                var weight = searchKey.Substring(7, 5);
                var money = searchKey.Substring(12, 5);
                var jym = searchKey.Substring(17, 1);
                TLog.Log.SaveLogByBusiness($"条码秤配置为18位重量+金额码,将当前文本框文本值:{searchKey} 截取前导码{nsx},商品条码:{strItemCode},商品重量:{weight}商品金额:{money},效验码:{jym}");
                int weightVal = 0;

                // The weight is checked before the amount, so when both fields are bad only the
                // weight message appears.
                if (!int.TryParse(weight, out weightVal))
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品重量[{0}]无效.", weight), "商品");
                    txtKeyWord.SelectAll();
                    return;
                }

                int moneyVal = 0;

                // Both numeric fields must parse before any product or table search starts.
                if (!int.TryParse(money, out moneyVal))
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品金额[{0}]无效.", money), "商品");
                    txtKeyWord.SelectAll();
                    return;
                }

                // Same mode test as in the other layouts. Table mode ignores both parsed numbers.
                if ((JsMode == "BtnBill" && IsBillOrder) || JsMode == "BtnPos")
                {
                    //存在隐藏的商品分类时取交集
                    var cateids = SysConfig.GetInstance().HideCateIds;
                    if (!string.IsNullOrEmpty(cateids))
                    {
                        var cateItemArr = cateids.Split(',');
                        for (var i = 0; i < cateItemArr.Length; i++)
                        {
                            SearchSelectCateItemList =
                                SearchSelectCateItemList.Where(p => "'" + p.CategoryId + "'" != cateItemArr[i])
                                    .ToList();

                            if (SearchSelectCateItemList.Count == 0)
                            {
                                break;
                            }
                        }

                    }
                    SelectCateItemList = SearchSelectCateItemList;
                    // The filter again uses the 5-character item code, never the weight or amount
                    // digits.
                    if (!string.IsNullOrEmpty(searchKey) && SelectCateItemList != null)
                    {
                        SelectCateItemList =
                            SelectCateItemList.Where(
                                p =>
                                    p.ItemCode.Contains(strItemCode) ||
                                    p.ItemName.Contains(strItemCode) ||
                                    p.PYCode.ToLower().Contains(strItemCode)).ToList();
                    }
                    if (SelectCateItemList.Count > 35)
                    {
                        SelectCateItemList = FirstSelectCateItemList;
                    }

                    if (SelectCateItemList != null && SelectCateItemList.Count == 1)
                    {
                        //加入购物车
                        //业务处理
                        var itemInfo = SelectCateItemList[0];
                        // The rebuilt order must follow the layout, weight then amount, or every
                        // scan fails the comparison.
                        string newBarCode = nsx + itemInfo.ItemCode + weight + money + jym;
                        // As in the 13-character layouts, the comparison only succeeds when
                        // ItemCode has exactly five characters and the scan fits the layout.
                        if (string.Compare(searchKey.Trim(), newBarCode.Trim(), true) == 0)
                        {
                            itemInfo.BarCode = newBarCode;
                            // MeasureFlag "S" is compared ignoring case, so "s" takes the same
                            // path.
                            if (string.Compare(itemInfo.MeasureFlag, "S", true) == 0)
                            {
                                if (!SysConfig.GetInstance().G_hardwareConfig.UsePcsDecimal)
                                {
                                    // An "S" product without UsePcsDecimal still gets the scaled
                                    // amount, but its weight field is passed unscaled as the
                                    // quantity.
                                    ScanSKUByBase(itemInfo, true, (decimal)moneyVal / SysConfig.LinkElecJEPlace, weightVal);

                                }
                                else
                                {
                                    // Both values are scaled here. With divisors of 100 and 1000,
                                    // "01250" and "00321" give an amount of 12.50 and a quantity
                                    // of 0.321.
                                    ScanSKUByBase(itemInfo, true, (decimal)moneyVal / SysConfig.LinkElecJEPlace, (decimal)weightVal / SysConfig.LinkElecZLPlace);
                                }
                            }
                            else
                            {
                                // Products not flagged "S" always get both values scaled, whatever
                                // UsePcsDecimal holds.
                                ScanSKUByBase(itemInfo, true, (decimal)moneyVal / SysConfig.LinkElecJEPlace, (decimal)weightVal / SysConfig.LinkElecZLPlace);

                            }
                        }
                        else
                        {
                            // A mismatch is only logged, and the cart is left unchanged.
                            TLog.Log.SaveLogByBusiness(string.Format(
                                "当前文本框文本值:{0},解析后条码值:{1}不一致,无法加入购物车!",
                                searchKey, newBarCode));
                        }
                    }
                    else
                    {
                        for (int i = 0; i < SelectCateItemList.Count; i++)
                        {
                            SelectCateItemList[i].LineNo = i + 1;
                        }
                        // Zero or several matches are numbered and listed rather than added.
                        BindRightItem(1);
                    }
                }
                else
                {
                    SelectTableList = SearchSelectTableList;
                    if (!string.IsNullOrEmpty(searchKey))
                    {
                        if (SelectTableList != null)
                        {
                            // Table mode matches the whole 18-character text against table name
                            // and code.
                            SelectTableList = SelectTableList.Where(p => p.tableName.Contains(searchKey) || p.tableCode.Contains(searchKey)).ToList();
                        }
                    }
                    else
                    {
                        var areaId = FristSelectAreaItem.Name;
                        if (!string.IsNullOrEmpty(areaId))
                        {
                            SelectTableList = RightTableList.Where(p => p.areaId == areaId).ToList();
                        }
                        else
                        {
                            SelectTableList = RightTableList;
                        }
                    }
                    int nSeq = 1;
                    // Tables are numbered from 1 in list order before binding.
                    SelectTableList.ToList().ForEach(p => p.lineNo = nSeq++);
                    SelectTableList.OrderBy(p => p.lineNo);
                    BindRightTable(1);
                }
            }
            //判断当前扫描的是否是电子秤条码,如果是电子秤条码分解条码取出SKU和数量
            else if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWEEEEENNNNNC", true) == 0 && searchKey.Length == 18 &&
                string.Compare(searchKey.Substring(0, 2), SysConfig.ElecPrefixItem, true) == 0)
            {
                var nsx = searchKey.Substring(0, 2);
                var strItemCode = searchKey.Substring(2, 5);
                // This layout reverses the order of the two values. The weight is read from
                // characters 12 to 16 and the amount from characters 7 to 11. "281234501250003217"
                // gives amount "01250" and weight "00321".
                var weight = searchKey.Substring(12, 5);
                var money = searchKey.Substring(7, 5);
                var jym = searchKey.Substring(17, 1);
                TLog.Log.SaveLogByBusiness($"条码秤配置为18位金额+重量码,将当前文本框文本值:{searchKey} 截取前导码:{nsx},商品条码:{strItemCode},商品重量:{weight}商品金额:{money},效验码:{jym}");
                int weightVal = 0;

                // The weight is still parsed first even though it comes second in the text, so a
                // bad weight is reported before a bad amount.
                if (!int.TryParse(weight, out weightVal))
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品重量[{0}]无效.", weight), "商品");
                    txtKeyWord.SelectAll();
                    return;
                }

                int moneyVal = 0;

                // The amount is parsed second. Both must be integers before the search starts.
                if (!int.TryParse(money, out moneyVal))
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品金额[{0}]无效.", money), "商品");
                    txtKeyWord.SelectAll();
                    return;
                }

                // Same mode test as in the other layouts. Table mode does not use the parsed
                // values.
                if ((JsMode == "BtnBill" && IsBillOrder) || JsMode == "BtnPos")
                {
                    //存在隐藏的商品分类时取交集
                    var cateids = SysConfig.GetInstance().HideCateIds;
                    if (!string.IsNullOrEmpty(cateids))
                    {
                        var cateItemArr = cateids.Split(',');
                        for (var i = 0; i < cateItemArr.Length; i++)
                        {
                            SearchSelectCateItemList =
                                SearchSelectCateItemList.Where(p => "'" + p.CategoryId + "'" != cateItemArr[i])
                                    .ToList();

                            if (SearchSelectCateItemList.Count == 0)
                            {
                                break;
                            }
                        }

                    }
                    SelectCateItemList = SearchSelectCateItemList;
                    // As in every scale layout, only the 5-character item code filters the
                    // products.
                    if (!string.IsNullOrEmpty(searchKey) && SelectCateItemList != null)
                    {
                        SelectCateItemList =
                            SelectCateItemList.Where(
                                p =>
                                    p.ItemCode.Contains(strItemCode) ||
                                    p.ItemName.Contains(strItemCode) ||
                                    p.PYCode.ToLower().Contains(strItemCode)).ToList();
                    }
                    if (SelectCateItemList.Count > 35)
                    {
                        SelectCateItemList = FirstSelectCateItemList;
                    }

                    if (SelectCateItemList != null && SelectCateItemList.Count == 1)
                    {
                        //加入购物车
                        //业务处理
                        var itemInfo = SelectCateItemList[0];
                        // The amount comes before the weight here, matching the offsets used
                        // above.
                        string newBarCode = nsx + itemInfo.ItemCode + money + weight + jym;
                        if (string.Compare(searchKey.Trim(), newBarCode.Trim(), true) == 0)
                        {
                            itemInfo.BarCode = newBarCode;
                            if (string.Compare(itemInfo.MeasureFlag, "S", true) == 0)
                            {
                                if (!SysConfig.GetInstance().G_hardwareConfig.UsePcsDecimal)
                                {
                                    // As in the weight-then-amount layout, an "S" product without
                                    // UsePcsDecimal gets the scaled amount and the raw weight
                                    // integer as quantity.
                                    ScanSKUByBase(itemInfo, true, (decimal)moneyVal / SysConfig.LinkElecJEPlace, weightVal);

                                }
                                else
                                {
                                    // With UsePcsDecimal set, an "S" product is scaled like any
                                    // other product.
                                    ScanSKUByBase(itemInfo, true, (decimal)moneyVal / SysConfig.LinkElecJEPlace, (decimal)weightVal / SysConfig.LinkElecZLPlace);
                                }
                            }
                            else
                            {
                                // Products not flagged "S" get both values scaled by their
                                // divisors.
                                ScanSKUByBase(itemInfo, true, (decimal)moneyVal / SysConfig.LinkElecJEPlace, (decimal)weightVal / SysConfig.LinkElecZLPlace);

                            }
                        }
                        else
                        {
                            // A mismatch is only logged, the same as in the other layouts.
                            TLog.Log.SaveLogByBusiness(string.Format(
                                "当前文本框文本值:{0},解析后条码值:{1}不一致,无法加入购物车!",
                                searchKey, newBarCode));
                        }
                    }
                    else
                    {
                        // Listed matches are numbered from 1 before binding.
                        for (int i = 0; i < SelectCateItemList.Count; i++)
                        {
                            SelectCateItemList[i].LineNo = i + 1;
                        }
                        BindRightItem(1);
                    }
                }
                else
                {
                    SelectTableList = SearchSelectTableList;
                    if (!string.IsNullOrEmpty(searchKey))
                    {
                        if (SelectTableList != null)
                        {
                            // Table mode matches the whole text against table name and code.
                            SelectTableList = SelectTableList.Where(p => p.tableName.Contains(searchKey) || p.tableCode.Contains(searchKey)).ToList();
                        }
                    }
                    else
                    {
                        var areaId = FristSelectAreaItem.Name;
                        if (!string.IsNullOrEmpty(areaId))
                        {
                            SelectTableList = RightTableList.Where(p => p.areaId == areaId).ToList();
                        }
                        else
                        {
                            SelectTableList = RightTableList;
                        }
                    }
                    int nSeq = 1;
                    // Tables are numbered from 1 in list order before binding.
                    SelectTableList.ToList().ForEach(p => p.lineNo = nSeq++);
                    SelectTableList.OrderBy(p => p.lineNo);
                    BindRightTable(1);
                }
            }
            else
            {
                // Plain keyword search, used for any text that fits no configured scale layout,
                // including empty text.
                searchKey = txtKeyWord.Text.Trim();
                // The mode test decides between product and table search, the same as for scale
                // barcodes.
                if ((JsMode == "BtnBill" && IsBillOrder) || JsMode == "BtnPos")
                {
                    //存在隐藏的商品分类时取交集
                    var cateids = SysConfig.GetInstance().HideCateIds;
                    // Hidden categories are removed from SearchSelectCateItemList here too, so
                    // every search path leaves that list narrowed.
                    if (!string.IsNullOrEmpty(cateids))
                    {
                        var cateItemArr = cateids.Split(',');
                        for (var i = 0; i < cateItemArr.Length; i++)
                        {
                            SearchSelectCateItemList =
                                SearchSelectCateItemList.Where(p => "'" + p.CategoryId + "'" != cateItemArr[i])
                                    .ToList();

                            if (SearchSelectCateItemList.Count == 0)
                            {
                                break;
                            }
                        }

                    }
                    SelectCateItemList = SearchSelectCateItemList;
                    // An empty keyword skips filtering, so every visible product remains, subject
                    // to the 35-item fallback.
                    if (!string.IsNullOrEmpty(searchKey) && SelectCateItemList != null)
                    {
                        // The whole keyword is used here. A 13-digit scan whose prefix does not
                        // match ElecPrefixItem is searched as plain text. The keyword is not
                        // lowered, so "abc" matches a pinyin code "ABC" but "ABC" does not.
                        SelectCateItemList = SelectCateItemList.Where(p => p.ItemCode.Contains(searchKey) || p.ItemName.Contains(searchKey) || p.PYCode.ToLower().Contains(searchKey)).ToList();
                    }
                    if (SelectCateItemList.Count > 35)
                    {
                        SelectCateItemList = FirstSelectCateItemList;
                    }
                    if (SelectCateItemList != null && SelectCateItemList.Count == 1)
                    {
                        // Without scale data, the single match is added through ScanSKU rather
                        // than ScanSKUByBase.
                        var itemInfo = SelectCateItemList[0];
                        // A single keyword match is added with ScanSKU, with no scale weight or
                        // amount.
                        ScanSKU(itemInfo);

                    }
                    else
                    {
                        // Several matches, or none, are numbered from 1 and listed for the
                        // cashier.
                        for (int i = 0; i < SelectCateItemList.Count; i++)
                        {
                            SelectCateItemList[i].LineNo = i + 1;
                        }
                        BindRightItem(1);
                    }

                }
                else
                {
                    SelectTableList = SearchSelectTableList;
                    if (!string.IsNullOrEmpty(searchKey))
                    {
                        if (SelectTableList != null)
                        {
                            // A non-empty keyword filters SearchSelectTableList by name or code,
                            // case-sensitively.
                            SelectTableList = SelectTableList.Where(p => p.tableName.Contains(searchKey) || p.tableCode.Contains(searchKey)).ToList();
                        }
                    }
                    else
                    {
                        // An empty keyword lists tables by the first selected area instead of
                        // filtering by text.
                        var areaId = FristSelectAreaItem.Name;
                        if (!string.IsNullOrEmpty(areaId))
                        {
                            SelectTableList = RightTableList.Where(p => p.areaId == areaId).ToList();
                        }
                        else
                        {
                            SelectTableList = RightTableList;
                        }
                    }
                    int nSeq = 1;
                    // Tables are numbered from 1 in their current order before binding.
                    SelectTableList.ToList().ForEach(p => p.lineNo = nSeq++);
                    SelectTableList.OrderBy(p => p.lineNo);
                    // The table list is bound after numbering, as in the scale branches.
                    BindRightTable(1);
                }
            }
            // The text is reselected on every path that reaches here, so the next scan or
            // keystroke replaces it.
            txtKeyWord.SelectAll();
        }
    }
}
