/*
 * Handles the search button: the trimmed text of txtKeyword is classed as a mobile payment code,
 * one of four scale barcode layouts chosen by SysConfig.ElecBarRule, or an ordinary code or
 * keyword. Payment codes go to btnPay. Scale barcodes are cut at fixed positions and their
 * 5-character item code is looked up; the item then goes to ScanSKUByBase with an amount, a weight
 * or both. Other text passes through exact cache or database lookups and then a fuzzy count. It
 * ends in ScanSKU, an item picker, or not-found handling that can open an add-goods form. Settings
 * come from the SysConfig singleton throughout.
 */
using DrasaRia.Common;
using DrasaRia.CommonTool;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.StockManage;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Http.Headers;
using System.Windows.Forms;
using TextBoxWatermark;
using ZXing;

namespace DrasaRia.MainMenu
{
    public partial class FrmScMainExt : BaseForm
    {
        /// <summary>
        /// Returns nothing. Its work is the side effect on the cart, made through ScanSKUByBase or
        /// ScanSKU, and on the form fields isKey and count. It also leaves txtKeyword cleared,
        /// selected or untouched, depending on the path. The four scale-barcode branches and the
        /// general search form one if/else chain, and the first matching condition picks exactly
        /// one of them.
        /// </summary>
        private void btnSearchKey_Click(object sender, EventArgs e)
        {
            // Each later test and lookup works on this trimmed copy, which the cache lambdas below
            // also capture.
            string strItem = txtKeyword.Text.Trim();
            // Empty or all-space input returns before anything is logged, so isKey and count keep
            // their previous values.
            if (string.IsNullOrEmpty(strItem))
            {
                return;
            }
            // A numeric code of 16 or more digits counts as a mobile payment code only when a
            // default payment code is configured, the separate payment button is hidden and
            // Utils.checkIsMobilePayCode accepts it. It is then handed to the pay button instead
            // of being looked up as goods.
            if (strItem.Length >= 16 && Utils.IsNum(strItem) && !string.IsNullOrEmpty(SysConfig.GetInstance().G_BaseParamConfig.DefaultYdPayCode) && !SysConfig.GetInstance().SysINIData.IsShowYdPay && !BtnYdPay.Visible && Utils.checkIsMobilePayCode(strItem))
            {
                TLog.Log.SaveLogByBusiness(string.Format("触摸版本:当前扫码:{0} 被识别为移动支付码", strItem.Trim()));
                // On this path the box keeps the scanned code, and isKey and count are not reset,
                // because the return comes before those assignments.
                btnPay.PerformClick();
                return;
            }
            // The trimmed text is written back so that SelectAll covers only the code itself.
            txtKeyword.Text = strItem.Trim();
            txtKeyword.SelectAll();
            // Set by whichever branch finds the goods. It stays null when no lookup hits, and in
            // the general search that null is what leads to the fuzzy count at the end.
            ItemMaster itemMaster = null;
            // Holds the picker's ReturnItemList when a FrmSelectItem dialog closes with OK.
            List<ItemMaster> selectedItems = null;
            // These form fields are set before any branch runs. Every path past the payment-code
            // test therefore leaves isKey true and count 0, whether or not goods are found.
            isKey = true;
            count = 0;
            TLog.Log.SaveLogByBusiness(string.Format("触摸版本:当前文本框文本值:{0}", strItem));
            // Read once and passed to each database lookup that takes it. An empty value is also
            // one of the two conditions for the database keyword path in the general search.
            string hideCateIds = SysConfig.GetInstance().HideCateIds;
            // Declared at method scope and shared by the branches that carry an amount. The
            // 18-character branches reset amount to 0 before parsing their own field.
            string strAmount = "";
            int amount = 0;
            // A case-insensitive match against the store trade type. When true, all four
            // scale-barcode branches are skipped, and even a well-formed scale code is searched as
            // an ordinary code or keyword.
            bool isSpecialTrade = string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "3", true) == 0 || string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "bi", true) == 0;
            // Amount-barcode layout FFWWWWWEEEEEC is 2 prefix, 5 item code, 5 amount and 1 check
            // character, 13 in all. For example, 2112345001234 splits into prefix 21, item 12345,
            // amount 00123 and check 4. The parse is skipped for trade types "3" and "bi", so
            // those codes fall through to the keyword search.
            if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWEEEEEC", true) == 0 && strItem.Length == 13 && string.Compare(strItem.Substring(0, 2), SysConfig.ElecPrefixItem, true) == 0 && !isSpecialTrade)
            {
                // Fixed cuts for the 13-character amount layout. Substring(0, 2), (2, 5), (7, 5)
                // and (12, 1) cover positions 0 to 12 with no gaps, and the length test above
                // keeps every cut in range.
                string prefix = strItem.Substring(0, 2);
                string strItemCode = strItem.Substring(2, 5);
                strAmount = strItem.Substring(7, 5);
                string checkCode = strItem.Substring(12, 1);
                TLog.Log.SaveLogByBusiness(string.Format("条码秤配置为13位金额码,将当前文本框文本值:{0} 截取前导码:{1},商品条码:{2},商品金额:{3},效验码:{4}", new object[5]
                {
                    strItem,
                    prefix,
                    strItemCode,
                    strAmount,
                    checkCode
                }));
                // The cache lookup is a case-insensitive ItemCode match that takes the first hit.
                // Unlike the general search, it does not test the cache count first, so an empty
                // cache gives null and then the not-found message.
                if (SysConfig.GetInstance().CacheSearchItem)
                {
                    itemMaster = SysConfig.GetInstance().G_LstItemCache.FirstOrDefault((ItemMaster p) => string.Compare(p.ItemCode, strItemCode, true) == 0);
                }
                else
                {
                    // With the cache off, the database is asked for one item by the 5-character
                    // code, limited by hideCateIds and strShoppId. A null result is reported as
                    // not found below.
                    itemMaster = ItemBLL.getInstance().GetModelByKeywordOne(strItemCode, hideCateIds, strShoppId);
                }
                // The amount is parsed after the item lookup but checked before the not-found
                // test. A code with a non-numeric amount reports the bad amount even when the item
                // is also missing.
                if (!int.TryParse(strAmount, out amount))
                {
                    // Failures return with the scanned text still in the box, selected, unlike the
                    // success path, which clears it.
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品金额[{0}]无效.", strAmount), "商品");
                    txtKeyword.SelectAll();
                    return;
                }
                if (itemMaster == null)
                {
                    // The message names only the 5-character item code, not the full scanned
                    // barcode.
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品条码[{0}]不存在.", strItemCode), "商品");
                    txtKeyword.SelectAll();
                    return;
                }
                // The barcode is rebuilt from the found item's own ItemCode and compared with the
                // input, ignoring case. If the lookup returned an item whose code is not exactly
                // these 5 characters, nothing goes into the cart and the mismatch is only logged.
                string parsedBarCode = prefix + itemMaster.ItemCode + strAmount + checkCode;
                // Both strings are trimmed again and compared ignoring case. An input whose item
                // code is in lower case therefore still matches an upper-case ItemCode.
                if (string.Compare(strItem.Trim(), parsedBarCode.Trim(), true) == 0)
                {
                    // ItemMaster is a reference type. When the item came from G_LstItemCache, this
                    // writes BarCode into the cached object itself, and later reads of that cache
                    // entry see the scanned barcode.
                    itemMaster.BarCode = parsedBarCode;
                    // Starts as the parsed amount. The multiplier below may replace it before the
                    // division.
                    decimal finalAmount = amount;
                    // The multiplier applies only when the amount has no implied decimals
                    // (LinkElecJEPlace is 1). For example, amount 123 with ElecJeMult 10 becomes
                    // 1230. Otherwise the amount is divided by LinkElecJEPlace, so 01234 with a
                    // place of 100 gives 12.34.
                    if (SysConfig.LinkElecJEPlace == 1 && SysConfig.ElecJeMult > 1)
                    {
                        // On this path LinkElecJEPlace is 1, so the division that follows leaves
                        // the product unchanged. With ElecJeMult 10, the amount field 00123
                        // reaches ScanSKUByBase as 1230.
                        finalAmount = amount * SysConfig.ElecJeMult;
                        TLog.Log.SaveLogByBusiness(string.Format("当前条码秤商品{0}使用金额倍数,从原始金额{1}乘以倍数{2}等于转换后金额{3}!", strItem, amount, SysConfig.ElecJeMult, finalAmount));
                    }
                    // In this branch strTouch is set only after the barcode matched. The call that
                    // follows passes the amount as the third argument and null as the weight.
                    itemMaster.strTouch = "1";
                    // Decimal division by a LinkElecJEPlace of 0 throws DivideByZeroException.
                    ScanSKUByBase(itemMaster, elecBar: true, finalAmount / SysConfig.LinkElecJEPlace, null);
                }
                else
                {
                    // A mismatch is written only to the business log. The clerk sees no message
                    // box.
                    TLog.Log.SaveLogByBusiness(string.Format("当前文本框文本值:{0},解析后条码值:{1}不一致,无法加入购物车!", strItem, parsedBarCode));
                }
                // The box is cleared even when the rebuilt barcode did not match, so the next scan
                // starts clean.
                txtKeyword.Text = string.Empty;
                txtKeyword.Focus();
            }
            else if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNC", true) == 0 && strItem.Length == 13 && string.Compare(strItem.Substring(0, 2), SysConfig.ElecPrefixItem, true) == 0 && !isSpecialTrade)
            {
                string prefix = strItem.Substring(0, 2);
                string strItemCode = strItem.Substring(2, 5);
                string strWeight = strItem.Substring(7, 5);
                string checkCode = strItem.Substring(12, 1);
                TLog.Log.SaveLogByBusiness(string.Format("条码秤配置为13位重量码,将当前文本框文本值:{0} 截取前导码:{1},商品条码:{2},商品重量:{3},效验码:{4}", new object[5]
                {
                    strItem,
                    prefix,
                    strItemCode,
                    strWeight,
                    checkCode
                }));
                // The same item lookup as the amount branch: the first case-insensitive ItemCode
                // match in the cache, or one database lookup by the 5-character code.
                if (SysConfig.GetInstance().CacheSearchItem)
                {
                    itemMaster = SysConfig.GetInstance().G_LstItemCache.FirstOrDefault((ItemMaster p) => string.Compare(p.ItemCode, strItemCode, true) == 0);
                }
                else
                {
                    itemMaster = ItemBLL.getInstance().GetModelByKeywordOne(strItemCode, hideCateIds, strShoppId);
                }
                int weight = 0;
                // The weight is validated before the not-found test, so a bad weight field is
                // reported even when the item code is also unknown. No amount is parsed in this
                // layout.
                if (!int.TryParse(strWeight, out weight))
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品重量[{0}]无效.", strWeight), "商品");
                    txtKeyword.SelectAll();
                    return;
                }
                if (itemMaster == null)
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品条码[{0}]不存在.", strItemCode), "商品");
                    txtKeyword.SelectAll();
                    return;
                }
                // Rebuilt from the item's own code plus the scanned weight and check fields. Only
                // a differing ItemCode can make it unequal to the input.
                string parsedBarCode = prefix + itemMaster.ItemCode + strWeight + checkCode;
                if (string.Compare(strItem.Trim(), parsedBarCode.Trim(), true) == 0)
                {
                    itemMaster.BarCode = parsedBarCode;
                    // Marked before the measure-flag choice, so each of the three calls below sees
                    // strTouch set.
                    itemMaster.strTouch = "1";
                    // Items with MeasureFlag "S" get the raw integer from the weight field unless
                    // UsePcsDecimal is set. Every other case divides by LinkElecZLPlace. For
                    // example, 01500 with a place of 1000 gives 1.5.
                    if (string.Compare(itemMaster.MeasureFlag, "S", true) == 0)
                    {
                        if (!SysConfig.GetInstance().G_hardwareConfig.UsePcsDecimal)
                        {
                            // With UsePcsDecimal off, the weight field is read as a whole piece
                            // count, so 00003 passes 3 with no division.
                            ScanSKUByBase(itemMaster, elecBar: true, null, weight);
                        }
                        else
                        {
                            // With UsePcsDecimal on, the field is scaled like a weight. The cast
                            // to decimal before dividing keeps the fraction, so 01500 with
                            // LinkElecZLPlace 1000 gives 1.5, where integer division would give 1.
                            ScanSKUByBase(itemMaster, elecBar: true, null, (decimal)weight / SysConfig.LinkElecZLPlace);
                        }
                    }
                    else
                    {
                        // Weighed goods: 00250 with LinkElecZLPlace 1000 gives 0.25. No amount is
                        // passed, so the third argument is null.
                        ScanSKUByBase(itemMaster, elecBar: true, null, (decimal)weight / SysConfig.LinkElecZLPlace);
                    }
                }
                else
                {
                    TLog.Log.SaveLogByBusiness(string.Format("当前文本框文本值:{0},解析后条码值:{1}不一致,无法加入购物车!", strItem, parsedBarCode));
                }
                txtKeyword.Text = string.Empty;
                txtKeyword.Focus();
            }
            else if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNEEEEEC", true) == 0 && strItem.Length == 18 && string.Compare(strItem.Substring(0, 2), SysConfig.ElecPrefixItem, true) == 0 && !isSpecialTrade)
            {
                string prefix = strItem.Substring(0, 2);
                string strItemCode = strItem.Substring(2, 5);
                string strWeight = strItem.Substring(7, 5);
                strAmount = strItem.Substring(12, 5);
                string checkCode = strItem.Substring(17, 1);
                TLog.Log.SaveLogByBusiness(string.Format("条码秤配置为18位重量+金额码,将当前文本框文本值:{0} 截取前导码{1},商品条码:{2},商品重量:{3}商品金额:{4},效验码:{5}", new object[6]
                {
                    strItem,
                    prefix,
                    strItemCode,
                    strWeight,
                    strAmount,
                    checkCode
                }));
                if (SysConfig.GetInstance().CacheSearchItem)
                {
                    itemMaster = SysConfig.GetInstance().G_LstItemCache.FirstOrDefault((ItemMaster p) => string.Compare(p.ItemCode, strItemCode, true) == 0);
                }
                else
                {
                    itemMaster = ItemBLL.getInstance().GetModelByKeywordOne(strItemCode, hideCateIds, strShoppId);
                }
                int weight = 0;
                // Weight is checked first, then amount, then the item. The first failure shows its
                // message and returns with the text selected.
                if (!int.TryParse(strWeight, out weight))
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品重量[{0}]无效.", strWeight), "商品");
                    txtKeyword.SelectAll();
                    return;
                }
                amount = 0;
                if (!int.TryParse(strAmount, out amount))
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品金额[{0}]无效.", strAmount), "商品");
                    txtKeyword.SelectAll();
                    return;
                }
                if (itemMaster == null)
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品条码[{0}]不存在.", strItemCode), "商品");
                    txtKeyword.SelectAll();
                    return;
                }
                // The rebuilt code keeps the scanned order, weight before amount. It matches the
                // input only when the found item's code equals the scanned one.
                string parsedBarCode = prefix + itemMaster.ItemCode + strWeight + strAmount + checkCode;
                // strTouch is set before the barcode comparison, so the cached item is marked even
                // when the code does not match.
                itemMaster.strTouch = "1";
                if (string.Compare(strItem.Trim(), parsedBarCode.Trim(), true) == 0)
                {
                    itemMaster.BarCode = parsedBarCode;
                    // finalAmount is an int here, unlike the decimal in the 13-character amount
                    // branch. It is cast to decimal only at the division.
                    int finalAmount = amount;
                    // With LinkElecJEPlace 1 and ElecJeMult 10, an amount field of 01234 becomes
                    // 12340, which the division by 1 below leaves unchanged.
                    if (SysConfig.LinkElecJEPlace == 1 && SysConfig.ElecJeMult > 1)
                    {
                        finalAmount = amount * SysConfig.ElecJeMult;
                        TLog.Log.SaveLogByBusiness(string.Format("当前条码秤商品{0}使用金额倍数,从原始金额{1}乘以倍数{2}等于转换后金额{3}!", strItem, amount, SysConfig.ElecJeMult, finalAmount));
                    }
                    // MeasureFlag "S" follows the same piece-count rule as the 13-character weight
                    // layout. The amount is divided by LinkElecJEPlace in all three calls.
                    if (string.Compare(itemMaster.MeasureFlag, "S", true) == 0)
                    {
                        if (!SysConfig.GetInstance().G_hardwareConfig.UsePcsDecimal)
                        {
                            // Raw weight and divided amount: for weight 00003 and amount 01234
                            // with LinkElecJEPlace 100, the call gets 12.34 and 3.
                            ScanSKUByBase(itemMaster, elecBar: true, (decimal)finalAmount / SysConfig.LinkElecJEPlace, weight);
                        }
                        else
                        {
                            ScanSKUByBase(itemMaster, elecBar: true, (decimal)finalAmount / SysConfig.LinkElecJEPlace, (decimal)weight / SysConfig.LinkElecZLPlace);
                        }
                    }
                    else
                    {
                        // Both fields are scaled: weight 00500 with LinkElecZLPlace 1000 gives
                        // 0.5, and amount 01234 with LinkElecJEPlace 100 gives 12.34.
                        ScanSKUByBase(itemMaster, elecBar: true, (decimal)finalAmount / SysConfig.LinkElecJEPlace, (decimal)weight / SysConfig.LinkElecZLPlace);
                    }
                }
                else
                {
                    TLog.Log.SaveLogByBusiness(string.Format("当前文本框文本值:{0},解析后条码值:{1}不一致,无法加入购物车!", strItem, parsedBarCode));
                }
                txtKeyword.Text = string.Empty;
                txtKeyword.Focus();
            }
            else if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWEEEEENNNNNC", true) == 0 && strItem.Length == 18 && string.Compare(strItem.Substring(0, 2), SysConfig.ElecPrefixItem, true) == 0 && !isSpecialTrade)
            {
                string prefix = strItem.Substring(0, 2);
                string strItemCode = strItem.Substring(2, 5);
                // The cuts are written weight first, but the offsets follow the layout: weight
                // from 12 and amount from 7.
                string strWeight = strItem.Substring(12, 5);
                strAmount = strItem.Substring(7, 5);
                string checkCode = strItem.Substring(17, 1);
                TLog.Log.SaveLogByBusiness(string.Format("条码秤配置为18位金额+重量码,将当前文本框文本值:{0} 截取前导码:{1},商品条码:{2},商品重量:{3}商品金额:{4},效验码:{5}", new object[6]
                {
                    strItem,
                    prefix,
                    strItemCode,
                    strWeight,
                    strAmount,
                    checkCode
                }));
                if (SysConfig.GetInstance().CacheSearchItem)
                {
                    itemMaster = SysConfig.GetInstance().G_LstItemCache.FirstOrDefault((ItemMaster p) => string.Compare(p.ItemCode, strItemCode, true) == 0);
                }
                else
                {
                    itemMaster = ItemBLL.getInstance().GetModelByKeywordOne(strItemCode, hideCateIds, strShoppId);
                }
                int weight = 0;
                if (!int.TryParse(strWeight, out weight))
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品重量[{0}]无效.", strWeight), "商品");
                    txtKeyword.SelectAll();
                    return;
                }
                amount = 0;
                if (!int.TryParse(strAmount, out amount))
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品金额[{0}]无效.", strAmount), "商品");
                    txtKeyword.SelectAll();
                    return;
                }
                if (itemMaster == null)
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品条码[{0}]不存在.", strItemCode), "商品");
                    txtKeyword.SelectAll();
                    return;
                }
                // Rebuilt as amount then weight, mirroring this layout, so the comparison checks
                // fields in the same order they were cut.
                string parsedBarCode = prefix + itemMaster.ItemCode + strAmount + strWeight + checkCode;
                itemMaster.strTouch = "1";
                if (string.Compare(strItem.Trim(), parsedBarCode.Trim(), true) == 0)
                {
                    itemMaster.BarCode = parsedBarCode;
                    int finalAmount = amount;
                    if (SysConfig.LinkElecJEPlace == 1 && SysConfig.ElecJeMult > 1)
                    {
                        finalAmount = amount * SysConfig.ElecJeMult;
                        TLog.Log.SaveLogByBusiness(string.Format("当前条码秤商品{0}使用金额倍数,从原始金额{1}乘以倍数{2}等于转换后金额{3}!", strItem, amount, SysConfig.ElecJeMult, finalAmount));
                    }
                    // The same three-way choice as the weight-first branch. Only the source
                    // positions of the two fields differ.
                    if (string.Compare(itemMaster.MeasureFlag, "S", true) == 0)
                    {
                        if (!SysConfig.GetInstance().G_hardwareConfig.UsePcsDecimal)
                        {
                            ScanSKUByBase(itemMaster, elecBar: true, (decimal)finalAmount / SysConfig.LinkElecJEPlace, weight);
                        }
                        else
                        {
                            ScanSKUByBase(itemMaster, elecBar: true, (decimal)finalAmount / SysConfig.LinkElecJEPlace, (decimal)weight / SysConfig.LinkElecZLPlace);
                        }
                    }
                    else
                    {
                        ScanSKUByBase(itemMaster, elecBar: true, (decimal)finalAmount / SysConfig.LinkElecJEPlace, (decimal)weight / SysConfig.LinkElecZLPlace);
                    }
                }
                else
                {
                    TLog.Log.SaveLogByBusiness(string.Format("当前文本框文本值:{0},解析后条码值:{1}不一致,无法加入购物车!", strItem, parsedBarCode));
                }
                txtKeyword.Text = string.Empty;
                txtKeyword.Focus();
            }
            else
            {
                // A SkuItemAccurate value other than "0" switches to exact matching. This affects
                // the item-by-other-code lookup, the keyword-list choice and the final fuzzy
                // count.
                string accurate = "0";
                if (SysConfig.GetInstance().SysINIData.SkuItemAccurate != "0")
                {
                    accurate = SysConfig.GetInstance().SysINIData.SkuItemAccurate;
                }
                bool isAccurate = accurate != "0";
                // The cache path runs only when the cache is on and holds items. Otherwise the
                // database path below runs only when hideCateIds is empty and matching is not
                // exact. When neither applies, itemMaster stays null and the search goes straight
                // to the fuzzy count.
                if (SysConfig.GetInstance().CacheSearchItem && SysConfig.GetInstance().G_LstItemCache.Count > 0)
                {
                    // Exact, case-sensitive match on ItemCode or SelfNum only. Fuzzy matching
                    // happens later, and only if nothing is found here.
                    List<ItemMaster> cacheList = SysConfig.GetInstance().G_LstItemCache.Where((ItemMaster p) => p.ItemCode == strItem || p.SelfNum == strItem).ToList();
                    if (cacheList != null && cacheList.Count > 0)
                    {
                        if (cacheList.Count == 1)
                        {
                            // A single exact hit is not added here. It goes on to the stopped-sale
                            // and IsSys checks below.
                            itemMaster = cacheList[0];
                            TLog.Log.SaveLogByBusiness(string.Format("当前文本框文本值:{0},缓存数据", strItem));
                        }
                        else
                        {
                            // HiddenFrmKeyword is called before each of the four pickers in this
                            // method opens.
                            HiddenFrmKeyword();
                            // The picker is shown only when the cache holds more than one exact
                            // match. Cancelling returns with the typed text left in the box.
                            using (DrasaRia.ItemManageUI.FrmSelectItem nextForm = new DrasaRia.ItemManageUI.FrmSelectItem(frmKeyborad, strItem))
                            {
                                nextForm.Size = new Size(1024, 720);
                                nextForm.StartPosition = FormStartPosition.CenterScreen;
                                nextForm.ShowDialog();
                                // Items chosen here go straight to ScanSKU and skip the
                                // stopped-sale and IsSys checks below. If OK comes back with an
                                // empty list or only nulls, itemMaster ends null and the search
                                // continues to the fuzzy count.
                                if (nextForm.DialogResult == DialogResult.OK)
                                {
                                    selectedItems = nextForm.ReturnItemList;
                                    if (selectedItems != null && selectedItems.Count > 0)
                                    {
                                        // Only the first non-null selected item is added before
                                        // returning, even if several were chosen.
                                        foreach (ItemMaster selectedItem in selectedItems)
                                        {
                                            itemMaster = selectedItem;
                                            if (itemMaster != null)
                                            {
                                                TLog.Log.SaveLogByBusiness(string.Format("当前文本框文本值:{0},不符合条码秤配置规则{1},也不适配精准查询,从商品弹出窗选择商品{2},将按普通商品加入购物车!", strItem, SysConfig.ElecBarRule, itemMaster.ItemCode));
                                                ScanSKU(itemMaster);
                                                txtKeyword.Text = string.Empty;
                                                txtKeyword.Focus();
                                                return;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    return;
                                }
                            }
                        }
                    }
                    else
                    {
                        // A miss in the cache falls back to the other-code lookup. A hit in the
                        // multi-code cache, compared ignoring case, then replaces that result with
                        // the cached item whose Id matches. If that Id is not in the cache, the
                        // result becomes null.
                        itemMaster = ItemBLL.getInstance().GetModelItemByOtherCode(strItem, isAccurate);
                        // A null or empty multi-code cache leaves the other-code result as ItemBLL
                        // returned it.
                        if (SysConfig.GetInstance().G_LstMultiItemCache != null && SysConfig.GetInstance().G_LstMultiItemCache.Count > 0)
                        {
                            ItemMultiCodeMaster itemMultiCodeMaster = SysConfig.GetInstance().G_LstMultiItemCache.FirstOrDefault((ItemMultiCodeMaster p) => string.Compare(p.OtherCode, strItem, true) == 0);
                            if (itemMultiCodeMaster != null)
                            {
                                // Ids are compared ignoring case. G_LstItemCache is known to be
                                // non-empty on this path.
                                itemMaster = SysConfig.GetInstance().G_LstItemCache.FirstOrDefault((ItemMaster p) => string.Compare(p.Id, itemMultiCodeMaster.ItemId, true) == 0);
                            }
                        }
                    }
                }
                else if (string.IsNullOrEmpty(hideCateIds) && accurate == "0")
                {
                    // Passes string.Empty as the last argument where the other lookups pass
                    // strShoppId. hideCateIds is known to be empty here.
                    List<ItemMaster> keywordList = ItemBLL.getInstance().GetModelByKeywordOther(strItem, hideCateIds, string.Empty);
                    if (keywordList != null && keywordList.Count > 0)
                    {
                        if (keywordList.Count == 1)
                        {
                            // A single hit is kept for the status checks below instead of being
                            // added directly.
                            itemMaster = keywordList[0];
                        }
                        else
                        {
                            HiddenFrmKeyword();
                            using (DrasaRia.ItemManageUI.FrmSelectItem frmSelectItem = new DrasaRia.ItemManageUI.FrmSelectItem(frmKeyborad, strItem))
                            {
                                frmSelectItem.Size = new Size(1024, 720);
                                frmSelectItem.StartPosition = FormStartPosition.CenterScreen;
                                // TopMost is set on both database-path pickers but not on the
                                // cache-path picker or the final fuzzy-search picker.
                                frmSelectItem.TopMost = true;
                                frmSelectItem.ShowDialog();
                                if (frmSelectItem.DialogResult == DialogResult.OK)
                                {
                                    selectedItems = frmSelectItem.ReturnItemList;
                                    if (selectedItems != null && selectedItems.Count > 0)
                                    {
                                        // As with the cache picker, only the first non-null
                                        // selection is added, and the stopped-sale and IsSys
                                        // checks are bypassed.
                                        foreach (ItemMaster selectedItem in selectedItems)
                                        {
                                            itemMaster = selectedItem;
                                            if (itemMaster != null)
                                            {
                                                TLog.Log.SaveLogByBusiness(string.Format("当前文本框文本值:{0},不符合条码秤配置规则{1},也不适配精准查询,从商品弹出窗选择商品{2},将按普通商品加入购物车!", strItem, SysConfig.ElecBarRule, itemMaster.ItemCode));
                                                ScanSKU(itemMaster);
                                                txtKeyword.Text = string.Empty;
                                                txtKeyword.Focus();
                                                return;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    return;
                                }
                            }
                        }
                    }
                    else
                    {
                        // When the keyword-other lookup finds nothing, GetModelByList is tried
                        // with the same text, hideCateIds and strShoppId. Its single hit or its
                        // picker is handled the same way.
                        keywordList = ItemBLL.getInstance().GetModelByList(strItem, hideCateIds, strShoppId);
                        if (keywordList != null && keywordList.Count > 0)
                        {
                            if (keywordList.Count == 1)
                            {
                                itemMaster = keywordList[0];
                            }
                            else
                            {
                                HiddenFrmKeyword();
                                using (DrasaRia.ItemManageUI.FrmSelectItem frmSelectItem = new DrasaRia.ItemManageUI.FrmSelectItem(frmKeyborad, strItem))
                                {
                                    frmSelectItem.Size = new Size(1024, 720);
                                    frmSelectItem.StartPosition = FormStartPosition.CenterScreen;
                                    frmSelectItem.TopMost = true;
                                    frmSelectItem.ShowDialog();
                                    if (frmSelectItem.DialogResult == DialogResult.OK)
                                    {
                                        selectedItems = frmSelectItem.ReturnItemList;
                                        if (selectedItems != null && selectedItems.Count > 0)
                                        {
                                            foreach (ItemMaster selectedItem in selectedItems)
                                            {
                                                itemMaster = selectedItem;
                                                if (itemMaster != null)
                                                {
                                                    TLog.Log.SaveLogByBusiness(string.Format("当前文本框文本值:{0},不符合条码秤配置规则{1},也不适配精准查询,从商品弹出窗选择商品{2},将按普通商品加入购物车!", strItem, SysConfig.ElecBarRule, itemMaster.ItemCode));
                                                    ScanSKU(itemMaster);
                                                    txtKeyword.Text = string.Empty;
                                                    txtKeyword.Focus();
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
                // Status "1" marks goods as no longer sold, and IsSys 1 marks goods that may not
                // be added. Both are rejected here whichever lookup path found the item.
                if (itemMaster != null && itemMaster.Status == "1")
                {
                    // The stopped-sale message clears the box but does not return focus to it.
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品[{0}-{1}]已停售.", itemMaster.ItemCode, itemMaster.ItemName), "商品");
                    txtKeyword.Text = string.Empty;
                }
                else if (itemMaster != null && itemMaster.IsSys == 1)
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品[{0}-{1}]不允许增加.", itemMaster.ItemCode, itemMaster.ItemName), "商品");
                    txtKeyword.Text = string.Empty;
                }
                else if (itemMaster != null)
                {
                    TLog.Log.SaveLogByBusiness(string.Format("当前文本框文本值:{0},不符合条码秤配置规则{1},查找到商品:{2},将按普通商品加入购物车!", strItem, SysConfig.ElecBarRule, itemMaster.ItemCode));
                    // ScanSKU is the plain add, without the amount and weight arguments that the
                    // scale branches pass to ScanSKUByBase.
                    ScanSKU(itemMaster);
                    txtKeyword.Text = string.Empty;
                    txtKeyword.Focus();
                }
                else
                {
                    // matchCount starts at 1, so when the cache is used but its list comes back
                    // null, the picker still opens.
                    int matchCount = 1;
                    // The cache is searched by substring only when matching is not exact. Exact
                    // mode always asks the database for the count.
                    if (SysConfig.GetInstance().CacheSearchItem && SysConfig.GetInstance().G_LstItemCache.Count > 0 && !isAccurate)
                    {
                        // Substring tests are case-sensitive. Only the pinyin code is compared
                        // against the upper-cased input.
                        List<ItemMaster> matchList = SysConfig.GetInstance().G_LstItemCache.FindAll((ItemMaster p) => p.ItemCode.Contains(strItem) || p.ItemName.Contains(strItem) || p.SelfNum.Contains(strItem) || p.SpuCode.Contains(strItem) || p.PYCode.Contains(strItem.ToUpper()));
                        if (matchList != null)
                        {
                            matchCount = matchList.Count;
                        }
                    }
                    else
                    {
                        // Exact mode, and the case where the cache is off or empty, ask the
                        // database for a total count. The call passes the accurate flag as a
                        // string together with hideCateIds and strShoppId.
                        matchCount = ItemBLL.getInstance().GetTTLCountByKeyword(strItem, hideCateIds, accurate, strShoppId);
                    }
                    // Any positive count opens the picker, which is given the typed text. A count
                    // of 0 moves on to the hidden-category and not-found handling.
                    if (matchCount > 0)
                    {
                        HiddenFrmKeyword();
                        using (DrasaRia.ItemManageUI.FrmSelectItem frmSelectItem = new DrasaRia.ItemManageUI.FrmSelectItem(frmKeyborad, strItem))
                        {
                            frmSelectItem.Size = new Size(1024, 720);
                            frmSelectItem.StartPosition = FormStartPosition.CenterScreen;
                            frmSelectItem.ShowDialog();
                            if (frmSelectItem.DialogResult == DialogResult.OK)
                            {
                                // If OK comes back with no items, the method ends with the text
                                // untouched. Otherwise the box is cleared and refocused once for
                                // each item added.
                                selectedItems = frmSelectItem.ReturnItemList;
                                if (selectedItems != null && selectedItems.Count > 0)
                                {
                                    // Unlike the earlier pickers, this loop adds every selected
                                    // item and does not return after the first.
                                    foreach (ItemMaster selectedItem in selectedItems)
                                    {
                                        itemMaster = selectedItem;
                                        if (itemMaster != null)
                                        {
                                            TLog.Log.SaveLogByBusiness(string.Format("当前文本框文本值:{0},不符合条码秤配置规则{1},也不适配精准查询,从商品弹出窗选择商品{2},将按普通商品加入购物车!", strItem, SysConfig.ElecBarRule, itemMaster.ItemCode));
                                            ScanSKU(itemMaster);
                                            txtKeyword.Text = string.Empty;
                                            txtKeyword.Focus();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        // A non-empty result means the code exists but only under hidden
                        // categories. Such goods are refused instead of being offered as new.
                        List<ItemMaster> hiddenList = ItemBLL.getInstance().GetItemStr(strItem, accurate, strShoppId);
                        // On the standard version of a non-main client, an unknown code only gets
                        // a not-found notice and never offers to add a product.
                        if (SysConfig.GetInstance().G_StoreInfo.StoreVersion == StoreVersionInfo.StandardVersion && !SysConfig.GetInstance().MainPOSClient)
                        {
                            // A null list means the code is unknown, and a non-empty list means it
                            // exists under hidden categories. An empty, non-null list shows
                            // nothing and ends the method with the text neither cleared nor
                            // selected.
                            if (hiddenList != null)
                            {
                                if (hiddenList.Count > 0)
                                {
                                    DrasaRiaMessageBox.ShowMsg("不显示的分类下的商品不可搜索!");
                                    return;
                                }
                            }
                            else
                            {
                                // The result of this confirmation is not used; it serves only as a
                                // notice.
                                DrasaRiaMessageBox.ShowConfirmMsg("商品[" + strItem + "]未找到", "商品", null);
                            }
                        }
                        else
                        {
                            // Any other store version, or the main client, uses the same
                            // hidden-category test and may then offer to create the goods. Here an
                            // empty, non-null list falls through to the SelectAll at the end.
                            if (hiddenList != null)
                            {
                                if (hiddenList.Count > 0)
                                {
                                    DrasaRiaMessageBox.ShowMsg("不显示的分类下的商品不可搜索!");
                                    return;
                                }
                            }
                            else
                            {
                                // When the store includes a main store and the sub-store
                                // permission list lacks "2510", the clerk only sees a not-found
                                // message and cannot add the product.
                                if (SysConfig.GetInstance().G_StoreInfo != null && SysConfig.GetInstance().G_StoreInfo.includeMainStore && !JsonFile<bool>.IsSubstorePermmgr("2510", SysConfig.GetInstance().SubstorePermmgrList))
                                {
                                    DrasaRiaMessageBox.ShowMsg("查询无该条码商品资料.");
                                    return;
                                }
                                // SelectItemIsAdd and SelectItemIsAddNew are separate settings.
                                // The first controls the voice prompt and the second the add-goods
                                // question.
                                if (SysConfig.GetInstance().SysINIData.SelectItemIsAdd == "1")
                                {
                                    // The voice prompt plays regardless of the answer to the
                                    // add-product question that follows.
                                    DrasaRia.Common.Voice.NoSelectItemVoice();
                                }
                                // The && stops at the flag, so the confirmation dialog appears
                                // only when SelectItemIsAddNew is "1". Any answer other than Yes
                                // skips to the SelectAll below.
                                if (SysConfig.GetInstance().SysINIData.SelectItemIsAddNew == "1" && DrasaRiaMessageBox.ShowConfirmMsg("商品[" + strItem + "]未找到，是否新增该商品", "商品", null) == DialogResult.Yes)
                                {
                                    // Users tied to a shoppe id are never allowed to create goods
                                    // from the till.
                                    if (base.ShoppeId != null && !string.IsNullOrEmpty(base.ShoppeId))
                                    {
                                        DrasaRiaMessageBox.ShowMsg("专柜用户不允许收银端新增商品");
                                        return;
                                    }
                                    else
                                    {
                                        // Adding needs either the EditItems right on the logged-in
                                        // staff or the InitiallyCmsStore authorisation. Without
                                        // either, the request is dropped silently.
                                        if (!SysConfig.GetInstance().G_LoginStaff.EditItems && !BaseForm.GetStaffRule(BaseForm.Authorize.InitiallyCmsStore, base.StaffCode))
                                        {
                                            txtKeyword.SelectAll();
                                            return;
                                        }
                                        // The "Clothing" trade type uses the clothing form, which
                                        // is not given the typed code. Other trade types prefill
                                        // it through keyWord.
                                        if (string.Compare(SysConfig.GetInstance().TradeType.ToString(), "Clothing", true) != 0)
                                        {
                                            // FrmAddItem is shown modally with the typed code in
                                            // keyWord. Nothing here runs the search again
                                            // afterwards, so goods saved in that form are not put
                                            // in the cart by this method.
                                            new DrasaRia.ItemManageUI.FrmAddItem
                                            {
                                                StartPosition = FormStartPosition.CenterParent,
                                                keyWord = strItem
                                            }.ShowDialog();
                                        }
                                        else
                                        {
                                            // The clothing form is opened modally and gets no code
                                            // from this method. When it closes, control falls
                                            // through to the SelectAll below.
                                            Form form = new DrasaRia.ItemManageUI.FrmAddClorthesNew();
                                            form.StartPosition = FormStartPosition.CenterParent;
                                            form.ShowDialog();
                                        }
                                    }
                                }
                            }
                            // The unmatched text is selected so the next scan or keystroke
                            // replaces it.
                            txtKeyword.SelectAll();
                        }
                    }
                }
            }
        }
    }
}
