/*
 * 本模块是销售最核心的功能，是一个完整的销售过程。
 *在这个模块里包含了销售，开单，退货，取单，结算，等环节的处理。
 *通过订单明细表（mstorder,dstorder）来保存完整的订单信息，通过对订单明细表的查询组合刷新录入界面。
 * 
 * */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Security.Cryptography;

using DrasaRia;

using DrasaRia.API;
using DrasaRia.AiManage;
using DrasaRia.Common;
using DrasaRia.CustManage;
using DrasaRia.CustManageUI;
using DrasaRia.Device;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.ManageUI;
using DrasaRia.Pay;
using DrasaRia.ReportUI;
using DrasaRia.ResultModel;
using DrasaRia.StockManage;
using DrasaRia.StockManage.Entity;
using DrasaRia.SysManage;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManageUI;
using DrasaRia.TBLog;
using DrasaRia.TControl;
using DrasaRia.TData;
using Newtonsoft.Json;
using System.Drawing.Drawing2D;
using System.Speech.Synthesis;
using DrasaRia.Report;
using NAudio.Wave;
using DrasaRia.GoodTraffic;
using CommonHelper;

using ZXing;
using DrasaRia.CustManage.Entity;
using FrmHelper;
using System.Data.SqlClient;
using DrasaRia.TLog;


namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 销售管理，退货管理主界面。
    /// </summary>
    public partial class FrmXxMainLocal : BaseForm
    {

        #region 点击搜索按钮事件 可以在此实现具体的搜索逻辑

        /// <summary>
        /// Handles a search or a scale barcode typed or scanned into txtKeyWord. When ElecBarRule
        /// names one of four scale-label layouts, the text has that layout's length and it starts
        /// with ElecPrefixItem, the fixed-width fields are cut out and a single matching item is
        /// sent to ScanSKUByBase with its amount and/or weight. Any other text is a free-text
        /// search. In item modes the results go to the right-hand item list through BindRightItem;
        /// otherwise they go to the table list through BindRightTable.
        /// </summary>
        private void BtnSearchClick(object sender, EventArgs e)
        {
            // The trimmed text is the only input. Every branch below reads its fields from it by
            // fixed position.
            string searchKey = txtKeyWord.Text.Trim();
            // Each condition is tested in order: rule, then exact length, then prefix. The Length
            // check runs before Substring(0, 2), so text shorter than two characters never reaches
            // Substring. Both comparisons ignore case. In the rule string, the positions line up
            // with the Substring calls below: two F for the prefix, five W for the item code, five
            // E for the amount and one C for the final check character.
            if (string.Compare(DrasaRia.SysConfig.ElecBarRule, "FFWWWWWEEEEEC", true) == 0 &&
                searchKey.Length == 13 &&
                string.Compare(searchKey.Substring(0, 2), SysConfig.ElecPrefixItem, true) == 0)
            {
                // Worked layout for 13 characters: "2112345012349" gives preCode "21", itemCode
                // "12345", moneyS "01234" and verCode "9". The final character is only carried
                // along and compared as text later. It is never computed or checked arithmetically
                // here.
                string preCode = searchKey.Substring(0, 2);
                string itemCode = searchKey.Substring(2, 5);
                string moneyS = searchKey.Substring(7, 5);
                string verCode = searchKey.Substring(12, 1);

                TLog.Log.SaveLogByBusiness(string.Format("条码秤配置为13位金额码,将当前文本框文本值:{0} 截取前导码:{1},商品条码:{2},商品金额:{3},效验码:{4}", searchKey, preCode, itemCode, moneyS, verCode));

                // int.TryParse accepts leading zeros, so "01234" becomes 1234. A field holding
                // letters or spaces fails, shows a message and selects the text for re-entry
                // without touching any list.
                int money = 0;
                if (!int.TryParse(moneyS, out money))
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品金额[{0}]无效.", moneyS), "商品");
                    this.txtKeyWord.SelectAll();
                    return;
                }

                // && binds tighter than ||, so this reads (BtnBill and IsBillOrder) or BtnPos.
                // Only those modes search items. Every other mode falls through to the table
                // search in the else block.
                if ((JsMode == "BtnBill" && IsBillOrder || JsMode == "BtnPos"))
                {
                    // HideCateIds is a comma-separated list. Each entry is compared with the
                    // category id wrapped in single quotes, so an entry only hides a category when
                    // it is written with quotes, such as 'A01'.
                    var cateIdsStr = SysConfig.GetInstance().HideCateIds;
                    if (cateIdsStr != null && cateIdsStr.Length > 0)
                    {
                        var temp2 = cateIdsStr.Split(',');
                        for (var i = 0; i < temp2.Length; i++)
                        {
                            // The result is written back to the shared SearchSelectCateItemList
                            // field, so hidden categories stay removed for every later search.
                            // ToList runs the filter immediately, which makes the lambda use the
                            // current temp2[i] rather than a later value of the loop index.
                            SearchSelectCateItemList = SearchSelectCateItemList.Where(p => "'" + p.CategoryId + "'" != temp2[i]).ToList();
                            // Once nothing is left, further entries cannot remove anything, so the
                            // loop stops early.
                            if (SearchSelectCateItemList.Count == 0)
                            {
                                break;
                            }
                        }
                    }
                    // From here the text filter builds a new list with Where/ToList. The shared
                    // SearchSelectCateItemList therefore keeps all non-hidden items for the next
                    // search.
                    SelectCateItemList = SearchSelectCateItemList;

                    // In this branch searchKey is always 13 characters, so this test always
                    // passes. Only the free-text branch at the end can see an empty key.
                    if (!string.IsNullOrEmpty(searchKey))
                    {
                        if (SelectCateItemList != null)
                        {
                            // The five-digit item code, not the whole barcode, is the search term.
                            // It can match anywhere in the item code or name, or in the lowered
                            // pinyin code. This means "12345" also matches an item coded "912345",
                            // which is why the single result is re-checked below.
                            SelectCateItemList = SelectCateItemList.Where(p => p.ItemCode.Contains(itemCode)
                            || p.ItemName.Contains(itemCode) || p.PYCode.ToLower().Contains(itemCode)).ToList();
                        }


                    }

                    // The 35-row limit is a count of matches. When it is exceeded, the category's
                    // default list from FirstSelectCateItemList is shown instead of the filtered
                    // rows.
                    if (SelectCateItemList.Count > 35)//查到的数据量超过了35行，则用本类默认类别查找出的列表数据
                    {
                        SelectCateItemList = FirstSelectCateItemList;
                    }

                    // Only exactly one candidate is treated as a scan. With zero or several
                    // candidates, the list is renumbered and shown so the user can pick.
                    if (SelectCateItemList != null && SelectCateItemList.Count == 1)//在搜索到结果的情况下，直接加入结果到到购物侧
                    {
                        ItemMaster item = SelectCateItemList[0];
                        // The barcode is rebuilt from the candidate's full ItemCode. If the item
                        // code is "12345", the result is "21"+"12345"+"01234"+"9", which equals
                        // the input. If the code is "912345", the result has 14 characters and
                        // cannot equal the input.
                        string barCode = preCode + item.ItemCode + moneyS + verCode;
                        // This case-insensitive equality is what proves the single candidate
                        // really is the scale item. A partial or name match fails here and is only
                        // logged.
                        if (string.Compare(searchKey.Trim(), barCode.Trim(), true) == 0)
                        {
                            item.BarCode = barCode;
                            // The third argument carries the amount, here the integer amount
                            // divided by LinkElecJEPlace. For example, 1234 with a divisor of 100
                            // would give 12.34. The quantity is passed as null, so ScanSKUByBase
                            // decides it. The label barcode is stored on the item first.
                            this.ScanSKUByBase(item, true, (decimal)money / SysConfig.LinkElecJEPlace, null);
                        }
                        else
                        {
                            // On a mismatch nothing is added to the cart and the right-hand list
                            // is not rebound, so the screen keeps showing what it showed before.
                            TLog.Log.SaveLogByBusiness(string.Format("当前文本框文本值:{0},解析后条码值:{1}不一致,无法加入购物车!", searchKey, barCode));
                        }
                    }
                    else
                    {
                        // LineNo is numbered from 1 in the current list order, so the grid shows
                        // consecutive row numbers after each filter.
                        for (int i = 0; i < SelectCateItemList.Count; i++)
                        {
                            SelectCateItemList[i].LineNo = i + 1;
                        }

                        // Shows the first page of the renumbered list.
                        this.BindRightItem(1);
                    }

                }
                else
                {
                    // Table modes start from the shared SearchSelectTableList and never change it.
                    // Filtering creates a new list.
                    SelectTableList = SearchSelectTableList;

                    // With the 13-character barcode this test is always true. The area-based else
                    // path below only runs in the free-text branch.
                    if (!string.IsNullOrEmpty(searchKey))
                    {
                        if (SelectTableList != null)
                        {
                            // Both table name and table code are searched with the full text,
                            // using case-sensitive substring matching.
                            SelectTableList = SelectTableList.Where(p => p.tableName.Contains(searchKey)
                            || p.tableCode.Contains(searchKey)).ToList();
                        }
                    }
                    else
                    {
                        // With an empty key, the tables of the area in FristSelectAreaItem are
                        // shown. An empty area name means all tables in RightTableList.
                        var Id = FristSelectAreaItem.Name;
                        if (!string.IsNullOrEmpty(Id))
                        {
                            SelectTableList = RightTableList.Where(p => p.areaId == Id).ToList();
                        }
                        else
                        {
                            SelectTableList = RightTableList;
                        }
                    }

                    // lineNo is assigned from 1 in the current list order before the table list is
                    // bound.
                    int nSeq = 1;
                    SelectTableList.ToList().ForEach(p => p.lineNo = nSeq++);
                    SelectTableList.OrderBy(p => p.lineNo);

                    // Shows the first page of the table list.
                    this.BindRightTable(1);
                }
            }
            else if (
                string.Compare(DrasaRia.SysConfig.ElecBarRule, "FFWWWWWNNNNNC", true) == 0 &&
                searchKey.Length == 13 &&
              string.Compare(searchKey.Substring(0, 2), SysConfig.ElecPrefixItem, true) == 0)
            {
                // Weight layout: "2112345003219" gives item code "12345" and weight field "00321".
                // It has the same positions as the amount layout, but the fields at positions 7 to
                // 11 mean weight, so no amount is passed on.
                string preCode = searchKey.Substring(0, 2);
                string itemCode = searchKey.Substring(2, 5);
                string storageS = searchKey.Substring(7, 5);
                string verCode = searchKey.Substring(12, 1);

                TLog.Log.SaveLogByBusiness(string.Format("条码秤配置为13位重量码,将当前文本框文本值:{0} 截取前导码:{1},商品条码:{2},商品重量:{3},效验码:{4}", searchKey, preCode, itemCode, storageS, verCode));



                // The weight is parsed the same way as the amount above, and a non-numeric field
                // stops with a message before any list is touched.
                int storage = 0;

                if (!int.TryParse(storageS, out storage))
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品重量[{0}]无效.", storageS), "商品");
                    this.txtKeyWord.SelectAll();
                    return;
                }

                // The item search below repeats the amount branch step by step, including the
                // shared hidden-category pruning and the 35-row fallback. It differs only in how
                // the single match is added to the cart.
                if ((JsMode == "BtnBill" && IsBillOrder || JsMode == "BtnPos"))
                {
                    var cateIdsStr = SysConfig.GetInstance().HideCateIds;
                    if (cateIdsStr != null && cateIdsStr.Length > 0)
                    {
                        var temp2 = cateIdsStr.Split(',');
                        for (var i = 0; i < temp2.Length; i++)
                        {
                            SearchSelectCateItemList = SearchSelectCateItemList.Where(p => "'" + p.CategoryId + "'" != temp2[i]).ToList();
                            if (SearchSelectCateItemList.Count == 0)
                            {
                                break;
                            }
                        }
                    }
                    SelectCateItemList = SearchSelectCateItemList;

                    if (!string.IsNullOrEmpty(searchKey))
                    {
                        if (SelectCateItemList != null)
                        {
                            SelectCateItemList = SelectCateItemList.Where(p => p.ItemCode.Contains(itemCode)
                            || p.ItemName.Contains(itemCode) || p.PYCode.ToLower().Contains(itemCode)).ToList();
                        }


                    }

                    if (SelectCateItemList.Count > 35)//查到的数据量超过了35行，则用本类默认类别查找出的列表数据
                    {
                        SelectCateItemList = FirstSelectCateItemList;
                    }

                    if (SelectCateItemList != null && SelectCateItemList.Count == 1)//在搜索到结果的情况下，直接加入结果到到购物侧
                    {
                        ItemMaster item = SelectCateItemList[0];
                        // The rebuilt code uses the weight field where the amount branch used the
                        // amount field, so the same exact-equality check confirms the item.
                        string barCode = preCode + item.ItemCode + storageS + verCode;
                        if (string.Compare(searchKey.Trim(), barCode.Trim(), true) == 0)
                        {
                            item.BarCode = barCode;
                            //重量码下，按计量方式和是否允许小数换算数量
                            if (string.Compare(item.MeasureFlag, MeasureFlagType.S.ToString(), true) == 0)
                            {
                                // For items whose MeasureFlag is S (compared ignoring case),
                                // UsePcsDecimal decides whether the field is a whole count or a
                                // scaled decimal.
                                if (SysConfig.GetInstance().G_hardwareConfig.UsePcsDecimal == false)
                                {
                                    // With decimals off, the raw integer is the quantity: "00003"
                                    // becomes 3. The amount is null.
                                    this.ScanSKUByBase(item, true, null, storage);
                                }
                                else
                                {
                                    // With decimals on, the field is scaled. For example, 321 with
                                    // a LinkElecZLPlace of 1000 would give 0.321.
                                    this.ScanSKUByBase(item, true, null, (decimal)storage / SysConfig.LinkElecZLPlace);
                                }

                            }
                            else
                            {
                                // Every other measure flag always uses the scaled weight, whatever
                                // UsePcsDecimal says.
                                this.ScanSKUByBase(item, true, null, (decimal)storage / SysConfig.LinkElecZLPlace);
                            }

                        }
                        else
                        {
                            // A failed equality check adds nothing and leaves the displayed list
                            // unchanged.
                            TLog.Log.SaveLogByBusiness(string.Format("当前文本框文本值:{0},解析后条码值:{1}不一致,无法加入购物车!", searchKey, barCode));
                        }
                    }
                    else
                    {
                        // Zero or several candidates are listed for manual choice instead of being
                        // added.
                        for (int i = 0; i < SelectCateItemList.Count; i++)
                        {
                            SelectCateItemList[i].LineNo = i + 1;
                        }

                        this.BindRightItem(1);
                    }

                }
                else
                {
                    // Table modes ignore the barcode fields and filter tables by the full scanned
                    // text, as in the amount branch.
                    SelectTableList = SearchSelectTableList;

                    if (!string.IsNullOrEmpty(searchKey))
                    {
                        if (SelectTableList != null)
                        {
                            SelectTableList = SelectTableList.Where(p => p.tableName.Contains(searchKey)
                            || p.tableCode.Contains(searchKey)).ToList();
                        }
                    }
                    else
                    {
                        var Id = FristSelectAreaItem.Name;
                        if (!string.IsNullOrEmpty(Id))
                        {
                            SelectTableList = RightTableList.Where(p => p.areaId == Id).ToList();
                        }
                        else
                        {
                            SelectTableList = RightTableList;
                        }
                    }

                    // The table rows are renumbered from 1 before the first page is bound.
                    int nSeq = 1;
                    SelectTableList.ToList().ForEach(p => p.lineNo = nSeq++);
                    SelectTableList.OrderBy(p => p.lineNo);

                    this.BindRightTable(1);
                }
            }
            else if (
                string.Compare(DrasaRia.SysConfig.ElecBarRule, "FFWWWWWNNNNNEEEEEC", true) == 0
                && searchKey.Length == 18
              &&
               string.Compare(searchKey.Substring(0, 2), SysConfig.ElecPrefixItem, true) == 0)
            {
                // 18-character layout with weight first and amount second. "211234500321012349"
                // gives weight "00321", amount "01234" and check "9".
                string preCode = searchKey.Substring(0, 2);
                string itemCode = searchKey.Substring(2, 5);
                string qtyValue = searchKey.Substring(7, 5);
                string mnyValue = searchKey.Substring(12, 5);
                string verchk = searchKey.Substring(17, 1);

                TLog.Log.SaveLogByBusiness(string.Format("条码秤配置为18位重量+金额码,将当前文本框文本值:{0} 截取前导码{1},商品条码:{2},商品重量:{3}商品金额:{4},效验码:{5}", searchKey, preCode, itemCode, qtyValue, mnyValue, verchk));



                // Both fields must parse. The weight is checked first, so a bad weight is reported
                // even when the amount is also bad.
                int qty = 0;

                if (!int.TryParse(qtyValue, out qty))
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品重量[{0}]无效.", qtyValue), "商品");
                    this.txtKeyWord.SelectAll();
                    return;
                }

                int money = 0;

                // A non-numeric amount field stops here with its own message, after the weight has
                // already been accepted.
                if (!int.TryParse(mnyValue, out money))
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品金额[{0}]无效.", mnyValue), "商品");
                    this.txtKeyWord.SelectAll();
                    return;
                }

                // Item search and table search follow the same steps as the 13-character branches.
                if ((JsMode == "BtnBill" && IsBillOrder || JsMode == "BtnPos"))
                {
                    var cateIdsStr = SysConfig.GetInstance().HideCateIds;
                    if (cateIdsStr != null && cateIdsStr.Length > 0)
                    {
                        var temp2 = cateIdsStr.Split(',');
                        for (var i = 0; i < temp2.Length; i++)
                        {
                            SearchSelectCateItemList = SearchSelectCateItemList.Where(p => "'" + p.CategoryId + "'" != temp2[i]).ToList();
                            if (SearchSelectCateItemList.Count == 0)
                            {
                                break;
                            }
                        }
                    }
                    SelectCateItemList = SearchSelectCateItemList;

                    if (!string.IsNullOrEmpty(searchKey))
                    {
                        if (SelectCateItemList != null)
                        {
                            SelectCateItemList = SelectCateItemList.Where(p => p.ItemCode.Contains(itemCode)
                            || p.ItemName.Contains(itemCode) || p.PYCode.ToLower().Contains(itemCode)).ToList();
                        }


                    }

                    if (SelectCateItemList.Count > 35)//查到的数据量超过了35行，则用本类默认类别查找出的列表数据
                    {
                        SelectCateItemList = FirstSelectCateItemList;
                    }

                    if (SelectCateItemList != null && SelectCateItemList.Count == 1)//在搜索到结果的情况下，直接加入结果到到购物侧
                    {
                        ItemMaster item = SelectCateItemList[0];
                        // The fields are rebuilt in the order weight then amount, matching this
                        // layout.
                        string barCode = preCode + item.ItemCode + qtyValue + mnyValue + verchk;
                        if (string.Compare(searchKey.Trim(), barCode.Trim(), true) == 0)
                        {
                            item.BarCode = barCode;
                            //重量码下，按计量方式和是否允许小数换算数量
                            if (string.Compare(item.MeasureFlag, MeasureFlagType.S.ToString(), true) == 0)
                            {
                                // This branch passes both values: the scaled amount, and the
                                // quantity chosen by MeasureFlag and UsePcsDecimal as in the
                                // weight-only branch.
                                if (SysConfig.GetInstance().G_hardwareConfig.UsePcsDecimal == false)
                                {
                                    // A piece-counted item with decimals off takes the raw weight
                                    // integer as the count alongside the scaled amount.
                                    this.ScanSKUByBase(item, true, (decimal)money / SysConfig.LinkElecJEPlace, qty);
                                }
                                else
                                {
                                    // A piece-counted item with decimals on takes the weight
                                    // scaled by LinkElecZLPlace.
                                    this.ScanSKUByBase(item, true, (decimal)money / SysConfig.LinkElecJEPlace, (decimal)qty / SysConfig.LinkElecZLPlace);
                                }


                            }
                            else
                            {
                                // Other measure flags always take the scaled weight together with
                                // the scaled amount.
                                this.ScanSKUByBase(item, true, (decimal)money / SysConfig.LinkElecJEPlace, (decimal)qty / SysConfig.LinkElecZLPlace);
                            }
                        }
                        else
                        {
                            // A mismatch only writes a log entry. Neither the cart nor the list
                            // changes.
                            TLog.Log.SaveLogByBusiness(string.Format("当前文本框文本值:{0},解析后条码值:{1}不一致,无法加入购物车!", searchKey, barCode));
                        }
                    }
                    else
                    {
                        for (int i = 0; i < SelectCateItemList.Count; i++)
                        {
                            SelectCateItemList[i].LineNo = i + 1;
                        }

                        this.BindRightItem(1);
                    }

                }
                else
                {
                    // Table modes use the full 18-character text as the table search term.
                    SelectTableList = SearchSelectTableList;

                    if (!string.IsNullOrEmpty(searchKey))
                    {
                        if (SelectTableList != null)
                        {
                            SelectTableList = SelectTableList.Where(p => p.tableName.Contains(searchKey)
                            || p.tableCode.Contains(searchKey)).ToList();
                        }
                    }
                    else
                    {
                        var Id = FristSelectAreaItem.Name;
                        if (!string.IsNullOrEmpty(Id))
                        {
                            SelectTableList = RightTableList.Where(p => p.areaId == Id).ToList();
                        }
                        else
                        {
                            SelectTableList = RightTableList;
                        }
                    }

                    int nSeq = 1;
                    SelectTableList.ToList().ForEach(p => p.lineNo = nSeq++);
                    SelectTableList.OrderBy(p => p.lineNo);

                    this.BindRightTable(1);
                }
            }
            else if (
                string.Compare(DrasaRia.SysConfig.ElecBarRule, "FFWWWWWEEEEENNNNNC", true) == 0
                && searchKey.Length == 18 &&
               string.Compare(searchKey.Substring(0, 2), SysConfig.ElecPrefixItem, true) == 0)
            {
                // Same 18-character length as the previous branch, but the amount comes first.
                // "211234501234003219" gives amount "01234" and weight "00321". ElecBarRule alone
                // decides which branch reads the fields.
                string preCode = searchKey.Substring(0, 2);
                string itemCode = searchKey.Substring(2, 5);
                string mnyValue = searchKey.Substring(7, 5);
                string qtyValue = searchKey.Substring(12, 5);
                string verchk = searchKey.Substring(17, 1);

                // The weight and amount fields are parsed in the same order and with the same
                // messages as in the previous branch, even though their positions are swapped.
                TLog.Log.SaveLogByBusiness(string.Format("条码秤配置为18位金额+重量码,将当前文本框文本值:{0} 截取前导码:{1},商品条码:{2},商品重量:{3}商品金额:{4},效验码:{5}", searchKey, preCode, itemCode, qtyValue, mnyValue, verchk));



                int qty = 0;

                if (!int.TryParse(qtyValue, out qty))
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品重量[{0}]无效.", qtyValue), "商品");
                    this.txtKeyWord.SelectAll();
                    return;
                }

                int money = 0;

                if (!int.TryParse(mnyValue, out money))
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品金额[{0}]无效.", mnyValue), "商品");
                    this.txtKeyWord.SelectAll();
                    return;
                }

                if ((JsMode == "BtnBill" && IsBillOrder || JsMode == "BtnPos"))
                {
                    var cateIdsStr = SysConfig.GetInstance().HideCateIds;
                    if (cateIdsStr != null && cateIdsStr.Length > 0)
                    {
                        var temp2 = cateIdsStr.Split(',');
                        for (var i = 0; i < temp2.Length; i++)
                        {
                            SearchSelectCateItemList = SearchSelectCateItemList.Where(p => "'" + p.CategoryId + "'" != temp2[i]).ToList();
                            if (SearchSelectCateItemList.Count == 0)
                            {
                                break;
                            }
                        }
                    }
                    SelectCateItemList = SearchSelectCateItemList;

                    if (!string.IsNullOrEmpty(searchKey))
                    {
                        if (SelectCateItemList != null)
                        {
                            SelectCateItemList = SelectCateItemList.Where(p => p.ItemCode.Contains(itemCode)
                            || p.ItemName.Contains(itemCode) || p.PYCode.ToLower().Contains(itemCode)).ToList();
                        }


                    }

                    if (SelectCateItemList.Count > 35)//查到的数据量超过了35行，则用本类默认类别查找出的列表数据
                    {
                        SelectCateItemList = FirstSelectCateItemList;
                    }

                    if (SelectCateItemList != null && SelectCateItemList.Count == 1)//在搜索到结果的情况下，直接加入结果到到购物侧
                    {
                        ItemMaster item = SelectCateItemList[0];
                        // The rebuilt order is amount then weight, so a label in the other
                        // 18-character layout fails this comparison.
                        string barCode = preCode + item.ItemCode + mnyValue + qtyValue + verchk;
                        if (string.Compare(searchKey.Trim(), barCode.Trim(), true) == 0)
                        {
                            item.BarCode = barCode;
                            //重量码下，按计量方式和是否允许小数换算数量
                            if (string.Compare(item.MeasureFlag, MeasureFlagType.S.ToString(), true) == 0)
                            {
                                if (SysConfig.GetInstance().G_hardwareConfig.UsePcsDecimal == false)
                                {
                                    // Argument order to ScanSKUByBase stays amount then quantity,
                                    // whatever the field order in the barcode.
                                    this.ScanSKUByBase(item, true, (decimal)money / SysConfig.LinkElecJEPlace, qty);
                                }
                                else
                                {
                                    // Scaled weight for piece-counted items with decimals on,
                                    // alongside the scaled amount.
                                    this.ScanSKUByBase(item, true, (decimal)money / SysConfig.LinkElecJEPlace, (decimal)qty / SysConfig.LinkElecZLPlace);
                                }


                            }
                            else
                            {
                                this.ScanSKUByBase(item, true, (decimal)money / SysConfig.LinkElecJEPlace, (decimal)qty / SysConfig.LinkElecZLPlace);
                            }
                        }
                        else
                        {
                            TLog.Log.SaveLogByBusiness(string.Format("当前文本框文本值:{0},解析后条码值:{1}不一致,无法加入购物车!", searchKey, barCode));
                        }
                    }
                    else
                    {
                        for (int i = 0; i < SelectCateItemList.Count; i++)
                        {
                            SelectCateItemList[i].LineNo = i + 1;
                        }

                        this.BindRightItem(1);
                    }

                }
                else
                {
                    // Table modes again filter by the whole scanned text.
                    SelectTableList = SearchSelectTableList;

                    if (!string.IsNullOrEmpty(searchKey))
                    {
                        if (SelectTableList != null)
                        {
                            SelectTableList = SelectTableList.Where(p => p.tableName.Contains(searchKey)
                            || p.tableCode.Contains(searchKey)).ToList();
                        }
                    }
                    else
                    {
                        var Id = FristSelectAreaItem.Name;
                        if (!string.IsNullOrEmpty(Id))
                        {
                            SelectTableList = RightTableList.Where(p => p.areaId == Id).ToList();
                        }
                        else
                        {
                            SelectTableList = RightTableList;
                        }
                    }

                    int nSeq = 1;
                    SelectTableList.ToList().ForEach(p => p.lineNo = nSeq++);
                    SelectTableList.OrderBy(p => p.lineNo);

                    this.BindRightTable(1);
                }
            }
            else
            {
                // This reads the same trimmed text as at the start. It is the path for ordinary
                // codes, names and pinyin, and for any text that failed the rule, length or prefix
                // test above.
                searchKey = txtKeyWord.Text.Trim();
                // The same mode test as above decides between searching items and searching
                // tables.
                if ((JsMode == "BtnBill" && IsBillOrder || JsMode == "BtnPos"))
                {
                    var cateIdsStr = SysConfig.GetInstance().HideCateIds;
                    if (cateIdsStr != null && cateIdsStr.Length > 0)
                    {
                        var temp2 = cateIdsStr.Split(',');
                        for (var i = 0; i < temp2.Length; i++)
                        {
                            SearchSelectCateItemList = SearchSelectCateItemList.Where(p => "'" + p.CategoryId + "'" != temp2[i]).ToList();
                            if (SearchSelectCateItemList.Count == 0)
                            {
                                break;
                            }
                        }
                    }
                    // Hidden categories have already been pruned from the shared list before this
                    // assignment, as in the barcode branches.
                    SelectCateItemList = SearchSelectCateItemList;

                    if (!string.IsNullOrEmpty(searchKey))
                    {
                        if (SelectCateItemList != null)
                        {
                            // The whole key is the search term here. Matching is case-sensitive,
                            // so only a lower-case key can match the lowered pinyin code.
                            SelectCateItemList = SelectCateItemList.Where(p => p.ItemCode.Contains(searchKey)
                            || p.ItemName.Contains(searchKey) || p.PYCode.ToLower().Contains(searchKey)).ToList();
                        }


                    }

                    // More than 35 matches falls back to the category's default list, so a short
                    // key such as one letter usually shows the default list instead.
                    if (SelectCateItemList.Count > 35)//查到的数据量超过了35行，则用本类默认类别查找出的列表数据
                    {
                        SelectCateItemList = FirstSelectCateItemList;
                    }

                    // An empty key keeps the whole pruned list. This usually gives many rows, so
                    // it goes to the list view rather than the cart.
                    if (SelectCateItemList != null && SelectCateItemList.Count == 1)//在搜索到结果的情况下，直接加入结果到到购物侧
                    {
                        ItemMaster item = SelectCateItemList[0];
                        // A single free-text match is added through ScanSKU with no amount or
                        // weight from a label.
                        ScanSKU(item);
                    }
                    else
                    {
                        // With zero or several matches, the rows are renumbered before display, so
                        // an empty result shows an empty first page.
                        for (int i = 0; i < SelectCateItemList.Count; i++)
                        {
                            SelectCateItemList[i].LineNo = i + 1;
                        }

                        this.BindRightItem(1);
                    }

                }
                else
                {
                    // Table modes start from the unchanged shared table list.
                    SelectTableList = SearchSelectTableList;

                    if (!string.IsNullOrEmpty(searchKey))
                    {
                        if (SelectTableList != null)
                        {
                            SelectTableList = SelectTableList.Where(p => p.tableName.Contains(searchKey)
                            || p.tableCode.Contains(searchKey)).ToList();
                        }
                    }
                    else
                    {
                        // Only here can the key be empty. The current area's tables are then
                        // shown, or all tables when the area name is empty.
                        var Id = FristSelectAreaItem.Name;
                        if (!string.IsNullOrEmpty(Id))
                        {
                            SelectTableList = RightTableList.Where(p => p.areaId == Id).ToList();
                        }
                        else
                        {
                            SelectTableList = RightTableList;
                        }
                    }

                    // lineNo restarts at 1 on every search.
                    int nSeq = 1;
                    SelectTableList.ToList().ForEach(p => p.lineNo = nSeq++);
                    SelectTableList.OrderBy(p => p.lineNo);

                    // Shows the first page of the filtered tables.
                    this.BindRightTable(1);
                }
            }

            // Selecting the text after every completed search lets the next scan or keystroke
            // replace it. The early returns above do the same before leaving.
            this.txtKeyWord.SelectAll();
        }
        #endregion
    }
}
