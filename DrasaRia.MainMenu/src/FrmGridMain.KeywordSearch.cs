/*
 * Turns text typed or scanned into the keyword box into a sale action by trying several readings
 * in a fixed order and stopping at the first that applies. A mobile payment code goes to the pay
 * handler. Text matching one of four configured scale-label layouts is cut by position into item
 * code, amount and weight. With the limit flag on, an 18-character code starting with "88" becomes
 * a ready-made sales line. Anything else is looked up in the in-memory item cache or through
 * ItemBLL, with FrmSelectItem shown for several candidates and an optional add-item prompt when
 * nothing is found.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrasaRia.ResultModel;
using DrasaRia.GoodTraffic;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManageUI;
using DrasaRia.SysManage.BLL;
using DrasaRia.Common;
using DrasaRia.TControl;
using DrasaRia.API;
using DrasaRia.CustManage;
using DrasaRia.TLog;
using System.Linq;
using DrasaRia;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.ManageUI;
using DrasaRia.TData;
using System.Drawing.Printing;

namespace DrasaRia.MainMenu
{
    public partial class FrmGridMain
    {
        /// <summary>
        /// Handles one keyword entry. It takes no parameters and returns nothing, working only
        /// through txtKeyword, the sales grid binding and the SysConfig singleton, so callers only
        /// need to have put the text in the box first. Each branch returns on its own, and a later
        /// branch runs only when every earlier check has passed over the text. Moving a block
        /// therefore changes which reading wins for a given string.
        /// </summary>
        private void SearchByItem()
        {
            // Every check below uses the trimmed text, so spaces around a scan never disturb the
            // exact length tests (13 or 18) or the fixed Substring offsets.
            var strItem = txtKeyword.Text.Trim();
            if (string.IsNullOrEmpty(strItem))
            {
                // Blank input does nothing: no lookup, no message, and the box is left as it is.
                return;
            }
            // OpenDemagnetizing runs for every non-blank entry before the text is classified,
            // including entries later handed to payment.
            CommonSales.OpenDemagnetizing();
            // Payment-code detection is tried only for text of at least 16 characters that
            // Utils.IsNum accepts. A 13-character scale label never reaches it. An 18-character
            // numeric label goes through these checks first and reaches the scale rules only when
            // they do not claim it.
            if (strItem.Length >= 16 && Utils.IsNum(strItem))
            {
                // Utils.checkIsMobilePayCode is consulted only when DefaultYdPayCode is set,
                // IsShowYdPay is off and BtnYdPay is hidden. With the pay button visible, a long
                // numeric code falls through to the item searches.
                if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_BaseParamConfig.DefaultYdPayCode))
                {
                    if (!SysConfig.GetInstance().SysINIData.IsShowYdPay)
                    {
                        if (!BtnYdPay.Visible)
                        {
                            if (Utils.checkIsMobilePayCode(strItem))
                            {
                                Log.SaveLogByBusiness(string.Format("非触摸版本:当前扫码:{0} 被识别为移动支付码", strItem.Trim()));
                                // The keyword box is passed as the sender, and the method returns
                                // without clearing or selecting its text.
                                BtnPayClick(txtKeyword, null);
                                return;
                            }
                        }
                    }
                }
            }

            // item holds the single candidate that the later branches settle on. itemlist receives
            // FrmSelectItem.ReturnItemList, and only its first usable entry is ever acted on.
            ItemMaster item = null;
            List<ItemMaster> itemlist = null;
            // The raw text is logged before any parsing, so each entry that reaches item handling
            // leaves a trace even when a branch rejects it.
            Log.SaveLogByBusiness(string.Format("非触摸版本:当前文本框文本值:{0}", strItem));

            // LimitItemCodeFlag only gates the "88" branch further down.
            bool limitItemcode = SysConfig.GetInstance().G_BaseParamConfig.LimitItemCodeFlag;
            string strItemCate = "";
            string displayCate = "";
            // When CateItemIsSearch is off, GetCateStr turns the displayed-category setting into a
            // filter string. That filter is passed to every ItemBLL lookup below; the
            // G_LstItemCache lookups do not use it.
            if (!SysConfig.GetInstance().SysINIData.CateItemIsSearch)
            {
                displayCate = SysConfig.GetInstance().SysINIData.DisPlayItemCateAll;
                strItemCate = GetCateStr(displayCate);
            }
            // itemPrice and itemprice_int are shared by the amount-bearing scale rules, and each
            // of those rules resets itemprice_int before parsing.
            string itemPrice = "";
            int itemprice_int = 0;
            // When the store TradeType equals "3" or "bi" (ignoring case), flagMixItem is true.
            // All four scale rules and the "88" branch are then skipped, so even text shaped like
            // a label goes to the general search.
            bool flagMixItem = string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "3", true) == 0 || string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "bi", true) == 0 ? true : false;
            // Each scale rule requires its own ElecBarRule value, an exact length and the
            // configured two-character ElecPrefixItem at the start; text failing any part moves on
            // to the next rule. In this layout the prefix is 2 characters, the item code is 5
            // characters from index 2, the amount is 5 characters from index 7, and the check
            // character sits at index 12.
            if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWEEEEEC", true) == 0 && strItem.Length == 13 && string.Compare(strItem.Substring(0, 2), SysConfig.ElecPrefixItem, true) == 0 && !flagMixItem)
            {
                //前导码+物料码+商品金额+效验码
                string prefixStr = strItem.Substring(0, 2);
                // Worked example with prefix "21": 2112345006508 gives item code 12345, amount
                // 00650 and check character 8.
                string strItemCode = strItem.Substring(2, 5);
                itemPrice = strItem.Substring(7, 5);
                string elecBarCheck = strItem.Substring(12, 1);
                Log.SaveLogByBusiness(string.Format("条码秤配置为13位金额码,将当前文本框文本值:{0} 截取前导码:{1},商品条码:{2},商品金额:{3},效验码:{4}", strItem, prefixStr, strItemCode, itemPrice, elecBarCheck));

                // CacheSearchItem chooses between a case-insensitive ItemCode match in
                // G_LstItemCache and ItemBLL.GetModelByKeywordOne with the category filter. The
                // same lookup is used in all four scale rules, and only the five-character code is
                // searched, never the full label.
                if (SysConfig.GetInstance().CacheSearchItem)
                {
                    item = SysConfig.GetInstance().G_LstItemCache.FirstOrDefault(p => String.Compare(p.ItemCode, strItemCode, true) == 0);
                }
                else
                {
                    item = ItemBLL.getInstance().GetModelByKeywordOne(strItemCode, strItemCate, string.Empty);
                }
                itemprice_int = 0;
                // The amount is parsed before the item is checked, so a label with a non-numeric
                // amount reports the amount even when its item code is also unknown. Leading zeros
                // parse normally: 00650 becomes 650.
                if (!int.TryParse(itemPrice, out itemprice_int))
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品金额[{0}]无效.", itemPrice), "商品");
                    // SelectAll leaves the rejected text highlighted so the next typed or scanned
                    // text replaces it, unlike the success path, which empties the box.
                    txtKeyword.SelectAll();
                    return;
                }
                if (item == null)
                {
                    // The voice prompt plays only when OpenItemNoExist is "1"; the message box
                    // appears either way.
                    if (SysConfig.GetInstance().SysINITwoData.OpenItemNoExist == "1")
                    {
                        DrasaRia.Common.Voice.ProductNotExist();
                    }
                    // The message names the five-character item code cut from the label, not the
                    // whole scanned text.
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品条码[{0}]不存在.", strItemCode), "商品");
                    txtKeyword.SelectAll();
                    return;
                }
                else
                {
                    // The label is rebuilt from the found item's own ItemCode and compared with
                    // the scan, ignoring case. An item whose ItemCode differs from those five
                    // characters makes the texts differ, and the scan is only logged. The check
                    // character is copied through unchanged, not recomputed.
                    string strOriBarCode = prefixStr + item.ItemCode + itemPrice + elecBarCheck;
                    if (string.Compare(strItem.Trim(), strOriBarCode.Trim(), true) == 0)
                    {
                        // BarCode and strTouch are written to the looked-up instance itself,
                        // before any clone is taken. With the cache in use, the cached ItemMaster
                        // keeps these values.
                        item.BarCode = strOriBarCode;
                        // fee starts as the parsed integer. The multiplier applies only when
                        // LinkElecJEPlace is 1 and ElecJeMult exceeds 1; for example, 650 with a
                        // multiplier of 10 becomes 6500, and 6500 / 1 = 6500 is passed on.
                        decimal fee = itemprice_int;
                        if (SysConfig.LinkElecJEPlace == 1 && SysConfig.ElecJeMult > 1)
                        {
                            fee = itemprice_int * SysConfig.ElecJeMult;
                            Log.SaveLogByBusiness(string.Format("当前条码秤商品{0}使用金额倍数,从原始金额{1}乘以倍数{2}等于转换后金额{3}!", strItem, itemprice_int, SysConfig.ElecJeMult, fee));
                        }
                        item.strTouch = "1";
                        var item_Copy = item;
                        // With IsShopTrolleyPrice on, ScanSKUByBase receives the object returned
                        // by Clone<ItemMaster>.GetObject instead of the looked-up instance;
                        // otherwise it receives the same instance.
                        if (SysConfig.GetInstance().SysINIData.IsShopTrolleyPrice)
                        {
                            item_Copy = Clone<ItemMaster>.GetObject(item);
                        }
                        // The amount is divided by LinkElecJEPlace, e.g. 650 / 100 = 6.50. It is
                        // passed as the third argument, with null for the quantity.
                        ScanSKUByBase(item_Copy, true, fee / SysConfig.LinkElecJEPlace, null);
                    }
                    else
                    {
                        // A mismatch is only logged: the operator sees no message, and the box is
                        // still emptied below.
                        Log.SaveLogByBusiness(string.Format("当前文本框文本值:{0},解析后条码值:{1}不一致,无法加入购物车!", strItem, strOriBarCode));
                    }
                    // Matched or not, a label that fits this rule ends here with the box emptied
                    // and refocused, so it never reaches the other searches.
                    txtKeyword.Text = string.Empty;
                    txtKeyword.Focus();
                    return;
                }
            }
            // Weight-only layout: the prefix and item code sit where they do in the amount layout,
            // with a 5-character weight at index 7 and the check character at index 12.
            // ScanSKUByBase gets null for the amount.
            if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNC", true) == 0 && strItem.Length == 13 && string.Compare(strItem.Substring(0, 2), SysConfig.ElecPrefixItem, true) == 0 && !flagMixItem)
            {
                //前导码+物料码+商品重量+效验码
                string prefixStr = strItem.Substring(0, 2);
                // Worked example with prefix "21": 2112345012507 gives item code 12345, weight
                // 01250 (parsed as 1250) and check character 7.
                string strItemCode = strItem.Substring(2, 5);
                string strItemWeight = strItem.Substring(7, 5);
                string elecBarCheck = strItem.Substring(12, 1);

                Log.SaveLogByBusiness(string.Format("条码秤配置为13位重量码,将当前文本框文本值:{0} 截取前导码:{1},商品条码:{2},商品重量:{3},效验码:{4}", strItem, prefixStr, strItemCode, strItemWeight, elecBarCheck));

                if (SysConfig.GetInstance().CacheSearchItem)
                {
                    item = SysConfig.GetInstance().G_LstItemCache.FirstOrDefault(p => String.Compare(p.ItemCode, strItemCode, true) == 0);
                }
                else
                {
                    item = ItemBLL.getInstance().GetModelByKeywordOne(strItemCode, strItemCate, string.Empty);
                }
                int itemWeight_int = 0;
                // As in the amount rule, a bad weight is reported before the item's existence is
                // checked.
                if (!int.TryParse(strItemWeight, out itemWeight_int))
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品重量[{0}]无效.", strItemWeight), "商品");
                    txtKeyword.SelectAll();
                    return;
                }
                if (item == null)
                {
                    if (SysConfig.GetInstance().SysINITwoData.OpenItemNoExist == "1")
                    {
                        DrasaRia.Common.Voice.ProductNotExist();
                    }
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品条码[{0}]不存在.", strItemCode), "商品");
                    txtKeyword.SelectAll();
                    return;
                }
                else
                {
                    // The rebuilt label uses the weight field in place of the amount; the rest of
                    // the comparison matches the amount rule.
                    string strOriBarCode = prefixStr + item.ItemCode + strItemWeight + elecBarCheck;
                    if (string.Compare(strItem.Trim(), strOriBarCode.Trim(), true) == 0)
                    {
                        item.BarCode = strOriBarCode;
                        item.strTouch = "1";
                        var item_Copy = item;
                        if (SysConfig.GetInstance().SysINIData.IsShopTrolleyPrice)
                        {
                            item_Copy = Clone<ItemMaster>.GetObject(item);
                        }
                        // For a MeasureFlag of "S" (ignoring case) with UsePcsDecimal off, the raw
                        // integer is the quantity, so 1250 stays 1250. In every other case it is
                        // divided by LinkElecZLPlace; for example, 1250 / 1000 = 1.25.
                        if (String.Compare(item.MeasureFlag, "S", true) == 0)
                        {
                            if (!SysConfig.GetInstance().G_hardwareConfig.UsePcsDecimal)
                            {
                                ScanSKUByBase(item_Copy, true, null, itemWeight_int);
                            }
                            else
                            {
                                ScanSKUByBase(item_Copy, true, null, (decimal)itemWeight_int / SysConfig.LinkElecZLPlace);
                            }
                        }
                        else
                        {
                            ScanSKUByBase(item_Copy, true, null, (decimal)itemWeight_int / SysConfig.LinkElecZLPlace);
                        }
                    }
                    else
                    {
                        Log.SaveLogByBusiness(string.Format("当前文本框文本值:{0},解析后条码值:{1}不一致,无法加入购物车!", strItem, strOriBarCode));
                    }
                    txtKeyword.Text = string.Empty;
                    txtKeyword.Focus();
                    return;
                }
            }
            // 18-character layout with weight before amount: item code from index 2, weight from
            // index 7, amount from index 12 and check character at index 17. Both numbers are
            // parsed and both reach ScanSKUByBase.
            if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNEEEEEC", true) == 0 && strItem.Length == 18 && string.Compare(strItem.Substring(0, 2), SysConfig.ElecPrefixItem, true) == 0 && !flagMixItem)
            {
                //前导码+物料码+商品重量+商品金额+效验码
                string prefixStr = strItem.Substring(0, 2);
                // Worked example with prefix "21": 211234501250006508 gives item code 12345,
                // weight 01250, amount 00650 and check character 8.
                string strItemCode = strItem.Substring(2, 5);
                string strItemWeight = strItem.Substring(7, 5);
                itemPrice = strItem.Substring(12, 5);
                string elecBarCheck = strItem.Substring(17, 1);

                Log.SaveLogByBusiness(string.Format("条码秤配置为18位重量+金额码,将当前文本框文本值:{0} 截取前导码{1},商品条码:{2},商品重量:{3}商品金额:{4},效验码:{5}", strItem, prefixStr, strItemCode, strItemWeight, itemPrice, elecBarCheck));

                if (SysConfig.GetInstance().CacheSearchItem)
                {
                    item = SysConfig.GetInstance().G_LstItemCache.FirstOrDefault(p => String.Compare(p.ItemCode, strItemCode, true) == 0);
                }
                else
                {
                    item = ItemBLL.getInstance().GetModelByKeywordOne(strItemCode, strItemCate, string.Empty);
                }
                // itemprice_2 receives the parsed weight in this rule. The weight is validated
                // before the amount, so a label with both fields bad reports the weight.
                int itemprice_2 = 0;
                if (!int.TryParse(strItemWeight, out itemprice_2))
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品重量[{0}]无效.", strItemWeight), "商品");
                    txtKeyword.SelectAll();
                    return;
                }
                itemprice_int = 0;
                if (!int.TryParse(itemPrice, out itemprice_int))
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品金额[{0}]无效.", itemPrice), "商品");
                    txtKeyword.SelectAll();
                    return;
                }
                if (item == null)
                {
                    if (SysConfig.GetInstance().SysINITwoData.OpenItemNoExist == "1")
                    {
                        DrasaRia.Common.Voice.ProductNotExist();
                    }
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品条码[{0}]不存在.", strItemCode), "商品");
                    txtKeyword.SelectAll();
                    return;
                }
                else
                {
                    // The fields are joined in the order they were cut out (weight, then amount),
                    // so the scan matches only when the item's code equals the five characters
                    // taken from index 2.
                    string strOriBarCode = prefixStr + item.ItemCode + strItemWeight + itemPrice + elecBarCheck;
                    if (string.Compare(strItem.Trim(), strOriBarCode.Trim(), true) == 0)
                    {
                        item.BarCode = strOriBarCode;
                        item.strTouch = "1";
                        decimal fee = itemprice_int;
                        // Amount scaling is the same as in the 13-character amount rule.
                        if (SysConfig.LinkElecJEPlace == 1 && SysConfig.ElecJeMult > 1)
                        {
                            fee = itemprice_int * SysConfig.ElecJeMult;
                            Log.SaveLogByBusiness(string.Format("当前条码秤商品{0}使用金额倍数,从原始金额{1}乘以倍数{2}等于转换后金额{3}!", strItem, itemprice_int, SysConfig.ElecJeMult, fee));
                        }
                        item.strTouch = "1";
                        var item_Copy = item;
                        if (SysConfig.GetInstance().SysINIData.IsShopTrolleyPrice)
                        {
                            item_Copy = Clone<ItemMaster>.GetObject(item);
                        }
                        // The quantity follows the same MeasureFlag and UsePcsDecimal choice as
                        // the weight-only rule. All three calls pass fee / LinkElecJEPlace as the
                        // amount.
                        if (String.Compare(item.MeasureFlag, "S", true) == 0)
                        {
                            if (!SysConfig.GetInstance().G_hardwareConfig.UsePcsDecimal)
                            {
                                ScanSKUByBase(item_Copy, true, fee / SysConfig.LinkElecJEPlace, itemprice_2);
                            }
                            else
                            {
                                ScanSKUByBase(item_Copy, true, fee / SysConfig.LinkElecJEPlace, (decimal)itemprice_2 / SysConfig.LinkElecZLPlace);
                            }
                        }
                        else
                        {
                            ScanSKUByBase(item_Copy, true, fee / SysConfig.LinkElecJEPlace, (decimal)itemprice_2 / SysConfig.LinkElecZLPlace);
                        }
                    }
                    else
                    {
                        Log.SaveLogByBusiness(string.Format("当前文本框文本值:{0},解析后条码值:{1}不一致,无法加入购物车!", strItem, strOriBarCode));
                    }
                    txtKeyword.Text = string.Empty;
                    txtKeyword.Focus();
                    return;
                }

            }
            // Amount-first layout: the amount is cut from index 7 and the weight from index 12,
            // the reverse of the previous rule. The rebuilt label below follows the same order, so
            // changing one offset without the concatenation would reject every label of this kind.
            if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWEEEEENNNNNC", true) == 0 && strItem.Length == 18 && string.Compare(strItem.Substring(0, 2), SysConfig.ElecPrefixItem, true) == 0 && !flagMixItem)
            {
                //前导码+物料码+商品金额+商品重量+效验码
                string prefixStr = strItem.Substring(0, 2);
                // Worked example with prefix "21": 211234500650012508 gives item code 12345,
                // amount 00650, weight 01250 and check character 8.
                string strItemCode = strItem.Substring(2, 5);
                string strItemWeight = strItem.Substring(12, 5);
                itemPrice = strItem.Substring(7, 5);
                string elecBarCheck = strItem.Substring(17, 1);

                Log.SaveLogByBusiness(string.Format("条码秤配置为18位金额+重量码,将当前文本框文本值:{0} 截取前导码:{1},商品条码:{2},商品重量:{3}商品金额:{4},效验码:{5}", strItem, prefixStr, strItemCode, strItemWeight, itemPrice, elecBarCheck));

                if (SysConfig.GetInstance().CacheSearchItem)
                {
                    item = SysConfig.GetInstance().G_LstItemCache.FirstOrDefault(p => String.Compare(p.ItemCode, strItemCode, true) == 0);
                }
                else
                {
                    item = ItemBLL.getInstance().GetModelByKeywordOne(strItemCode, strItemCate, string.Empty);
                }
                // The weight is again parsed before the amount, so a bad weight is reported first.
                int itemWeight_int = 0;
                if (!int.TryParse(strItemWeight, out itemWeight_int))
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品重量[{0}]无效.", strItemWeight), "商品");
                    txtKeyword.SelectAll();
                    return;
                }
                itemprice_int = 0;
                if (!int.TryParse(itemPrice, out itemprice_int))
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品金额[{0}]无效.", itemPrice), "商品");
                    txtKeyword.SelectAll();
                    return;
                }
                if (item == null)
                {
                    if (SysConfig.GetInstance().SysINITwoData.OpenItemNoExist == "1")
                    {
                        DrasaRia.Common.Voice.ProductNotExist();
                    }
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品条码[{0}]不存在.", strItemCode), "商品");
                    txtKeyword.SelectAll();
                    return;
                }
                else
                {
                    // Amount comes before weight here, matching the Substring offsets above.
                    string strOriBarCode = prefixStr + item.ItemCode + itemPrice + strItemWeight + elecBarCheck;
                    if (string.Compare(strItem.Trim(), strOriBarCode.Trim(), true) == 0)
                    {
                        item.BarCode = strOriBarCode;
                        item.strTouch = "1";
                        decimal fee = itemprice_int;
                        if (SysConfig.LinkElecJEPlace == 1 && SysConfig.ElecJeMult > 1)
                        {
                            fee = itemprice_int * SysConfig.ElecJeMult;
                            Log.SaveLogByBusiness(string.Format("当前条码秤商品{0}使用金额倍数,从原始金额{1}乘以倍数{2}等于转换后金额{3}!", strItem, itemprice_int, SysConfig.ElecJeMult, fee));
                        }
                        item.strTouch = "1";
                        var item_Copy = item;
                        if (SysConfig.GetInstance().SysINIData.IsShopTrolleyPrice)
                        {
                            item_Copy = Clone<ItemMaster>.GetObject(item);
                        }
                        if (String.Compare(item.MeasureFlag, "S", true) == 0)
                        {
                            if (!SysConfig.GetInstance().G_hardwareConfig.UsePcsDecimal)
                            {
                                ScanSKUByBase(item_Copy, true, fee / SysConfig.LinkElecJEPlace, itemWeight_int);
                            }
                            else
                            {
                                ScanSKUByBase(item_Copy, true, fee / SysConfig.LinkElecJEPlace, (decimal)itemWeight_int / SysConfig.LinkElecZLPlace);
                            }
                        }
                        else
                        {
                            ScanSKUByBase(item_Copy, true, fee / SysConfig.LinkElecJEPlace, (decimal)itemWeight_int / SysConfig.LinkElecZLPlace);
                        }
                    }
                    else
                    {
                        Log.SaveLogByBusiness(string.Format("当前文本框文本值:{0},解析后条码值:{1}不一致,无法加入购物车!", strItem, strOriBarCode));
                    }
                    // All four scale rules end the same way whatever the comparison outcome,
                    // clearing and refocusing the box.
                    txtKeyword.Text = string.Empty;
                    txtKeyword.Focus();
                    return;
                }

            }
            // An 18-character text that already matched an 18-character scale rule has returned
            // above, so the scale rule wins when both could apply.
            if (limitItemcode && strItem.StartsWith("88") && strItem.Length == 18 && !flagMixItem)//扫出限制的商品条码，入库到课销售明细表，不在buybuton销售明细表中
            {
                // GetLimitItemBySales yields a complete SalesDetailMaster rather than an
                // ItemMaster, and it receives txtKeyword as well as the text.
                SalesDetailMaster objLineItem = CommonSales.GetLimitItemBySales(strItem, txtKeyword);

                // A null line ends the method without this branch touching the box or showing a
                // message.
                if (objLineItem == null)
                {
                    return;
                }
                // The line is added and promotions are refreshed for SelectedCustomer, with
                // AddItem as the operation, before the bound list is read to find the row to
                // select.
                AddSalesItem(objLineItem);
                CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.AddItem);
                // curlineno is the 1-based line number of the added item, and gridcount is the
                // total used when the grid shows lines in reverse.
                int curlineno = 1, gridcount = 0;//当前第i+1行，gridcount总计gridcout行
                // The list comes from the grid's bsSalesDetail binding; when it is null or empty,
                // curlineno and gridcount keep their initial values.
                var lstDetal = (List<SalesDetailMaster>)bsSalesDetail.DataSource;
                if (lstDetal != null && lstDetal.Count > 0)
                {
                    // With MergeType.Tan, the new line is taken to be the last line (sorted
                    // display) or the first (reversed display) without searching. Otherwise its
                    // line number is looked up by item code.
                    if (SysConfig.GetInstance().SysINIData.MergeSales == MergeType.Tan)
                    {
                        if (SysConfig.GetInstance().G_uiConfig.IsGridItemSort)//销售明细表正序展示，插入最后--linqNo倒序排序
                        {
                            gridcount = lstDetal.Count;
                            curlineno = lstDetal.Count;//当前商品行
                        }
                        else//销售明细表倒序展示，插入集合顶端--linqNo正序排序
                        {
                            gridcount = 1;
                            curlineno = 1;//当前商品行
                        }
                    }
                    else//如果根据一个条码一行不拆分，下面根据条码查找lineNo
                    {
                        // The first line whose ItemCode matches, ignoring case, supplies the line
                        // number; with no match, curlineno stays 1.
                        gridcount = lstDetal.Count;
                        var arrlist = lstDetal.FindAll(p => string.Compare(p.ItemCode, objLineItem.ItemCode, true) == 0);
                        if (arrlist != null && arrlist.Count > 0)
                        {
                            curlineno = arrlist[0].LineNo;
                        }
                    }
                }
                // Worked numbers: a sorted display with 5 lines under Tan gives row 5 - 1 = 4, and
                // reversed Tan gives 1 - 1 = 0. Non-Tan with 5 lines and the matching line
                // numbered 2 gives row 1 when sorted and 5 - 2 = 3 when reversed.
                var rowcount = SysConfig.GetInstance().G_uiConfig.IsGridItemSort ? (curlineno - 1) : (gridcount - curlineno);

                SelectCurrentRow(G_SaleHGridInfo.SalesItemList, rowcount);
                //导购贴标打印
                SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(objLineItem);
            }
            else
            {
                // price holds the SkuItemAccurate setting rather than an amount. Its value "0"
                // enables the substring fallback searches, and the value is also passed to
                // GetTTLCountByKeyword and GetItemStr.
                string price;
                string itemId = "";
                if (SysConfig.GetInstance().SysINIData.SkuItemAccurate == "0")
                {
                    price = "0";
                }
                else
                {
                    price = SysConfig.GetInstance().SysINIData.SkuItemAccurate;
                }
                // items gathers candidates from whichever source CacheSearchItem picks. itemId is
                // set only on the cache path, from the multi-barcode cache.
                List<ItemMaster> items = null;
                if (SysConfig.GetInstance().CacheSearchItem)
                {
                    if (SysConfig.GetInstance().G_LstMultiItemCache != null && SysConfig.GetInstance().G_LstMultiItemCache.Count > 0)
                    {
                        // A case-insensitive OtherCode match maps the text to an item Id; only the
                        // first match counts when several entries share the code.
                        var mst = SysConfig.GetInstance().G_LstMultiItemCache.FirstOrDefault(p => String.Compare(p.OtherCode, strItem, true) == 0);
                        if (mst != null)
                        {
                            itemId = mst.ItemId;
                        }
                    }
                    if (!string.IsNullOrEmpty(itemId))
                    {
                        //内存中如果搜索到了此次多条码表中信息，下一个if条件会一起搜索出来，所以if条件必须互斥
                        items = SysConfig.GetInstance().G_LstItemCache.FindAll(p => p.Id.Equals(itemId));
                    }
                    else
                    {
                        // Exact matching compares ItemCode and SelfNum case-sensitively. PYCode is
                        // compared upper-cased, with null treated as empty, unless
                        // ExcludePYCodeSelect is "1".
                        if (SysConfig.GetInstance().SysINIData.ExcludePYCodeSelect == "1")
                        {
                            items = SysConfig.GetInstance().G_LstItemCache.FindAll(p => p.ItemCode == strItem
                            || p.SelfNum == strItem).ToList();
                        }
                        else
                        {
                            items = SysConfig.GetInstance().G_LstItemCache.FindAll(p => p.ItemCode == strItem
                           || p.SelfNum == strItem || (p.PYCode ?? "").ToUpper() == strItem.ToUpper()).ToList();
                        }

                    }
                    // The substring fallback runs only when SkuItemAccurate is "0" and the exact
                    // search found nothing. For example, typing 123 can then match an item code
                    // such as A1234. Case matters for ItemCode and SelfNum but not for PYCode.
                    if (price == "0" && (items == null || items.Count == 0))
                    {
                        if (!string.IsNullOrEmpty(itemId))
                        {
                            items = SysConfig.GetInstance().G_LstItemCache.FindAll(p => p.ItemCode.Contains(strItem)
                            || p.SelfNum.Contains(strItem) || p.Id.Equals(itemId) || (p.PYCode ?? "").ToUpper().Contains(strItem.ToUpper())).ToList();
                        }
                        else
                        {
                            items = SysConfig.GetInstance().G_LstItemCache.FindAll(p => p.ItemCode.Contains(strItem)
                            || p.SelfNum.Contains(strItem) || (p.PYCode ?? "").ToUpper().Contains(strItem.ToUpper())).ToList();
                        }
                    }
                }
                else
                {
                    // Database path: GetModelByKeywordOther receives the text, the category filter
                    // and the ExcludePYCodeSelect setting.
                    items = ItemBLL.getInstance().GetModelByKeywordOther(strItem, strItemCate, string.Empty, SysConfig.GetInstance().SysINIData.ExcludePYCodeSelect);
                    if (items != null && items.Count > 0)
                    {
                        // A single database hit goes straight to AddShoppingCart once
                        // CheckItemMaster accepts it; a rejected item ends the method.
                        if (items.Count == 1)
                        {
                            item = items[0];
                            if (!CommonSales.CheckItemMaster(item, txtKeyword))
                            {
                                return;
                            }
                            AddShoppingCart(strItem, item);
                            return;
                        }
                        else
                        {
                            // With several hits, the on-screen keyboard form is hidden and
                            // FrmSelectItem gets frmKeyborad and an empty option array. The first
                            // non-null pick is added with ScanSKU; cancelling empties and
                            // refocuses the box.
                            HiddenFrmKeyword();
                            using (var frm = new FrmSelectItem(frmKeyborad, strItem, new string[] { }))
                            {
                                frm.StartPosition = FormStartPosition.CenterScreen;
                                frm.ShowDialog();
                                if (frm.DialogResult == DialogResult.OK)//选中商品信息
                                {
                                    itemlist = frm.ReturnItemList;
                                    if (itemlist != null && itemlist.Count > 0)
                                    {
                                        foreach (var t in itemlist)
                                        {
                                            item = t;
                                            if (item != null)
                                            {
                                                Log.SaveLogByBusiness(string.Format("当前文本框文本值:{0},不符合条码秤配置规则{1},也不适配精准查询,从商品弹出窗选择商品{2},将按普通商品加入购物车!", strItem, SysConfig.ElecBarRule, item.ItemCode));
                                                ScanSKU(item);
                                                txtKeyword.Text = string.Empty;
                                                txtKeyword.Focus();
                                                return;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    txtKeyword.Text = string.Empty;
                                    txtKeyword.Focus();
                                    return;
                                }
                            }
                        }
                    }
                    // With SkuItemAccurate "0", an empty database result is retried with
                    // GetModelByList.
                    if (price == "0")
                    {
                        if (items == null || items.Count == 0)
                        {
                            items = ItemBLL.getInstance().GetModelByList(strItem, strItemCate, "");
                        }
                    }
                }
                // A single candidate from either source is examined further before it is scanned.
                if (items != null && items.Count == 1)
                {
                    item = items[0];
                    if (!CommonSales.CheckItemMaster(item, txtKeyword))
                    {
                        return;
                    }

                    // Given an itemId from the multi-barcode cache, a candidate with that Id is
                    // added at once. A different candidate opens FrmSelectItem without the
                    // keyboard form, and the first pick goes on to the checks at the end.
                    if (!string.IsNullOrEmpty(itemId))
                    {
                        if (item.Id.Equals(itemId))
                        {
                            AddShoppingCart(strItem, item);
                            return;
                        }
                        else
                        {
                            using (var frm = new FrmSelectItem(null, strItem, new string[] { }))
                            {
                                frm.StartPosition = FormStartPosition.CenterScreen;
                                frm.ShowDialog();
                                if (frm.DialogResult == DialogResult.OK)//选中商品信息
                                {
                                    itemlist = frm.ReturnItemList;
                                    if (itemlist != null && itemlist.Count > 0)
                                    {
                                        foreach (var t in itemlist)
                                        {
                                            item = t;
                                            Log.SaveLogByBusiness(string.Format("当前文本框文本值:{0},不符合条码秤配置规则{1},模糊匹配查询,从商品弹出窗选择商品{2}等待验证能否加入购物车!", strItem, SysConfig.ElecBarRule, item.ItemCode));
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    // Cancelling this dialog empties the box but, unlike the other
                                    // exits, does not refocus it.
                                    txtKeyword.Text = string.Empty;
                                    return;
                                }
                            }
                        }

                    }
                    else if (price == "0" && item.ItemCode != strItem)
                    {
                        // This is a substring hit (SkuItemAccurate "0" and an ItemCode different
                        // from the text). CheckItemWhere is tried on ItemCode, then SelfNum, then
                        // the upper-cased PYCode, and the first that passes adds the item. When
                        // SelfNum or PYCode equals the text, its test and the dialog are skipped,
                        // and the item goes on to the final ScanSKU below.
                        if (CommonSales.CheckItemWhere(item.ItemCode, strItem))
                        {
                            AddShoppingCart(strItem, item);
                            return;
                        }
                        else
                        {
                            if (item.SelfNum != strItem)
                            {
                                if (CommonSales.CheckItemWhere(item.SelfNum, strItem))
                                {
                                    AddShoppingCart(strItem, item);
                                    return;
                                }
                                else
                                {
                                    // Both sides are upper-cased, so typing abc matches a stored
                                    // PYCode of ABC.
                                    if ((item.PYCode ?? "").ToUpper() != strItem.ToUpper())
                                    {
                                        string _s = (item.PYCode ?? "").ToUpper();
                                        string _s2 = strItem.ToUpper();
                                        if (CommonSales.CheckItemWhere(_s, _s2))
                                        {
                                            AddShoppingCart(strItem, item);
                                            return;
                                        }
                                        else
                                        {
                                            // The user picks from FrmSelectItem only after all
                                            // three CheckItemWhere tests fail; the first pick is
                                            // carried on to the final check.
                                            using (var frm = new FrmSelectItem(null, strItem, new string[] { }))
                                            {
                                                frm.StartPosition = FormStartPosition.CenterScreen;
                                                frm.ShowDialog();
                                                if (frm.DialogResult == DialogResult.OK)//选中商品信息
                                                {
                                                    itemlist = frm.ReturnItemList;
                                                    if (itemlist != null && itemlist.Count > 0)
                                                    {
                                                        foreach (var t in itemlist)
                                                        {
                                                            item = t;
                                                            Log.SaveLogByBusiness(string.Format("当前文本框文本值:{0},不符合条码秤配置规则{1},模糊匹配查询,从商品弹出窗选择商品{2}等待验证能否加入购物车!", strItem, SysConfig.ElecBarRule, item.ItemCode));
                                                            break;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    txtKeyword.Text = string.Empty;
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Whatever item reaches this point, including picks from the dialogs above, goes
                // through CheckItemMaster once more before it is scanned.
                if (!CommonSales.CheckItemMaster(item, txtKeyword))
                {
                    return;
                }
                // The item found here is added with ScanSKU rather than AddShoppingCart, which the
                // earlier exits use; the box is then emptied and refocused.
                if (item != null)
                {
                    Log.SaveLogByBusiness(string.Format("当前文本框文本值:{0},不符合条码秤配置规则{1},查找到商品:{2},将按普通商品加入购物车!", strItem, SysConfig.ElecBarRule, item.ItemCode));
                    ScanSKU(item);
                    txtKeyword.Text = string.Empty;
                    txtKeyword.Focus();
                    return;
                }
                // With no item, the match count from GetTTLCountByKeyword (using the category
                // filter and the SkuItemAccurate value) chooses between a selection dialog and the
                // not-found handling.
                int scanCount = ItemBLL.getInstance().GetTTLCountByKeyword(strItem, strItemCate, price, string.Empty);
                if (scanCount > 0)
                {
                    HiddenFrmKeyword();
                    // Unlike the earlier dialogs, this one receives the option "1" instead of an
                    // empty array.
                    using (var frm = new FrmSelectItem(frmKeyborad, strItem, new string[] { "1" }))
                    {
                        frm.StartPosition = FormStartPosition.CenterScreen;
                        frm.ShowDialog();
                        if (frm.DialogResult == DialogResult.OK)//选中商品信息
                        {
                            itemlist = frm.ReturnItemList;
                            if (itemlist != null && itemlist.Count > 0)
                            {
                                // Only the first non-null pick is scanned; the loop stops after
                                // it.
                                foreach (var t in itemlist)
                                {
                                    item = t;
                                    if (item != null)
                                    {
                                        Log.SaveLogByBusiness(string.Format("当前文本框文本值:{0},不符合条码秤配置规则{1},也不适配精准查询,从商品弹出窗选择商品{2},将按普通商品加入购物车!", strItem, SysConfig.ElecBarRule, item.ItemCode));
                                        ScanSKU(item);
                                        txtKeyword.Text = string.Empty;
                                        txtKeyword.Focus();
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A non-empty GetItemStr result leads to the message that items in undisplayed
                    // categories cannot be searched, while a null result is handled as not found.
                    // A non-null empty result shows nothing.
                    var itemHasDeleted = ItemBLL.getInstance().GetItemStr(strItem, price, string.Empty);
                    // A store whose StoreVersion is Scaled and that is not the main POS client
                    // only reports not-found and never offers to create the item.
                    if (SysConfig.GetInstance().G_StoreInfo.StoreVersion == StoreVersionInfo.Scaled && !SysConfig.GetInstance().MainPOSClient)
                    {
                        if (itemHasDeleted != null)
                        {
                            if (itemHasDeleted.Count > 0)
                            {
                                DrasaRiaMessageBox.ShowMsg("不显示的分类下的商品不可搜索!");
                                return;
                            }
                        }
                        else
                        {
                            if (SysConfig.GetInstance().SysINITwoData.OpenItemNoExist == "1")
                            {
                                DrasaRia.Common.Voice.ProductNotExist();
                            }
                            // The not-found notice here uses ShowConfirmMsg, and its answer is not
                            // used.
                            DrasaRiaMessageBox.ShowConfirmMsg("商品[" + strItem + "]未找到", "商品");
                            return;
                        }
                    }
                    else
                    {
                        if (itemHasDeleted != null)
                        {
                            if (itemHasDeleted.Count > 0)
                            {
                                DrasaRiaMessageBox.ShowMsg("不显示的分类下的商品不可搜索!");
                                return;
                            }
                        }
                        else
                        {
                            // Elsewhere, when IsNewAddItemPermmgr is false, a fixed failure
                            // message is shown (with the extra argument 10) and no prompt follows.
                            if (!CommonCache.GetInstance().IsNewAddItemPermmgr)
                            {
                                DrasaRiaMessageBox.ShowMsg("查询无该条码商品资料,加购失败", "提示", new int[] { 10 });
                                return;
                            }
                            // The two settings are separate: SelectItemIsAdd plays the no-item
                            // voice, while SelectItemIsAddNew decides whether the user is asked to
                            // create the item.
                            if (SysConfig.GetInstance().SysINIData.SelectItemIsAdd == "1")
                                DrasaRia.Common.Voice.NoSelectItemVoice();
                            if (SysConfig.GetInstance().SysINIData.SelectItemIsAddNew == "1")
                            {
                                if (SysConfig.GetInstance().SysINITwoData.OpenItemNoExist == "1")
                                {
                                    DrasaRia.Common.Voice.ProductNotExist();
                                }
                                // Only a Yes answer continues; any other answer falls through to
                                // the SelectAll below.
                                if (DrasaRiaMessageBox.ShowConfirmMsg("商品[" + strItem + "]未找到，是否新增该商品", "商品") == System.Windows.Forms.DialogResult.Yes)
                                {
                                    // Creating an item needs the staff member's EditItems right or
                                    // an ADDITEM grant from GetStaffRule for StaffCode. Without
                                    // either, the text is selected and no form opens.
                                    if (!SysConfig.GetInstance().G_LoginStaff.EditItems && !GetStaffRule(Authorize.ADDITEM, StaffCode))
                                    {
                                        txtKeyword.SelectAll();
                                        return;
                                    }
                                    // A Clothing trade type opens FrmAddClorthesNew without the
                                    // keyword. Every other trade type opens FrmAddItem with
                                    // keyWord prefilled and this form as owner. In neither case
                                    // does this method add the new item to the cart.
                                    if (String.Compare(SysConfig.GetInstance().TradeType.ToString(), "Clothing", true) == 0)
                                    {
                                        using (var frm = new DrasaRia.ItemManageUI.FrmAddClorthesNew())
                                        {
                                            frm.StartPosition = FormStartPosition.CenterScreen;
                                            frm.ShowDialog();
                                        }
                                    }
                                    else
                                    {
                                        using (var frm = new DrasaRia.ItemManageUI.FrmAddItem())
                                        {
                                            frm.StartPosition = FormStartPosition.CenterScreen;
                                            frm.keyWord = strItem;
                                            frm.ShowDialog(this);
                                        }
                                    }
                                }
                            }
                        }
                        // After this not-found handling, including a declined prompt or a closed
                        // add form, the text is selected so the next entry replaces it.
                        txtKeyword.SelectAll();
                    }
                }
            }
        }
    }
}
