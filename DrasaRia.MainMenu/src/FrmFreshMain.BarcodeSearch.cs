/*
 * Turns one scanned or typed string on the fresh-produce sales form into a cart line, a payment, a
 * picker dialog or a not-found prompt. BtnSearchClick tests the input in a fixed order: mobile pay
 * code, then price-modify mode, then one of four scale-barcode layouts chosen by
 * SysConfig.ElecBarRule, then online limited-time codes, and finally ordinary item lookup. That
 * lookup uses either the in-memory item caches or ItemBLL. Scale labels reach ScanSKUByBase with a
 * TransferParam that carries the decoded amount or quantity, while ordinary items reach
 * AddShoppingCart or AddShopSales. Every exit from the try block returns focus to txtKeyWord
 * through the finally clause.
 */
using DrasaRia.ItemManage.Entity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrasaRia;
using DrasaRia.Common;
using DrasaRia.TControl;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.TData;
using DrasaRia.SysManage.BLL;
using DrasaRia.TLog;
using DrasaRia.ItemManage.BLL;
using DrasaRia.StockManage.Entity;
using DrasaRia.StockManage.BLL;
using DrasaRia.ItemManage;
using DrasaRia.ReportUI;
using DrasaRia.API;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManage;
using DrasaRia.CustManage;
using DrasaRia.Device;
using System.ServiceProcess;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;
using DrasaRia.Sockets;
using CommonHelper;
using DrasaRia.Pay;
using ZXing.QrCode;
using DrasaRia.ItemManageUI;

namespace DrasaRia.MainMenu
{
    public partial class FrmFreshMain : BaseForm
    {
        /// <summary>
        /// Runs the whole search for the text in txtKeyWord and reads its settings from SysConfig
        /// on each call, so a changed setting applies from the next scan. Three exits come before
        /// the try block: empty input, pay code and price-modify mode. The finally clause does not
        /// cover them, so each one focuses the text box itself.
        /// </summary>
        private void BtnSearchClick(object sender, EventArgs e)//查询
        {
            string strItem = txtKeyWord.Text.Trim();
            // Empty or whitespace-only input does nothing but refocus. No lookup, log entry or
            // OpenDemagnetizing call happens.
            if (string.IsNullOrEmpty(strItem)) { txtKeyWord.Focus(); return; }

            // Called for every non-empty input before it is classified, so it also runs for input
            // that is later routed to payment or rejected.
            CommonSales.OpenDemagnetizing();

            // Pay-code detection comes first. A numeric string of 16 or more characters that
            // Utils.checkIsMobilePayCode accepts goes to BtnPayClick instead of item lookup, but
            // only when a default mobile pay code is configured. Because this test runs before the
            // scale rules, any 18-digit input that passes it is handled as a payment and never
            // decoded as an 18-character scale label.
            if (strItem.Length >= 16 && strItem.IsNum() && !string.IsNullOrEmpty(SysConfig.GetInstance().G_BaseParamConfig.DefaultYdPayCode) && Utils.checkIsMobilePayCode(strItem))
            {
                Log.SaveLogByBusiness(string.Format($"生鲜版本:当前扫码:{strItem.Trim()} 被识别为移动支付码"));
                // The handler is called with a null sender and null args. The text box still holds
                // the scanned code while it runs.
                BtnPayClick(null, null);
                txtKeyWord.Focus();
                return;
            }

            // Writes the trimmed text back and selects it, so the next scan replaces it whenever a
            // later branch returns without clearing the box.
            txtKeyWord.Text = strItem.Trim();
            txtKeyWord.SelectAll();

            ItemMaster itemMaster = null;
            List<ItemMaster> lstItem = null;

            Log.SaveLogByBusiness(string.Format($"生鲜版本:当前文本框文本值:{strItem}"));

            // Read up front but used only in the final else branch, where it enables the "88"
            // limited-time code path.
            var isLimit = SysConfig.GetInstance().G_BaseParamConfig.LimitItemCodeFlag;//限时打折许可

            // These category ids are passed to every ItemBLL lookup. The cache lookups below do
            // not apply them.
            string itemCateIds = SysConfig.GetInstance().HideCateIds;
            // In price-modify mode the input goes to ModifySelectItem and nothing is added to the
            // cart. This check comes before scale decoding, so even a scale label is handed over
            // undecoded.
            if (IsModifyPrice)
            {
                ModifySelectItem(strItem, itemCateIds);
                txtKeyWord.Focus();
                return;
            }
            // Shared by the branches that carry an amount. The weight-only branch leaves both
            // unused.
            string sItemPrice = "";
            int elePrice = 0;

            try
            {
                // Rule FFWWWWWEEEEEC reads 13 characters as a 2-character prefix, a 5-character
                // item code, a 5-digit amount and 1 check character. The rule name (ignoring
                // case), the exact length and the prefix (matched against ElecPrefixItem, ignoring
                // case) must all match, otherwise control moves to the next rule. Example with
                // prefix "20": "2012345012507" gives code "12345", amount "01250" and check "7".
                if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWEEEEEC", true) == 0 && strItem.Length == 13 && string.Compare(strItem.Substring(0, 2), SysConfig.ElecPrefixItem, true) == 0)
                {
                    string sPrefixItem = strItem.Substring(0, 2);
                    string strItemCode = strItem.Substring(2, 5);
                    sItemPrice = strItem.Substring(7, 5);
                    string sCheck = strItem.Substring(12, 1);
                    Log.SaveLogByBusiness(string.Format($"条码秤配置为13位金额码,将当前文本框文本值:{strItem} 截取前导码:{sPrefixItem},商品条码:{strItemCode},商品金额:{sItemPrice},效验码:{sCheck}"));

                    // With CacheSearchItem on, the code is matched against G_LstItemCache by
                    // ItemCode, ignoring case, and the first hit wins. Otherwise ItemBLL does the
                    // lookup with the category filter. All four scale branches resolve the item
                    // this way.
                    if (SysConfig.GetInstance().CacheSearchItem)
                    {
                        itemMaster = SysConfig.GetInstance().G_LstItemCache.FirstOrDefault(p => string.Compare(p.ItemCode, strItemCode, true) == 0);
                    }
                    else
                    {
                        itemMaster = ItemBLL.getInstance().GetModelByKeywordOne(strItemCode, itemCateIds);
                    }

                    elePrice = 0;
                    // The amount is parsed after the lookup but reported before the null check. A
                    // label with an unreadable amount therefore gets the amount message even when
                    // its item code is also unknown.
                    if (!int.TryParse(sItemPrice, out elePrice))
                    {
                        DrasaRiaMessageBox.ShowMsg($"商品金额[{sItemPrice}]无效.", "商品");
                        txtKeyWord.SelectAll();
                        return;
                    }

                    // For an unknown item, a voice prompt plays when OpenItemNoExist is "1", then
                    // a message is shown. The text stays selected so the next scan overwrites it.
                    if (itemMaster == null)
                    {
                        if (SysConfig.GetInstance().SysINITwoData.OpenItemNoExist == "1")
                        {
                            Voice.ProductNotExist();
                        }

                        DrasaRiaMessageBox.ShowMsg($"商品条码[{strItemCode}]不存在.", "商品");

                        // In cache mode an extra log line points to the hidden-category search
                        // setting as a possible reason for the miss.
                        if (SysConfig.GetInstance().CacheSearchItem)
                        {
                            Log.SaveLogByBusiness($"执行缓存查询商品:{strItemCode},检查是否开启'不显示的分类下的商品不可搜索'!");
                        }

                        txtKeyWord.SelectAll();
                        return;
                    }

                    // Rebuilds the label from the found item's own ItemCode and requires the
                    // result to equal the input, ignoring case. This holds only when ItemCode is
                    // exactly the five code characters. If the item found has ItemCode "123456",
                    // the rebuilt string is 14 characters long, so the scan is only logged and
                    // nothing is added.
                    var lastKeyword = $"{sPrefixItem}{itemMaster.ItemCode}{sItemPrice}{sCheck}";
                    if (string.Compare(strItem.Trim(), lastKeyword.Trim(), true) == 0)
                    {
                        // BarCode is written on the found object itself before any clone is taken.
                        // In cache mode that object is the shared entry in G_LstItemCache.
                        itemMaster.BarCode = lastKeyword;

                        decimal dEleJe = elePrice;
                        // Amount scaling, with an amount field of 01250. If LinkElecJEPlace is 1
                        // and ElecJeMult is 10, the amount becomes 1250 × 10 / 1 = 12500. If
                        // LinkElecJEPlace is 100, the multiplier is skipped and the amount is 1250
                        // / 100 = 12.50.
                        if (SysConfig.LinkElecJEPlace == 1 && SysConfig.ElecJeMult > 1)
                        {
                            dEleJe = elePrice * SysConfig.ElecJeMult;
                            Log.SaveLogByBusiness($"当前条码秤商品{strItem}使用金额倍数,从原始金额{elePrice}乘以倍数{SysConfig.ElecJeMult}等于转换后金额{dEleJe}!");
                        }
                        // Only TtlAmt is filled in for this layout. TtlQty keeps its default,
                        // unlike the layouts that carry a weight.
                        TransferParam transferParam = new TransferParam()
                        {
                            ElecBar = true,
                            TtlAmt = dEleJe / SysConfig.LinkElecJEPlace,
                        };
                        // FreshSItem "1" is set on the TransferParam in all four scale branches.
                        transferParam.FreshSItem = "1";

                        var itemmaster = itemMaster;
                        // When IsShopTrolleyPrice is on, ScanSKUByBase gets the result of
                        // Clone<ItemMaster>.GetObject. Otherwise it gets the found instance
                        // itself, which in cache mode is the G_LstItemCache entry.
                        if (SysConfig.GetInstance().SysINIData.IsShopTrolleyPrice)
                        {
                            itemmaster = Clone<ItemMaster>.GetObject(itemMaster);
                        }
                        ScanSKUByBase(itemmaster, transferParam);
                    }
                    else
                    {
                        Log.SaveLogByBusiness(string.Format($"当前文本框文本值:{strItem},解析后条码值:{lastKeyword}不一致,无法加入购物车!"));
                    }

                    // The box is cleared on both outcomes, so a label that fails the round-trip
                    // check disappears with only a log entry. This branch returns explicitly,
                    // while the other three reach the same end by falling out of the if-else
                    // chain.
                    txtKeyWord.Text = string.Empty;
                    txtKeyWord.Focus();
                    return;
                }
                else if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNC", true) == 0 && strItem.Length == 13 && string.Compare(strItem.Substring(0, 2), SysConfig.ElecPrefixItem, true) == 0)
                {
                    // Rule FFWWWWWNNNNNC keeps the 13-character frame of the amount rule, but
                    // characters 7–11 carry a weight. For example, "2012345015009" gives code
                    // "12345", weight "01500" and check "9".
                    string sPrefixItem = strItem.Substring(0, 2);
                    string strItemCode = strItem.Substring(2, 5);
                    string sItemWeight = strItem.Substring(7, 5);
                    string sCheck = strItem.Substring(12, 1);
                    Log.SaveLogByBusiness(string.Format($"条码秤配置为13位重量码,将当前文本框文本值:{strItem} 截取前导码:{sPrefixItem},商品条码:{strItemCode},商品重量:{sItemWeight},效验码:{sCheck}"));

                    if (SysConfig.GetInstance().CacheSearchItem)
                    {
                        itemMaster = SysConfig.GetInstance().G_LstItemCache.FirstOrDefault(p => string.Compare(p.ItemCode, strItemCode, true) == 0);
                    }
                    else
                    {
                        itemMaster = ItemBLL.getInstance().GetModelByKeywordOne(strItemCode, itemCateIds);
                    }

                    // The weight is parsed as a whole number of scale units and, as in the amount
                    // rule, is reported before an unknown item code.
                    int eleWeight = 0;
                    if (!int.TryParse(sItemWeight, out eleWeight))
                    {
                        DrasaRiaMessageBox.ShowMsg($"商品重量[{sItemWeight}]无效.", "商品");
                        txtKeyWord.SelectAll();
                        return;
                    }

                    if (itemMaster == null)
                    {
                        if (SysConfig.GetInstance().SysINITwoData.OpenItemNoExist == "1")
                        {
                            Voice.ProductNotExist();
                        }

                        DrasaRiaMessageBox.ShowMsg($"商品条码[{strItemCode}]不存在.", "商品");
                        if (SysConfig.GetInstance().CacheSearchItem)
                        {
                            Log.SaveLogByBusiness($"执行缓存查询商品:{strItemCode},检查是否开启'不显示的分类下的商品不可搜索'!");
                        }
                        txtKeyWord.SelectAll();
                        return;
                    }

                    // Uses the same round-trip check as the amount rule, with the weight field in
                    // place of the amount.
                    var lastKeyword = $"{sPrefixItem}{itemMaster.ItemCode}{sItemWeight}{sCheck}";
                    if (string.Compare(strItem.Trim(), lastKeyword.Trim(), true) == 0)
                    {
                        itemMaster.BarCode = lastKeyword;

                        // No TtlAmt is set for a weight-only label. Only TtlQty is filled in
                        // below.
                        TransferParam transferParam = new TransferParam()
                        {
                            ElecBar = true
                        };

                        // The quantity depends on MeasureFlag. For an item whose MeasureFlag is
                        // "S" (ignoring case) while UsePcsDecimal is off, the raw field is taken
                        // as a count, so 00003 gives 3. In every other case the field is divided
                        // by LinkElecZLPlace, so 01500 with LinkElecZLPlace 1000 gives 1.5.
                        if (string.Compare(itemMaster.MeasureFlag, "S", true) == 0)
                        {
                            if (!SysConfig.GetInstance().G_hardwareConfig.UsePcsDecimal)
                            {
                                transferParam.TtlQty = eleWeight;
                            }
                            else
                            {
                                transferParam.TtlQty = (decimal)eleWeight / SysConfig.LinkElecZLPlace;
                            }
                        }
                        else
                        {
                            transferParam.TtlQty = (decimal)eleWeight / SysConfig.LinkElecZLPlace;
                        }

                        transferParam.FreshSItem = "1";

                        var itemmaster = itemMaster;
                        if (SysConfig.GetInstance().SysINIData.IsShopTrolleyPrice)
                        {
                            itemmaster = Clone<ItemMaster>.GetObject(itemMaster);
                        }
                        ScanSKUByBase(itemmaster, transferParam);
                    }
                    else
                    {
                        Log.SaveLogByBusiness(string.Format($"当前文本框文本值:{strItem},解析后条码值:{lastKeyword}不一致,无法加入购物车!"));
                    }

                    // There is no return here. Control falls out of the if-else chain and the try
                    // block, and the finally clause focuses the box again.
                    txtKeyWord.Text = string.Empty;
                    txtKeyWord.Focus();
                }
                else if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNEEEEEC", true) == 0 && strItem.Length == 18 && string.Compare(strItem.Substring(0, 2), SysConfig.ElecPrefixItem, true) == 0)
                {
                    // Rule FFWWWWWNNNNNEEEEEC reads 18 characters: weight at 7–11, amount at 12–16
                    // and check at 17. For example, "201234501500012508" gives weight "01500" and
                    // amount "01250".
                    string sPrefixItem = strItem.Substring(0, 2);
                    string strItemCode = strItem.Substring(2, 5);
                    string sItemWeight = strItem.Substring(7, 5);
                    sItemPrice = strItem.Substring(12, 5);
                    string sCheck = strItem.Substring(17, 1);
                    Log.SaveLogByBusiness(string.Format($"条码秤配置为18位重量+金额码,将当前文本框文本值:{strItem} 截取前导码{sPrefixItem},商品条码:{strItemCode},商品重量:{sItemWeight}商品金额:{sItemPrice},效验码:{sCheck}"));

                    if (SysConfig.GetInstance().CacheSearchItem)
                    {
                        itemMaster = SysConfig.GetInstance().G_LstItemCache.FirstOrDefault(p => string.Compare(p.ItemCode, strItemCode, true) == 0);
                    }
                    else
                    {
                        itemMaster = ItemBLL.getInstance().GetModelByKeywordOne(strItemCode, itemCateIds);
                    }

                    // The weight is parsed before the amount, so a label with both fields
                    // unreadable reports only the weight.
                    int eleWeight = 0;
                    if (!int.TryParse(sItemWeight, out eleWeight))
                    {
                        DrasaRiaMessageBox.ShowMsg($"商品重量[{sItemWeight}]无效.", "商品");
                        txtKeyWord.SelectAll();
                        return;
                    }

                    elePrice = 0;
                    if (!int.TryParse(sItemPrice, out elePrice))
                    {
                        DrasaRiaMessageBox.ShowMsg($"商品金额[{sItemPrice}]无效.", "商品");
                        txtKeyWord.SelectAll();
                        return;
                    }

                    if (itemMaster == null)
                    {
                        if (SysConfig.GetInstance().SysINITwoData.OpenItemNoExist == "1")
                        {
                            Voice.ProductNotExist();
                        }

                        DrasaRiaMessageBox.ShowMsg($"商品条码[{strItemCode}]不存在.", "商品");
                        if (SysConfig.GetInstance().CacheSearchItem)
                        {
                            Log.SaveLogByBusiness($"执行缓存查询商品:{strItemCode},检查是否开启'不显示的分类下的商品不可搜索'!");
                        }
                        txtKeyWord.SelectAll();
                        return;
                    }

                    // Rebuilt in label order (prefix, code, weight, amount, check), so it equals
                    // the input only when the item's ItemCode equals the five code characters.
                    var lastKeyword = $"{sPrefixItem}{itemMaster.ItemCode}{sItemWeight}{sItemPrice}{sCheck}";
                    if (string.Compare(strItem.Trim(), lastKeyword.Trim(), true) == 0)
                    {
                        itemMaster.BarCode = lastKeyword;

                        decimal dEleJe = elePrice;
                        if (SysConfig.LinkElecJEPlace == 1 && SysConfig.ElecJeMult > 1)
                        {
                            dEleJe = elePrice * SysConfig.ElecJeMult;
                            Log.SaveLogByBusiness($"当前条码秤商品{strItem}使用金额倍数,从原始金额{elePrice}乘以倍数{SysConfig.ElecJeMult}等于转换后金额{dEleJe}!");
                        }

                        TransferParam transferParam = new TransferParam()
                        {
                            ElecBar = true
                        };
                        // This layout fills both fields. TtlAmt gets the same scaling as the
                        // amount rule, and TtlQty follows the same rule as the weight layout.
                        transferParam.TtlAmt = dEleJe / SysConfig.LinkElecJEPlace;
                        if (string.Compare(itemMaster.MeasureFlag, "S", true) == 0)
                        {
                            if (!SysConfig.GetInstance().G_hardwareConfig.UsePcsDecimal)
                            {
                                transferParam.TtlQty = eleWeight;
                            }
                            else
                            {
                                transferParam.TtlQty = (decimal)eleWeight / SysConfig.LinkElecZLPlace;
                            }
                        }
                        else
                        {
                            transferParam.TtlQty = (decimal)eleWeight / SysConfig.LinkElecZLPlace;
                        }

                        transferParam.FreshSItem = "1";

                        var itemmaster = itemMaster;
                        if (SysConfig.GetInstance().SysINIData.IsShopTrolleyPrice)
                        {
                            itemmaster = Clone<ItemMaster>.GetObject(itemMaster);
                        }
                        ScanSKUByBase(itemmaster, transferParam);
                    }
                    else
                    {
                        Log.SaveLogByBusiness(string.Format($"当前文本框文本值:{strItem},解析后条码值:{lastKeyword}不一致,无法加入购物车!"));
                    }
                    txtKeyWord.Text = string.Empty;
                    txtKeyWord.Focus();
                }
                else if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWEEEEENNNNNC", true) == 0 && strItem.Length == 18 && string.Compare(strItem.Substring(0, 2), SysConfig.ElecPrefixItem, true) == 0)
                {
                    // Rule FFWWWWWEEEEENNNNNC swaps the two fields: amount at 7–11 and weight at
                    // 12–16. For example, "201234501250015008" gives amount "01250" and weight
                    // "01500".
                    string sPrefixItem = strItem.Substring(0, 2);
                    string strItemCode = strItem.Substring(2, 5);
                    string sItemWeight = strItem.Substring(12, 5);
                    sItemPrice = strItem.Substring(7, 5);
                    string sCheck = strItem.Substring(17, 1);
                    Log.SaveLogByBusiness(string.Format($"条码秤配置为18位金额+重量码,将当前文本框文本值:{strItem} 截取前导码:{sPrefixItem},商品条码:{strItemCode},商品重量:{sItemWeight}商品金额:{sItemPrice},效验码:{sCheck}"));

                    if (SysConfig.GetInstance().CacheSearchItem)
                    {
                        itemMaster = SysConfig.GetInstance().G_LstItemCache.FirstOrDefault(p => string.Compare(p.ItemCode, strItemCode, true) == 0);
                    }
                    else
                    {
                        itemMaster = ItemBLL.getInstance().GetModelByKeywordOne(strItemCode, itemCateIds);
                    }

                    int eleWeight = 0;
                    if (!int.TryParse(sItemWeight, out eleWeight))
                    {
                        DrasaRiaMessageBox.ShowMsg($"商品重量[{sItemWeight}]无效.", "商品");
                        txtKeyWord.SelectAll();
                        return;
                    }

                    elePrice = 0;
                    if (!int.TryParse(sItemPrice, out elePrice))
                    {
                        DrasaRiaMessageBox.ShowMsg($"商品金额[{sItemPrice}]无效.", "商品");
                        txtKeyWord.SelectAll();
                        return;
                    }

                    if (itemMaster == null)
                    {
                        if (SysConfig.GetInstance().SysINITwoData.OpenItemNoExist == "1")
                        {
                            Voice.ProductNotExist();
                        }

                        DrasaRiaMessageBox.ShowMsg($"商品条码[{strItemCode}]不存在.", "商品");
                        if (SysConfig.GetInstance().CacheSearchItem)
                        {
                            Log.SaveLogByBusiness($"执行缓存查询商品:{strItemCode},检查是否开启'不显示的分类下的商品不可搜索'!");
                        }
                        txtKeyWord.SelectAll();
                        return;
                    }

                    // Rebuilt as prefix, code, amount, weight and check to mirror this layout.
                    // Using the other 18-character order would fail the comparison for every label
                    // whose two fields differ.
                    var lastKeyword = $"{sPrefixItem}{itemMaster.ItemCode}{sItemPrice}{sItemWeight}{sCheck}";
                    if (string.Compare(strItem.Trim(), lastKeyword.Trim(), true) == 0)
                    {
                        itemMaster.BarCode = lastKeyword;
                        decimal dEleJe = elePrice;
                        if (SysConfig.LinkElecJEPlace == 1 && SysConfig.ElecJeMult > 1)
                        {
                            dEleJe = elePrice * SysConfig.ElecJeMult;
                            Log.SaveLogByBusiness($"当前条码秤商品{strItem}使用金额倍数,从原始金额{elePrice}乘以倍数{SysConfig.ElecJeMult}等于转换后金额{dEleJe}!");
                        }
                        TransferParam transferParam = new TransferParam()
                        {
                            ElecBar = true,
                            TtlAmt = dEleJe / SysConfig.LinkElecJEPlace
                        };
                        if (string.Compare(itemMaster.MeasureFlag, "S", true) == 0)
                        {
                            if (!SysConfig.GetInstance().G_hardwareConfig.UsePcsDecimal)
                            {
                                transferParam.TtlQty = eleWeight;
                            }
                            else
                            {
                                transferParam.TtlQty = (decimal)eleWeight / SysConfig.LinkElecZLPlace;
                            }
                        }
                        else
                        {
                            transferParam.TtlQty = (decimal)eleWeight / SysConfig.LinkElecZLPlace;
                        }

                        transferParam.FreshSItem = "1";
                        var itemmaster = itemMaster;
                        if (SysConfig.GetInstance().SysINIData.IsShopTrolleyPrice)
                        {
                            itemmaster = Clone<ItemMaster>.GetObject(itemMaster);
                        }
                        ScanSKUByBase(itemmaster, transferParam);
                    }
                    else
                    {
                        Log.SaveLogByBusiness(string.Format($"当前文本框文本值:{strItem},解析后条码值:{lastKeyword}不一致,无法加入购物车!"));
                    }
                    txtKeyWord.Text = string.Empty;
                    txtKeyWord.Focus();
                }
                else
                {
                    //线上限时优惠
                    if (isLimit)
                    {
                        // With LimitItemCodeFlag set, an 18-character input starting with "88" is
                        // resolved by CommonSales.GetLimitItemBySales instead of the item master.
                        // This path is reached only when no scale rule took the input. With an
                        // 18-character rule and prefix "88", such codes are decoded as scale
                        // labels first.
                        if (strItem.StartsWith("88") && strItem.Length == 18)
                        {
                            var salesDetailMaster = CommonSales.GetLimitItemBySales(strItem, txtKeyWord);
                            // A null result ends the search with no message here. The text box
                            // passed to GetLimitItemBySales is left as that method leaves it.
                            if (salesDetailMaster == null)
                            {
                                return;
                            }

                            if (UcFreshSalesRowList.SalesItemList != null)
                            {
                                // Line numbers continue from the current row count and start at 1
                                // when the sales list has not been created.
                                salesDetailMaster.LineNo = UcFreshSalesRowList.SalesItemList.Count + 1;
                            }
                            else { salesDetailMaster.LineNo = 1; }
                            AddUCSalesRow(salesDetailMaster, true, true);
                            // Promotions are recalculated over all rows after the insert, so the
                            // new line takes part in them.
                            CommonSales.RefreshAllSalesByProm(SelectedCustomer, false, BtnOperateType.None, true); //促销计算
                            txtKeyWord.Text = "";//加完清空
                            return;
                        }
                    }
                    // accurate stays "0", which leaves the fuzzy fallbacks on, unless
                    // SkuItemAccurate holds something else. Any other value, null included, turns
                    // off every accurate == "0" branch below. The same value is passed to
                    // GetTTLCountByKeyword and GetItemStr.
                    string accurate = "0";
                    if (SysConfig.GetInstance().SysINIData.SkuItemAccurate != "0")
                    {
                        accurate = SysConfig.GetInstance().SysINIData.SkuItemAccurate;
                    }

                    string itemId = "";
                    // Cache mode resolves the input entirely from memory. A hit on OtherCode in
                    // G_LstMultiItemCache (ignoring case) yields an item Id. Otherwise items are
                    // matched exactly on ItemCode or SelfNum, or on PYCode ignoring case.
                    if (SysConfig.GetInstance().CacheSearchItem)
                    {
                        if (SysConfig.GetInstance().G_LstMultiItemCache != null && SysConfig.GetInstance().G_LstMultiItemCache.Count > 0)
                        {
                            var multiItem = SysConfig.GetInstance().G_LstMultiItemCache
                                .FirstOrDefault(p => string.Compare(p.OtherCode, strItem, true) == 0);
                            // When several cache entries share the OtherCode, the first one's
                            // ItemId is used.
                            if (multiItem != null)
                            {
                                itemId = multiItem.ItemId;
                            }
                        }

                        //缓存查询
                        if (!string.IsNullOrEmpty(itemId))
                        {
                            // With an alternate-barcode hit, the exact pass compares only Id, so
                            // the input is not checked against ItemCode or SelfNum here.
                            lstItem = SysConfig.GetInstance().G_LstItemCache.
                                                      FindAll(p => p.Id.Equals(itemId));
                        }
                        else
                        {
                            lstItem = SysConfig.GetInstance().G_LstItemCache.
                                           FindAll(p => p.ItemCode == strItem ||
                                                        p.SelfNum == strItem ||
                                                        (p.PYCode ?? "").ToUpper() == strItem.ToUpper()).ToList();
                        }

                        // Fuzzy fallback runs only in non-exact mode, and only when the exact pass
                        // found nothing. It calls Contains on ItemCode and SelfNum directly, so a
                        // cached item with a null value in either throws, and the outer catch ends
                        // the search with a log entry and a message.
                        if (accurate == "0" && (lstItem == null || lstItem.Count == 0))
                        {
                            // The fuzzy pass uses substring matches on ItemCode, SelfNum and
                            // upper-cased PYCode. When an Id came from the alternate-barcode
                            // cache, the item with that Id is also included.
                            if (!string.IsNullOrEmpty(itemId))
                            {
                                lstItem = SysConfig.GetInstance().G_LstItemCache.
                                                FindAll(p => p.ItemCode.Contains(strItem)
                                                || p.SelfNum.Contains(strItem)
                                                || p.Id.Equals(itemId)
                                                || (p.PYCode ?? "").ToUpper().Contains(strItem.ToUpper())).ToList();
                            }
                            else
                            {
                                lstItem = SysConfig.GetInstance().G_LstItemCache.
                                                FindAll(p => p.ItemCode.Contains(strItem)
                                                || p.SelfNum.Contains(strItem)
                                                || (p.PYCode ?? "").ToUpper().Contains(strItem.ToUpper())).ToList();
                            }
                        }
                    }
                    else
                    {
                        //查找其它条码
                        lstItem = ItemBLL.getInstance().GetModelByKeywordOther(strItem, itemCateIds);
                        // Database mode first tries GetModelByKeywordOther. A single hit is
                        // checked with CheckItemMaster and added at once with the scanned text,
                        // bypassing the matching logic further down.
                        if (lstItem != null && lstItem.Count > 0)
                        {
                            if (lstItem.Count == 1)
                            {
                                itemMaster = lstItem[0];
                                //已加购判断+库存判断+发货平台分类判断
                                if (!CommonSales.CheckItemMaster(itemMaster, txtKeyWord))
                                {
                                    return;
                                }
                                AddShoppingCart(strItem, itemMaster);
                                return;
                            }
                            else
                            {
                                // Several hits open FrmSelectItem. On OK, only the first non-null
                                // selection is added, through AddShopSales, and the method
                                // returns. Cancel clears the text and returns.
                                using (FrmSelectItem frm = new FrmSelectItem(null, strItem))
                                {
                                    frm.StartPosition = FormStartPosition.CenterScreen;
                                    frm.ShowDialog();
                                    if (frm.DialogResult == DialogResult.OK)
                                    {
                                        var lstReturn = frm.ReturnItemList;
                                        if (lstReturn != null && lstReturn.Count > 0)
                                        {
                                            foreach (var item in lstReturn)
                                            {
                                                itemMaster = item;
                                                if (itemMaster != null)
                                                {
                                                    Log.SaveLogByBusiness(string.Format($"当前文本框文本值:{strItem},不符合条码秤配置规则{SysConfig.ElecBarRule},也不适配精准查询,从商品弹出窗选择商品{itemMaster.ItemCode},将按普通商品加入购物车!"));
                                                    AddShopSales(itemMaster);
                                                    txtKeyWord.Text = string.Empty;
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        txtKeyWord.Text = string.Empty;
                                        return;
                                    }
                                }
                            }
                        }
                        // When GetModelByKeywordOther found nothing and fuzzy mode is on,
                        // GetModelByList runs as a broader search. Its results feed the shared
                        // single-candidate handling below.
                        if (accurate == "0")
                        {
                            if (lstItem == null || lstItem.Count == 0)
                            {
                                lstItem = ItemBLL.getInstance().GetModelByList(strItem, itemCateIds, "");
                            }
                        }
                    }
                    // This block handles exactly one candidate from either mode. With zero or
                    // several candidates it is skipped, and itemMaster is still null.
                    if (lstItem != null && lstItem.Count == 1)
                    {
                        itemMaster = lstItem[0];
                        //已加购判断+库存判断+发货平台分类判断
                        if (!CommonSales.CheckItemMaster(itemMaster, txtKeyWord))
                        {
                            return;
                        }
                        // When the alternate-barcode cache supplied an Id, the candidate is added
                        // with the scanned text only if it is that very item. Otherwise, for
                        // example after a single fuzzy hit on another item, the picker opens and
                        // its first selection goes on to the checks below.
                        if (!string.IsNullOrEmpty(itemId))
                        {
                            if (itemMaster.Id.Equals(itemId))
                            {
                                AddShoppingCart(strItem, itemMaster);
                                return;
                            }
                            else
                            {
                                using (FrmSelectItem frm = new FrmSelectItem(null, strItem))
                                {
                                    frm.StartPosition = FormStartPosition.CenterScreen;
                                    frm.ShowDialog();
                                    if (frm.DialogResult == DialogResult.OK)
                                    {
                                        lstItem = frm.ReturnItemList;
                                        if (lstItem != null && lstItem.Count > 0)
                                        {
                                            foreach (var item in lstItem)
                                            {
                                                itemMaster = item;
                                                Log.SaveLogByBusiness(string.Format($"当前文本框文本值:{strItem},不符合条码秤配置规则{SysConfig.ElecBarRule},模糊匹配查询,从商品弹出窗选择商品{itemMaster.ItemCode}等待验证能否加入购物车!"));
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        txtKeyWord.Text = string.Empty;
                                        return;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Without an Id, fuzzy mode tests the input against ItemCode, then
                            // SelfNum, then upper-cased PYCode through CommonSales.CheckItemWhere.
                            // The item goes to AddShoppingCart on the first test that passes. If
                            // the field reached in that order equals the input exactly (PYCode
                            // ignoring case), the chain stops and the item goes to AddShopSales
                            // below, as it does in exact mode.
                            if (accurate == "0" && itemMaster.ItemCode != strItem)
                            {
                                if (CommonSales.CheckItemWhere(itemMaster.ItemCode, strItem))
                                {
                                    AddShoppingCart(strItem, itemMaster);
                                    return;
                                }
                                else if (itemMaster.SelfNum != strItem)
                                {
                                    if (CommonSales.CheckItemWhere(itemMaster.SelfNum, strItem))
                                    {
                                        AddShoppingCart(strItem, itemMaster);
                                        return;
                                    }
                                    else
                                    {
                                        if ((itemMaster.PYCode ?? "").ToUpper() != strItem.ToUpper())
                                        {
                                            string s1 = (itemMaster.PYCode ?? "").ToUpper();
                                            string s2 = strItem.ToUpper();
                                            if (CommonSales.CheckItemWhere(s1, s2))
                                            {
                                                AddShoppingCart(strItem, itemMaster);
                                                return;
                                            }
                                            // When no field passed, the picker opens and its first
                                            // selection, if any, becomes itemMaster for the checks
                                            // below. An OK with no selection keeps the single
                                            // candidate, and Cancel clears the text and returns.
                                            using (FrmSelectItem frm = new FrmSelectItem(null, strItem))
                                            {
                                                frm.StartPosition = FormStartPosition.CenterScreen;
                                                frm.ShowDialog();
                                                if (frm.DialogResult == DialogResult.OK)
                                                {
                                                    lstItem = frm.ReturnItemList;
                                                    if (lstItem != null && lstItem.Count > 0)
                                                    {
                                                        foreach (var item in lstItem)
                                                        {
                                                            itemMaster = item;
                                                            Log.SaveLogByBusiness(string.Format($"当前文本框文本值:{strItem},不符合条码秤配置规则{SysConfig.ElecBarRule},模糊匹配查询,从商品弹出窗选择商品{itemMaster.ItemCode}等待验证能否加入购物车!"));
                                                            break;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    txtKeyWord.Text = string.Empty;
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // itemMaster is null here when no single candidate was resolved, and the
                    // search continues to the count query only if CheckItemMaster returns true for
                    // it. A choice made in the picker above is checked here for the first time.
                    if (!CommonSales.CheckItemMaster(itemMaster, txtKeyWord))
                    {
                        return;
                    }
                    if (itemMaster != null)
                    {
                        Log.SaveLogByBusiness(string.Format($"当前文本框文本值:{strItem},不符合条码秤配置规则{SysConfig.ElecBarRule},查找到商品:{itemMaster.ItemCode},将按普通商品加入购物车!"));
                        // Items added this way get FreshSItem "1" on the ItemMaster itself, the
                        // same flag the scale branches set on TransferParam.
                        itemMaster.FreshSItem = "1";
                        AddShopSales(itemMaster);
                        txtKeyWord.Text = string.Empty;
                        return;
                    }
                    // If nothing was resolved and the keyword count query finds matches, the
                    // picker opens and its first non-null choice is added. Whatever the dialog
                    // result, the method returns at the end of this block.
                    if (ItemBLL.getInstance().GetTTLCountByKeyword(strItem, itemCateIds, accurate) > 0)
                    {
                        using (FrmSelectItem frm = new FrmSelectItem(null, strItem))
                        {
                            frm.StartPosition = FormStartPosition.CenterScreen;
                            frm.ShowDialog();
                            if (frm.DialogResult == DialogResult.OK)
                            {
                                lstItem = frm.ReturnItemList;
                                if (lstItem != null && lstItem.Count > 0)
                                {
                                    foreach (var item in lstItem)
                                    {
                                        itemMaster = item;
                                        if (itemMaster != null)
                                        {
                                            Log.SaveLogByBusiness(string.Format($"当前文本框文本值:{strItem},不符合条码秤配置规则{SysConfig.ElecBarRule},也不适配精准查询,从商品弹出窗选择商品{itemMaster.ItemCode},将按普通商品加入购物车!"));
                                            itemMaster.FreshSItem = "1";
                                            AddShopSales(itemMaster);
                                            txtKeyWord.Text = string.Empty;
                                            txtKeyWord.Focus();
                                            return;
                                        }
                                    }
                                }
                            }
                            return;
                        }
                    }


                    // GetItemStr is the last lookup and uses the same accuracy flag. A non-empty
                    // result is reported as items under a hidden category. A null result leads to
                    // the not-found handling, and an empty list gets neither message.
                    var lstSelectItem = ItemBLL.getInstance().GetItemStr(strItem, accurate);

                    //成品版要过滤登录表员工不显示的分类
                    if (SysConfig.GetInstance().G_StoreInfo.StoreVersion == StoreVersionInfo.MarketVersion &&
                        !SysConfig.GetInstance().MainPOSClient)
                    {
                        // On the market version at a POS that is not the main client, a null
                        // result gets only a not-found prompt, and no option to create the item is
                        // offered.
                        if (lstSelectItem != null)
                        {
                            if (lstSelectItem.Count > 0)
                            {
                                DrasaRiaMessageBox.ShowMsg("不显示的分类下的商品不可搜索!");
                                return;
                            }
                        }
                        else
                        {
                            if (SysConfig.GetInstance().SysINITwoData.OpenItemNoExist == "1")
                            {
                                Voice.ProductNotExist();
                            }
                            DrasaRiaMessageBox.ShowConfirmMsg("商品[" + strItem + "]未找到", "商品");
                            return;
                        }
                    }
                    else
                    {
                        if (lstSelectItem != null)
                        {
                            if (lstSelectItem.Count > 0)
                            {
                                DrasaRiaMessageBox.ShowMsg("不显示的分类下的商品不可搜索!");
                                return;
                            }
                        }
                        else
                        {
                            //检查新增商品权限
                            if (!CommonCache.GetInstance().IsNewAddItemPermmgr)
                            {
                                DrasaRiaMessageBox.ShowMsg("查询无该条码商品资料,加购失败", "提示", 10);
                                return;
                            }

                            // With the new-item permission, two independent switches apply:
                            // SelectItemIsAdd plays a voice prompt, and SelectItemIsAddNew offers
                            // to create the item.
                            if (SysConfig.GetInstance().SysINIData.SelectItemIsAdd == "1")
                            {
                                Voice.NoSelectItemVoice();
                            }
                            if (SysConfig.GetInstance().SysINIData.SelectItemIsAddNew == "1")
                            {
                                if (SysConfig.GetInstance().SysINITwoData.OpenItemNoExist == "1")
                                {
                                    Voice.ProductNotExist();
                                }
                                if (DrasaRiaMessageBox.ShowConfirmMsg("商品[" + strItem + "]未找到，是否新增该商品", "商品") == DialogResult.Yes)
                                {
                                    // Creating the item also needs EditItems on the logged-in
                                    // staff or the IB_EditItems_AAGroup rule for StaffCode.
                                    // Without either, the offer ends with no message and the text
                                    // selected.
                                    if (!SysConfig.GetInstance().G_LoginStaff.EditItems && !GetStaffRule(Authorize.IB_EditItems_AAGroup, base.StaffCode))
                                    {
                                        txtKeyWord.SelectAll();
                                        return;
                                    }
                                    using (FrmAddItem addItem = new FrmAddItem())
                                    {
                                        addItem.StartPosition = FormStartPosition.CenterScreen;
                                        addItem.keyWord = strItem;
                                        // Shown modally with this form as owner and the scanned
                                        // text prefilled. The category and item lists are rebuilt
                                        // only when SysConfig.ItemChange is set after it closes,
                                        // and the flag is then reset so the next change is seen.
                                        addItem.ShowDialog(this);
                                        if (SysConfig.GetInstance().ItemChange)
                                        {
                                            RefreshCateItem();
                                            SysConfig.GetInstance().ItemChange = false;
                                        }
                                    }
                                }
                            }
                        }

                        // Reached for an empty GetItemStr list and after the new-item flow. The
                        // scanned text is left selected and is not added to the cart.
                        txtKeyWord.SelectAll();
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the lookup, including a zero divisor or a null field in the
                // cache, ends the search with a log entry and a message to the cashier.
                Log.SaveLogByBusiness($"生鲜版本:查询商品[{strItem}]出错:{ex}");
                DrasaRiaMessageBox.ShowMsg($"查询商品[{strItem}]出错:{ex.Message}", "商品");
                return;
            }
            finally
            {
                // Runs on every exit from the try block, including the many returns inside it and
                // the catch, so focus goes back to the search box for the next scan.
                txtKeyWord.Focus();
            }
        }
    }
}
