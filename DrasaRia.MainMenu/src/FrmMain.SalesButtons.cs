using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CommonTool;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.ManageUI;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TLog;
using FrmHelper;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static DrasaRia.Common.CommonClone;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 按钮事件: the handlers that FrmMain.InitializeComponent wires, joined from the supermarket screen's ones.
    /// </summary>
    public partial class FrmMain : BaseForm
    {
        private void btnSearchKey_Click(object sender, EventArgs e)
        {
            string strItem = txtKeyword.Text.Trim();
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
                btnPay.PerformClick();
                return;
            }
            // The trimmed text is written back so that SelectAll covers only the code itself.
            txtKeyword.Text = strItem.Trim();
            txtKeyword.SelectAll();
            ItemMaster itemMaster = null;
            List<ItemMaster> selectedItems = null;
            isKey = true;
            count = 0;
            TLog.Log.SaveLogByBusiness(string.Format("触摸版本:当前文本框文本值:{0}", strItem));
            string hideCateIds = SysConfig.GetInstance().HideCateIds;
            string strAmount = "";
            int amount = 0;
            bool isSpecialTrade = string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "3", true) == 0 || string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "bi", true) == 0;
            // Amount-barcode layout FFWWWWWEEEEEC is 2 prefix, 5 item code, 5 amount and 1 check
            // character, 13 in all. For example, 2112345001234 splits into prefix 21, item 12345,
            // amount 00123 and check 4. The parse is skipped for trade types "3" and "bi", so
            // those codes fall through to the keyword search.
            if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWEEEEEC", true) == 0 && strItem.Length == 13 && string.Compare(strItem.Substring(0, 2), SysConfig.ElecPrefixItem, true) == 0 && !isSpecialTrade)
            {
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
                if (SysConfig.GetInstance().CacheSearchItem)
                {
                    itemMaster = SysConfig.GetInstance().G_LstItemCache.FirstOrDefault((ItemMaster p) => string.Compare(p.ItemCode, strItemCode, true) == 0);
                }
                else
                {
                    itemMaster = ItemBLL.getInstance().GetModelByKeywordOne(strItemCode, hideCateIds, strShoppId);
                }
                // The amount is parsed after the item lookup but checked before the not-found
                // test. A code with a non-numeric amount reports the bad amount even when the item
                // is also missing.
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
                // The barcode is rebuilt from the found item's own ItemCode and compared with the
                // input, ignoring case. If the lookup returned an item whose code is not exactly
                // these 5 characters, nothing goes into the cart and the mismatch is only logged.
                string parsedBarCode = prefix + itemMaster.ItemCode + strAmount + checkCode;
                if (string.Compare(strItem.Trim(), parsedBarCode.Trim(), true) == 0)
                {
                    itemMaster.BarCode = parsedBarCode;
                    decimal finalAmount = amount;
                    // The multiplier applies only when the amount has no implied decimals
                    // (LinkElecJEPlace is 1). For example, amount 123 with ElecJeMult 10 becomes
                    // 1230. Otherwise the amount is divided by LinkElecJEPlace, so 01234 with a
                    // place of 100 gives 12.34.
                    if (SysConfig.LinkElecJEPlace == 1 && SysConfig.ElecJeMult > 1)
                    {
                        finalAmount = amount * SysConfig.ElecJeMult;
                        TLog.Log.SaveLogByBusiness(string.Format("当前条码秤商品{0}使用金额倍数,从原始金额{1}乘以倍数{2}等于转换后金额{3}!", strItem, amount, SysConfig.ElecJeMult, finalAmount));
                    }
                    itemMaster.strTouch = "1";
                    // Decimal division by a LinkElecJEPlace of 0 throws DivideByZeroException.
                    ScanSKUByBase(itemMaster, true, finalAmount / SysConfig.LinkElecJEPlace, null);
                }
                else
                {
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
                if (itemMaster == null)
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品条码[{0}]不存在.", strItemCode), "商品");
                    txtKeyword.SelectAll();
                    return;
                }
                string parsedBarCode = prefix + itemMaster.ItemCode + strWeight + checkCode;
                if (string.Compare(strItem.Trim(), parsedBarCode.Trim(), true) == 0)
                {
                    itemMaster.BarCode = parsedBarCode;
                    itemMaster.strTouch = "1";
                    // Items with MeasureFlag "S" get the raw integer from the weight field unless
                    // UsePcsDecimal is set. Every other case divides by LinkElecZLPlace. For
                    // example, 01500 with a place of 1000 gives 1.5.
                    if (string.Compare(itemMaster.MeasureFlag, "S", true) == 0)
                    {
                        if (!SysConfig.GetInstance().G_hardwareConfig.UsePcsDecimal)
                        {
                            ScanSKUByBase(itemMaster, true, null, weight);
                        }
                        else
                        {
                            ScanSKUByBase(itemMaster, true, null, (decimal)weight / SysConfig.LinkElecZLPlace);
                        }
                    }
                    else
                    {
                        ScanSKUByBase(itemMaster, true, null, (decimal)weight / SysConfig.LinkElecZLPlace);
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
                    if (SysConfig.LinkElecJEPlace == 1 && SysConfig.ElecJeMult > 1)
                    {
                        finalAmount = amount * SysConfig.ElecJeMult;
                        TLog.Log.SaveLogByBusiness(string.Format("当前条码秤商品{0}使用金额倍数,从原始金额{1}乘以倍数{2}等于转换后金额{3}!", strItem, amount, SysConfig.ElecJeMult, finalAmount));
                    }
                    if (string.Compare(itemMaster.MeasureFlag, "S", true) == 0)
                    {
                        if (!SysConfig.GetInstance().G_hardwareConfig.UsePcsDecimal)
                        {
                            ScanSKUByBase(itemMaster, true, (decimal)finalAmount / SysConfig.LinkElecJEPlace, weight);
                        }
                        else
                        {
                            ScanSKUByBase(itemMaster, true, (decimal)finalAmount / SysConfig.LinkElecJEPlace, (decimal)weight / SysConfig.LinkElecZLPlace);
                        }
                    }
                    else
                    {
                        ScanSKUByBase(itemMaster, true, (decimal)finalAmount / SysConfig.LinkElecJEPlace, (decimal)weight / SysConfig.LinkElecZLPlace);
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
                    if (string.Compare(itemMaster.MeasureFlag, "S", true) == 0)
                    {
                        if (!SysConfig.GetInstance().G_hardwareConfig.UsePcsDecimal)
                        {
                            ScanSKUByBase(itemMaster, true, (decimal)finalAmount / SysConfig.LinkElecJEPlace, weight);
                        }
                        else
                        {
                            ScanSKUByBase(itemMaster, true, (decimal)finalAmount / SysConfig.LinkElecJEPlace, (decimal)weight / SysConfig.LinkElecZLPlace);
                        }
                    }
                    else
                    {
                        ScanSKUByBase(itemMaster, true, (decimal)finalAmount / SysConfig.LinkElecJEPlace, (decimal)weight / SysConfig.LinkElecZLPlace);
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
                if (SysConfig.GetInstance().CacheSearchItem && SysConfig.GetInstance().G_LstItemCache.Count > 0)
                {
                    // Exact, case-sensitive match on ItemCode or SelfNum only. Fuzzy matching
                    // happens later, and only if nothing is found here.
                    List<ItemMaster> cacheList = SysConfig.GetInstance().G_LstItemCache.Where((ItemMaster p) => p.ItemCode == strItem || p.SelfNum == strItem).ToList();
                    if (cacheList != null && cacheList.Count > 0)
                    {
                        if (cacheList.Count == 1)
                        {
                            itemMaster = cacheList[0];
                            TLog.Log.SaveLogByBusiness(string.Format("当前文本框文本值:{0},缓存数据", strItem));
                        }
                        else
                        {
                            HiddenFrmKeyword();
                            // The picker is shown only when the cache holds more than one exact
                            // match. Cancelling returns with the typed text left in the box.
                            using (DrasaRia.ItemManageUI.FrmSelectItem nextForm = new DrasaRia.ItemManageUI.FrmSelectItem(frmKeyborad, strItem))
                            {
                                nextForm.Size = new Size(1024, 720);
                                nextForm.StartPosition = FormStartPosition.CenterScreen;
                                nextForm.ShowDialog();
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
                        if (SysConfig.GetInstance().G_LstMultiItemCache != null && SysConfig.GetInstance().G_LstMultiItemCache.Count > 0)
                        {
                            ItemMultiCodeMaster itemMultiCodeMaster = SysConfig.GetInstance().G_LstMultiItemCache.FirstOrDefault((ItemMultiCodeMaster p) => string.Compare(p.OtherCode, strItem, true) == 0);
                            if (itemMultiCodeMaster != null)
                            {
                                itemMaster = SysConfig.GetInstance().G_LstItemCache.FirstOrDefault((ItemMaster p) => string.Compare(p.Id, itemMultiCodeMaster.ItemId, true) == 0);
                            }
                        }
                    }
                }
                else if (string.IsNullOrEmpty(hideCateIds) && accurate == "0")
                {
                    List<ItemMaster> keywordList = ItemBLL.getInstance().GetModelByKeywordOther(strItem, hideCateIds, string.Empty);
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
                    else
                    {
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
                        matchCount = ItemBLL.getInstance().GetTTLCountByKeyword(strItem, hideCateIds, accurate, strShoppId);
                    }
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
                                if (SysConfig.GetInstance().SysINIData.SelectItemIsAdd == "1")
                                {
                                    // The voice prompt plays regardless of the answer to the
                                    // add-product question that follows.
                                    DrasaRia.Common.Voice.NoSelectItemVoice();
                                }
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
                                        if (!SysConfig.GetInstance().G_LoginStaff.EditItems && !BaseForm.GetStaffRule(BaseForm.Authorize.AddItem, base.StaffCode))
                                        {
                                            txtKeyword.SelectAll();
                                            return;
                                        }
                                        // The "Clothing" trade type uses the clothing form, which
                                        // is not given the typed code. Other trade types prefill
                                        // it through keyWord.
                                        if (string.Compare(SysConfig.GetInstance().TradeType.ToString(), "Clothing", true) != 0)
                                        {
                                            new DrasaRia.ItemManageUI.FrmAddItem
                                            {
                                                StartPosition = FormStartPosition.CenterParent,
                                                keyWord = strItem
                                            }.ShowDialog();
                                        }
                                        else
                                        {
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

        /// <summary>
        /// 取消销售 
        /// </summary>
        private void btnCancelSales_Click(object sender, EventArgs e)
        {
            // The conversion-list data is cleared even when the sale is empty.
            CommonSales.GetInstance().LstItemStock.Clear(); //清空转换单数据
            if (ucSalesRowList1.SalesItemList != null && ucSalesRowList1.SalesItemList.Count > 0)
            {
                if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
                {
                    DrasaRia.Common.Voice.CancelSalesVoice();
                }
                // Staff with bulk-cancel rights only confirm. Staff without it must pass the
                // CancelOrder authorization instead.
                if (SysConfig.GetInstance().G_LoginStaff.BulkCancel)
                {
                    if (DrasaRiaMessageBox.ShowConfirmMsg("是否删除全部商品.", "整单取消") == DialogResult.No)
                    {
                        txtKeyword.Focus();
                        return;
                    }
                    Log.SaveLogByBusiness(string.Format("整单取消 操作人员:{0},授权人:{1}",StaffCode,strauthorizer ));
                }
                else
                {
                    if (!GetStaffRule(Authorize.BulkCancel, this.StaffCode) )
                    {
                        return;
                    }
                }
                if (SysConfig.GetInstance().SysINIData.PrintCancelOrder == "1")
                {
                    CommonBasePrint.PrintCancelOrder(ucSalesRowList1.SalesItemList, StaffCode);
                }
                if(SysConfig.GetInstance().SysINIData.SecondScreenType=="1")         //一体屏
                {
                    if (SysConfig.G_frmHorizontalScreen != null)
                    {
                       SysConfig.G_frmHorizontalScreen.ClearControlData();
                    }
                }
                else   //二屏
                {
                    if (SysConfig.GetInstance().G_frmSecondScreen != null)
                    {
                        SysConfig.GetInstance().G_frmSecondScreen.ClearItem();
                    }
                }
                
                // The operation log is written before SalesCompleteByClear, while SalesItemList
                // still holds the cancelled lines.
                DailyOperateLog.SaveOpeLog("7", string.Empty, ucSalesRowList1.SalesItemList, BaseForm.strauthorizer);
                BaseForm.strauthorizer = string.Empty; 
                SalesCompleteByClear(true);
                SuspendStockQtyNotEnough = false;
            }
            // Runs even when there was nothing to cancel.
            SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(null, "2");
            txtKeyword.Focus();

        }

        /// <summary>
        /// 更多功能
        /// </summary>
        private void btnOther_Click(object sender, EventArgs e)
        {
            HiddenFrmKeyword();
            SysConfig.GetInstance().CurCustMaster = SelectedCustomer;
            using (FrmOtherFunNew frmOtherFun = new FrmOtherFunNew(frmKeyborad, this))
            {
                frmOtherFun.StartPosition = FormStartPosition.CenterScreen;
                frmOtherFun.ShowInTaskbar = false;
                frmOtherFun.ShowDialog();
            }
            txtKeyword.Focus();
        }

        /// <summary>
        /// 特价
        /// </summary>
        private void btnChangePriceClick(object sender, EventArgs e)
        {
            if (SysConfig.GetInstance().G_LinkagesConfig != null && SysConfig.GetInstance().G_LinkagesConfig.StoreDisc)
            {
                DrasaRiaMessageBox.ShowMsg("当前不允许对商品进行改价！", "总店控制");
                return;
            }
            HiddenFrmKeyword();
            txtKeyword.Focus();
            CurrentUCSalesRow = ucSalesRowList1.CurrentUCSales;
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                DrasaRia.Common.Voice.UpPriceVoice();
            }
            if (CurrentUCSalesRow == null)
            {
                return;
            }
            SalesDetailMaster selectedSale = CurrentUCSalesRow.salesItem;
            if (selectedSale == null)
            {
                return;
            }
            if (selectedSale.IsEnjoyVIPPrice != "1" && !SysConfig.GetInstance().SysINIData.IsNdisAlChangePrice)
            {
                DrasaRiaMessageBox.ShowMsg("商品不可打折,请到其他->参数设置->\r\n基础参数设置->开启[非打折商品允许改价]");
                return;

            }
            if (SysConfig.GetInstance().G_BaseParamConfig.NoVNDisType == BaseNoVNDisType.IsNotOfCashNoMakeDis)
            {
                DrasaRiaMessageBox.ShowMsg("非储值卡支付不可打折,请到云后台参数设置中关闭!");
                return;
            }
            // Scale-barcode items are editable only when their measure flag is Z or S. Others
            // return silently.
            if (selectedSale.ElecBar && !(selectedSale.MeasureFlag.Equals("Z") ||  selectedSale.MeasureFlag.Equals("S")))
            {
                return;
            }
            string sbError;
            if (!CommonSales.CheckCurrentItem(out sbError, selectedSale, "价格", BtnOperateType.ChangePrice))
            {
                if (!string.IsNullOrEmpty(sbError))
                {
                    DrasaRiaMessageBox.ShowMsg(sbError);
                }
                return;
            }
            // A free gift that belongs to a promotion group cannot be edited here.
            if(selectedSale.FreeGoods && !string.IsNullOrEmpty(selectedSale.GroupId))
            {
                return;
            }
            List<DictionaryEntry> aList = CommonSales.GetAuthority(this.StaffCode, "Price");
            
            // An empty authority list means the staff member has no price authority, and the
            // method exits without a message.
            if (aList == null || aList.Count <= 0)
            {
                return;
            }
            string SalesStr = "修改商品数量，单价-" + selectedSale.ItemName;
            decimal ShopPayAmt = 0.00M;
            // For an electronic-scale barcode item with a recorded original amount, that amount is
            // used as the paid amount. Otherwise it is price times quantity, e.g. 12.50 x 2 =
            // 25.00.
            if (selectedSale.ElecBarItem && selectedSale.OrgSalesAmt != 0)
            {
                ShopPayAmt = selectedSale.OrgSalesAmt;
            }
            else
            {
                ShopPayAmt = selectedSale.ShopSalesPrice * selectedSale.SalesQty;
            }
            // Old price, quantity and dictionary list are captured before the dialog, because
            // ChangeCurrentSales and the logs need the values from before the edit.
            decimal oldShopSalesPrice = selectedSale.ShopSalesPrice;
            decimal oldSalesQty = selectedSale.SalesQty;
            List<StoreDictItemMaster> oldstoreitemlist=selectedSale.LstDicItem;

            using (FrmDiscountDetail frmDisDetail = new FrmDiscountDetail(SalesStr, selectedSale.RetailPrice, selectedSale.ShopSalesPrice, ShopPayAmt, selectedSale.SalesQty, false, selectedSale, aList))
            {
                frmDisDetail.StartPosition = FormStartPosition.CenterParent;
                frmDisDetail.ShowInTaskbar = false;
                frmDisDetail.LstSales = ucSalesRowList1.SalesItemList;
                frmDisDetail.ShowDialog();
                if (frmDisDetail.DialogResult == DialogResult.OK)
                {

                    decimal retPrice = frmDisDetail.ReturnPrice;
                    decimal retQty = frmDisDetail.ReturnQty;
                    bool retUpdatePrice = frmDisDetail.ReturnUpdatePrice;
                    // Stock is checked only in sales mode with negative-stock selling disabled,
                    // and only for stock-tracked items, type G items, or items mapped through a
                    // size/code combination with a positive quantity.
                    if (BaseForm.SalesMode &&
                       !SysConfig.GetInstance().G_BaseParamConfig.NeStockAllowSales &&
                       (selectedSale.IsStock == 1 || selectedSale.ItemType.Equals("G")
                      || (!string.IsNullOrEmpty(selectedSale.stkmapCode) && selectedSale.stkmapCode.Equals("1") && !string.IsNullOrEmpty(selectedSale.mapCode) && selectedSale.mapCodeQty > 0)))
                    {
                        // The stock check runs on a deep copy, with only the edited line's
                        // quantity replaced. If CompareAllQty rejects it, the live sale list is
                        // left untouched.
                        List<SalesDetailMaster> lstChkItem = ObjClone<List<SalesDetailMaster>>.DeepClone(ucSalesRowList1.SalesItemList);
                        lstChkItem.Find(p => p.id.Equals(selectedSale.id)).SalesQty = retQty;
                        string strError1;
                        if (!CommonSales.CompareAllQty(lstChkItem, BaseForm.SalesMode, out strError1))
                        {
                            if (!string.IsNullOrEmpty(strError1))
                                DrasaRiaMessageBox.ShowMsg(strError1);
                            txtKeyword.Focus();
                            return;
                        }
                    }
                    // In return mode quantities are stored negative, so the dialog's positive
                    // quantity is flipped after the stock check and before ChangeCurrentSales.
                    if (!BaseForm.SalesMode)
                        retQty = -retQty;
                    selectedSale.Define3 = frmDisDetail.ReturnReMark;
                    selectedSale.DynamicAttrList = frmDisDetail.ReturnDynamicAttrList;
                    if (frmDisDetail.ReturnDynamicAttrList != null && frmDisDetail.ReturnDynamicAttrList.Count > 0)
                    {
                        selectedSale.Define5 = CommonSales.GetDynamicAttr(null, frmDisDetail.ReturnDynamicAttrList);
                        CurrentUCSalesRow.SetDataSource(selectedSale);
                        selectedSale.AginCalcKouWei = true;
                    }
                    selectedSale.LstDicItem = frmDisDetail.TransDicItem;
                    // This is a reference comparison. Any new list object returned by the dialog
                    // triggers a recalculation of the dictionary items, even when its contents are
                    // equal.
                    selectedSale.AginCalcDicItem = oldstoreitemlist == selectedSale.LstDicItem ? false : true;
                    selectedSale.AginCalcBatch = (selectedSale.LstBatchs != null && selectedSale.LstBatchs.Count > 1) ? true : false;
                    // If the change is refused, the method returns before promotions are
                    // recalculated or anything is logged.
                    if (!CommonSales.ChangeCurrentSales(selectedSale, oldShopSalesPrice, oldSalesQty, retPrice, retQty, retUpdatePrice))
                    {
                        txtKeyword.Focus();
                        return;
                    }
                   
                    var mpcod = selectedSale.mapCode;
                    var trackmpcod = selectedSale.stkmapCode ?? "";

                    // The minimum-pack quantity is only set for tracked mapped codes. For example,
                    // 3 units with mapCodeQty 6 give minPgQty 18. It uses retQty, so it is
                    // negative in return mode.
                    if (selectedSale.mapCodeQty != 0 && trackmpcod.Equals("1"))
                    {
                        //销售表将数量通过组合换算成最小配码数量,后续物流使用最小配码数量进行物流追踪.
                        selectedSale.minPgQty = retQty * selectedSale.mapCodeQty.GetValueOrDefault();
                    }
                    Log.SaveLogByBusiness(string.Format("用户{0}修改商品{1}条码{2}原数量{3}原价格{4}->新数量{5}新价格{6}.", StaffCode, selectedSale.ItemName, selectedSale.ItemCode, oldSalesQty, oldShopSalesPrice, selectedSale.SalesQty, selectedSale.ShopSalesPrice));
                    // Promotions are recalculated over the whole sale after the line changes,
                    // since a price or quantity edit can affect other lines' discounts.
                    CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.ChangePrice);
                    txtKeyword.Focus();
                    SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(selectedSale, "6");
                    DailyOperateLog.SaveOpeLog("2", string.Format("商品:{0}[{1}],原价格:{2},新价格:{3},原数量:{4},修改后数量:{5},行号:{6}", selectedSale.ItemName, selectedSale.ItemCode, oldShopSalesPrice, selectedSale.ShopSalesPrice, oldSalesQty, selectedSale.SalesQty, selectedSale.LineNo), null, BaseForm.strauthorizer);
                    // The authorizer name is cleared after it is written to the operation log, so
                    // it is not attributed to a later action.
                    BaseForm.strauthorizer = string.Empty; 
                }
            }
        }

        /// <summary>
        /// 打印功能开关
        /// </summary>
        private void picPrint_Click(object sender, EventArgs e)
        {
            if ((SysConfig.GetInstance().SysINIData.IsNeedPrint == 1) == true)
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("确认关闭打印设置吗?", "打印") == DialogResult.Yes)
                {
                    try
                    {
                        // The INI file is written first, and the in-memory flag and icon change
                        // only if the write succeeds, so the two stay consistent.
                        INIFile.GetInstance().IniWriteValue("POS", INIType.Print, "0");
                    }
                    catch
                    {
                        Log.SaveLogByBusiness(string.Format("关闭打印失败 操作人员:{0}", this.StaffCode));
                        DrasaRiaMessageBox.ShowMsg("关闭打印失败");
                        return;
                    }
                    // This screen shows the same no-print icon in every skin.
                    System.Drawing.Image img_print = ResourceMain.new_noprint;
                    if (img_print != null)
                    {
                        this.picPrint.Image = img_print;
                    }
                    Log.SaveLogByBusiness(string.Format("关闭打印 操作人员:{0}", this.StaffCode));
                    SysConfig.GetInstance().SysINIData.IsNeedPrint = 0;
                }
            }
            else
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("确认开启打印设置吗?", "打印") == DialogResult.Yes)
                {
                    try
                    {
                        INIFile.GetInstance().IniWriteValue("POS", INIType.Print, "1");
                    }
                    catch
                    {
                        Log.SaveLogByBusiness(string.Format("打开打印失败 操作人员:{0}", this.StaffCode));
                        DrasaRiaMessageBox.ShowMsg("打开打印失败");
                        return;
                    }
                    this.picPrint.Image = ResourceMain.new_print;
                    Log.SaveLogByBusiness(string.Format("打开打印 操作人员:{0}", this.StaffCode));
                    SysConfig.GetInstance().SysINIData.IsNeedPrint = 1;
                }

            }
        }

        /// <summary>
        /// 向上商品导航
        /// </summary>
        private void btnPageUp_Click(object sender, EventArgs e)
        {
            // Both paging buttons stay disabled while the row controls are rebuilt, so a second
            // click cannot interleave with the Controls.Clear and re-add.
            btnPageUp.Enabled = false;
            btnPageDown.Enabled = false;
            if (!IsDel && SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                DrasaRia.Common.Voice.LastpageVoice();
            }
            // IsDel only suppresses the voice prompt for this one call, so it is reset here
            // whatever branch follows.
            IsDel = false;
            if (ucSalesRowList1 != null && ucSalesRowList1.SalesItemList != null && ucSalesRowList1.SalesItemList.Count > 0)
            {
                var lstSales = ucSalesRowList1.SalesItemList;
                var nPageSize = GetPageSize();

                var nLineNo = 0;
                if (ucSalesRowList1.CurrentUCSales != null)
                {
                    UCSalesRow curr = ucSalesRowList1.Controls[0] as UCSalesRow;
                    int nFirstLast = curr.salesItem.LineNo;
                    var currLast = ucSalesRowList1.Controls[ucSalesRowList1.Controls.Count - 1] as UCSalesRow;
                    if (currLast != null)
                        nLineNo = currLast.salesItem.LineNo;
                    // Page up keys off the first and last rows on screen. With a page size of 10
                    // and rows 21-30 showing, the first line is 21 and the last 30; 30 > 10 and 30
                    // - 20 >= 0, so lines 11 to 20 are loaded.
                    if (nLineNo > nPageSize && nLineNo - nPageSize * 2 >= 0)
                    {
                        ucSalesRowList1.Controls.Clear();

                        // The previous page is the nPageSize lines just before the first visible
                        // line. The lower bound can fall below 1 near the start, and then fewer
                        // rows are shown.
                        var list = lstSales.FindAll(p => p.LineNo >= nFirstLast - nPageSize && p.LineNo < nFirstLast);
                        if (list != null)
                        {
                            foreach (SalesDetailMaster selectCustomer in list.OrderBy(p => p.LineNo))
                            {
                                AddUCSalesRow(selectCustomer, false, true, true);
                            }
                        }
                    }
                    else if (nLineNo >= nPageSize && nLineNo - nPageSize * 2 < 0)
                    {
                        ucSalesRowList1.Controls.Clear();
                        var list = lstSales.FindAll(p => p.LineNo <= nPageSize);
                        if (list != null)
                        {
                            foreach (SalesDetailMaster selectCustomer in list.OrderBy(p => p.LineNo))
                            {
                                AddUCSalesRow(selectCustomer, false, true, true);
                            }
                        }
                    }

                }
                else
                {

                    nLineNo = ucSalesRowList1.SalesItemList.Count;
                    ucSalesRowList1.Controls.Clear();
                    var list = lstSales.FindAll(p => p.LineNo > nLineNo - nPageSize);
                    if (list != null)
                    {
                        foreach (SalesDetailMaster selectCustomer in list.OrderBy(p => p.LineNo))
                        {
                            AddUCSalesRow(selectCustomer, false, true, true);
                        }
                    }
                }
            }
            // Buttons are re-enabled on every path, including an empty sale.
            btnPageUp.Enabled = true;
            btnPageDown.Enabled = true;
            Secondary(CommonSales.GetTransferData(0, 0, 0, 0, SelectedCustomer, "0.000"));
            txtKeyword.Focus();
        }

        /// <summary>
        /// 向下商品导航
        /// </summary>
        private void btnPageDown_Click(object sender, EventArgs e)
        {
            btnPageUp.Enabled = false;
            btnPageDown.Enabled = false;
            if (ucSalesRowList1 != null)
            {

                if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
                {
                    DrasaRia.Common.Voice.NextpageVoice();
                }
                var lstSales = ucSalesRowList1.SalesItemList;
                var nPageSize = GetPageSize();
                if (CurrentUCSalesRow != null)
                {
                    // The starting line comes from the selected row but is replaced by the last
                    // control on screen, so paging always continues from the visible bottom row.
                    var nLineNo = CurrentUCSalesRow.salesItem.LineNo;
                    var currLast = ucSalesRowList1.Controls[ucSalesRowList1.Controls.Count - 1] as UCSalesRow;
                    if (currLast != null)
                        nLineNo = currLast.salesItem.LineNo;
                    var nAllCount = lstSales.Count;

                    // Paging down does nothing when the sale fits on one page or the last visible
                    // line is already the final line.
                    if (nAllCount > nPageSize && nLineNo != nAllCount)
                    {
                        // With 25 lines, a page size of 10 and line 10 last on screen, 10 + 10 <
                        // 25, so lines 11 to 20 are shown.
                        if (nLineNo < nAllCount && nLineNo + nPageSize < nAllCount)
                        {
                            ucSalesRowList1.Controls.Clear();

                            var list = lstSales.FindAll(p => p.LineNo > nLineNo && p.LineNo <= nLineNo + nPageSize);
                            if (list != null)
                            {
                                foreach (SalesDetailMaster selectCustomer in list.OrderBy(p => p.LineNo))
                                {
                                    AddUCSalesRow(selectCustomer, false, true, true);
                                }
                            }
                        }
                        else if (nLineNo < nAllCount && nLineNo + nPageSize >= nAllCount)
                        {
                            ucSalesRowList1.Controls.Clear();
                            var list = lstSales.FindAll(p => p.LineNo > nLineNo);
                            if (list != null)
                            {
                                foreach (SalesDetailMaster selectCustomer in list.OrderBy(p => p.LineNo))
                                {
                                    AddUCSalesRow(selectCustomer, false, true, true);
                                }
                            }
                        }
                    }
                }
            }

            btnPageUp.Enabled = true;
            btnPageDown.Enabled = true;
            Secondary(CommonSales.GetTransferData(0, 0, 0, 0, SelectedCustomer, "0.000"));
            txtKeyword.Focus();
        }

        /// <summary>
        /// 交班
        /// </summary>
        private void btnHandover_Click(object sender, EventArgs e)
        {
            HiddenFrmKeyword();
            // A shift cannot be handed over while a sale is still in progress.
            if (ucSalesRowList1.SalesItemList != null && ucSalesRowList1.SalesItemList.Count > 0)
            {
                DrasaRiaMessageBox.ShowMsg("当前销售未完成，不允许交班.", "交班");
                txtKeyword.Focus();
                return;    
            }
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                DrasaRia.Common.Voice.HandoverVoice();
            }
            var isLeave = false;
            if (SysConfig.GetInstance().NeedHandover == true)
            {
                // Staff code 1001 goes straight to the handover form, without clearing suspended
                // sales or a blind handover.
                if (string.IsNullOrEmpty(StaffCode) == false && StaffCode.Equals("1001") == true)
                {
                    using (FrmHandOver frmhand = new FrmHandOver())
                    {
                        frmhand.StartPosition = FormStartPosition.CenterParent;
                        frmhand.ShowDialog();
                        if (frmhand.DialogResult == System.Windows.Forms.DialogResult.Yes)
                        {
                            isLeave = true;
                            CommonFormSet.CloseStartPos();
                        }
                    }
                }
                else
                {
                    // Suspended sales for this staff member must be deleted first. If that fails,
                    // the handover is abandoned.
                    if (!CommonSales.DelSuspendData(StaffCode))
                    {
                        return;
                    }
                    if (SysConfig.GetInstance().G_LoginStaff.BlindHandOver)
                    {
                        string keyBoardMsg = "请输入盲交金额";
                        Log.SaveLogByBusiness("零售版:交班按钮触发盲交");
                        using (FrmHandKeyBoard frmKey = new FrmHandKeyBoard(keyBoardMsg))
                        {
                            frmKey.StartPosition = FormStartPosition.CenterParent;
                            frmKey.ShowInTaskbar = false;
                            frmKey.ShowDialog();
                            // Yes means a blind amount was entered. That amount is stored
                            // globally, then the handover form's exit handler runs without the
                            // form being shown.
                            if (frmKey.DialogResult == DialogResult.Yes)
                            {
                                decimal inputAmt = frmKey.ReturnValue;  // 盲交金额
                                SysConfig.GetInstance().inputAmt = inputAmt;
                                FrmHandOver frmhand = new FrmHandOver();
                                frmhand.btnExisSys_Click(null, null);
                                frmhand.Hide();
                                // 交班成功确认无误后，重置设备
                                isLeave = true;
                                CommonFormSet.CloseStartPos();
                            }
                            else if (frmKey.DialogResult == DialogResult.OK)
                            {
                                isLeave = true;
                                CommonFormSet.CloseStartPos();
                            }
                        }
                    }
                    else
                    {
                        using (FrmHandOver frmhand = new FrmHandOver())
                        {
                            frmhand.StartPosition = FormStartPosition.CenterParent;
                            frmhand.ShowDialog();
                            if (frmhand.DialogResult == System.Windows.Forms.DialogResult.Yes)
                            {
                                isLeave = true;
                                CommonFormSet.CloseStartPos();
                            }
                        }
                    }
                }
            }
            else
            {
                // Without handover data (NeedHandover false), the only option offered is to log in
                // again.
                if (DrasaRiaMessageBox.ShowConfirmMsg("清除开业数据后不能进行交班，请重新登录系统！\r\n确认是否重新登录？", "提示") == DialogResult.Yes)
                {
                    isLeave = true;
                    this.Close();
                    CommonFormSet.CloseSoft();
                }
            }
            txtKeyword.Focus();
            if (isLeave)
            {
                CommonSales.CloseElecPort();
            }
        }

        /// <summary>
        /// 鼠标按下拖动界面
        /// </summary>
        private void pHeader_MouseDown(object sender, MouseEventArgs e)
        {
            if (!SysConfig.GetInstance().G_uiConfig.UIShowWinTask)
                return;
            // Releasing the mouse capture and sending 0xA1 with 2 makes Windows treat the press as
            // a drag on the title bar, so the borderless form can be moved.
            ReleaseCapture();
            SendMessage(Handle, 0xA1, 2, 0);
        }

        /// <summary>
        /// 窗体最小化
        /// </summary>
        private void picMinSize_Click(object sender, EventArgs e)
        {
            if (frmKeyborad != null)
            {
                frmKeyborad.Hide();
            }
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// 锁屏
        /// </summary>
        private void picLockScreen_Click(object sender, EventArgs e)
        {
            HiddenFrmKeyword();
            // The main form is disabled while the lock dialog is open, so it cannot be used behind
            // the lock.
            this.Enabled = false;
            Form form = new FrmLockSys();
            form.StartPosition = FormStartPosition.CenterScreen;
            form.ShowDialog();
            this.Enabled = true;
            txtKeyword.Focus();
        }

        private void btnShortcut_Click(object sender, EventArgs e)
        {
            Form frmShortKey = new FrmShortKeyNew();
            frmShortKey.StartPosition = FormStartPosition.CenterScreen;
            frmShortKey.MaximizeBox = false;
            frmShortKey.MinimizeBox = false;
            frmShortKey.ShowDialog();
            txtKeyword.Focus();
        }

        private void btnAddItem_Click(object sender, EventArgs e)
        {
            // The null check is covered by IsNullOrEmpty. Counter users are always refused.
            if (this.ShoppeId != null && !string.IsNullOrEmpty(this.ShoppeId))
            {
                DrasaRiaMessageBox.ShowMsg("专柜用户不允许收银端新增商品", "提示");
                return;
            }
            HiddenFrmKeyword();
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                DrasaRia.Common.Voice.AddItemVoice();
            }
            // Authorization is asked for only when the AddItem flag is set on the login staff.
            if (SysConfig.GetInstance().G_LoginStaff.AddItem)
            {
                if (!GetStaffRule(Authorize.AddItem, this.StaffCode))
                {
                    return;
                }
            }
            ShowItemAdd(SysConfig.GetInstance().TradeType);
            txtKeyword.Focus();
        }

        public void ShowItemAdd(TradeTypeEnum tradeType)
        {
            switch (tradeType)
            {
                case TradeTypeEnum.Clothes:
                    {
                        Form frmAdd = new FrmAddClorthesNew();
                        frmAdd.StartPosition = FormStartPosition.CenterParent;
                        frmAdd.ShowDialog();
                        // The category list is refreshed only if the add form marked items as
                        // changed. The flag is reset so the next open does not refresh again.
                        if (SysConfig.GetInstance().ItemChange)
                        {
                            RefreshCateItem();
                            SysConfig.GetInstance().ItemChange = false;
                        }
                        break;
                    }
                case TradeTypeEnum.VegetableMeat:
                    {
                        Form frmAdd = new FrmAddItem();
                        frmAdd.StartPosition = FormStartPosition.CenterParent;
                        frmAdd.ShowDialog();
                        if (SysConfig.GetInstance().ItemChange)
                        {
                            RefreshCateItem();
                            SysConfig.GetInstance().ItemChange = false;
                        }
                    }
                    break;
                case TradeTypeEnum.Retail:
                case TradeTypeEnum.Multis:
                case TradeTypeEnum.LiveServer:
                    {
                        Form frmAdd = new FrmAddItem();
                        frmAdd.StartPosition = FormStartPosition.CenterParent;
                        frmAdd.ShowDialog();
                        if (SysConfig.GetInstance().ItemChange)
                        {
                            RefreshCateItem();
                            SysConfig.GetInstance().ItemChange = false;
                        }
                    }
                    break;
                // Other trade types open no add-item form.
                default:
                    break;
            }
        }

        /// <summary>
        /// 在线下单 未加工商品
        /// </summary>
        private void LinkYunPOS_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A store that already has a system code is treated as registered and goes straight to
            // the cloud site. Any other store, with no store info or no code, goes into the
            // registration path instead.
            if (SysConfig.GetInstance().G_StoreInfo != null
                && !SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                // The URL comes from the cloud login helper with the argument "1", and it is
                // opened in the browser chosen below.
                string url = CommonLoginYun.LoginCloudByGoogle("1");
                var whichBrowser = Utils.GetDefaultWebBrowser();
                // When a default browser is found, the URL is passed to it as a command-line
                // argument. Otherwise Process.Start hands the URL to the shell, which opens it
                // with whatever is associated with it.
                if (!string.IsNullOrEmpty(whichBrowser))
                {
                    System.Diagnostics.Process process = new System.Diagnostics.Process();
                    process.StartInfo.FileName = whichBrowser;
                    process.StartInfo.Arguments = url; //跳转 到云加工端
                    process.Start();
                }
                else
                {
                    System.Diagnostics.Process.Start(url);
                }
            }
            else
            {
                // Only the main POS client may register. A secondary client is turned away before
                // the fee prompt is shown.
                if (!SysConfig.GetInstance().MainPOSClient)
                {
                    DrasaRiaMessageBox.ShowMsg("副机不允许注册");
                    return;
                }
                // Answering No leaves the method without focusing the keyword box, so focus stays
                // wherever it was.
                if (DrasaRiaMessageBox.ShowConfirmMsg("注册云账户将收费，试用期1个月\r\n" +
                    "试用期到期后不缴费，软件将无法使用云端功能", "注册提醒") == DialogResult.No)
                {
                    return;
                }
                // The business log records that the user agreed to the fee terms, before the
                // registration attempt itself runs.
                Log.SaveLogByBusiness("用户已经同意注册云账号，到期后缴费，试用期到期后不缴费，软件将无法使用云端功能");
                CommonRegYun commReg = new CommonRegYun(this);
                // IsLocalUpCloud stays true for the whole registration and upload, and it is set
                // back to false only on the path where the upload ran. If registration fails or
                // the reload finds no code, the flag stays true on this CommonRegYun instance.
                commReg.IsLocalUpCloud = true;
                if (commReg.RegYun())
                {
                    // The store record is reloaded after registration because the check below
                    // needs the new store system code. Without the reload, G_StoreInfo would still
                    // describe the unregistered store and the upload would be skipped.
                    SysConfig.GetInstance().G_StoreInfo = StoreBLL.GetInstance().GetSysStore();
                    // The upload only runs when the reload actually produced a store with a system
                    // code. A registration that returns true but leaves no code uploads nothing.
                    if (SysConfig.GetInstance().G_StoreInfo != null &&
                    !SysConfig.GetInstance().StoreSysCodeIsNull)
                    {
                        List<string> lsTab = new List<string>();
                        lsTab.Add("POS_Customer"); //会员
                        lsTab.Add("POS_CustGrade");//会员等级
                        lsTab.Add("POS_POSClient");
                        // Member and grade data are pushed once before the per-table upload loop
                        // below, and that loop then runs over the three tables in lsTab.
                        DataSwap.GetInstance().UpCustomerAndGrade();
                        // Uploading repeats until GetCustByIsUpload returns false, so each
                        // UploadCustData pass only needs to send part of the pending member rows.
                        // While members remain, the user is asked each round whether to go on.
                        do
                        {
                            DataSwap.GetInstance().UploadCustData(lsTab);
                        }
                        while (DataSwap.GetInstance().GetCustByIsUpload() && DrasaRiaMessageBox.ShowConfirmMsg("仍有会员未上传，是否继续上传？", "提示", null) == DialogResult.Yes);
                        commReg.IsLocalUpCloud = false;
                    }
                }
            }
            // Focus goes back to the keyword box so scanning can go on after the link is used.
            txtKeyword.Focus();
        }

        /// <summary>
        /// Close-time cleanup runs only while the network is online and the store has a system
        /// code. Offline, the socket is left as it is and CloseSoft is called only from FormClosed.
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!SysConfig.IsNetworkOnline)
            {
                return;
            }
            if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode) && SysConfig.IsNetworkOnline)
            {
                try
                {
                    // comDataDown may not exist, so the socket is closed only when it does.
                    if (this.comDataDown != null)
                    {
                        this.comDataDown.CloseScoket();
                    }
                    // Any exception thrown here is swallowed so that the form can still close.
                    // CloseSoft also runs again in FormClosed, so this can be its second call.
                    CommonFormSet.CloseSoft();
                }
                catch (Exception ex)
                {
                }
            }
        }

        /// <summary>
        /// CloseSoft runs on every close, whether or not FormClosing did the online cleanup.
        /// </summary>
        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            CommonFormSet.CloseSoft();
        }

        /// <summary>
        /// 无码商品
        /// </summary>
        private void btnNoCode_Click(object sender, EventArgs e)
        {
            // The keyword form is hidden first so it cannot cover the no-code dialog.
            HiddenFrmKeyword();
            // Staff code "1001" skips the cashier right check. Every other staff member is blocked
            // when RightOfCollectingSilver is true.
            if (this.StaffCode != "1001")
            {
                if (SysConfig.GetInstance().G_LoginStaff.RightOfCollectingSilver)
                {
                    DrasaRiaMessageBox.ShowMsg("禁止无码收银!");
                    return;
                }
            }
            // The sound plays only when the IsOpenMainBtnVoice setting is "1" in the INI data.
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                DrasaRia.Common.Voice.NoCodeItmeVoice();//无码商品加入 //嗯滴一声
            }
            // The dialog is disposed at the end of the using block. Its values are read inside the
            // block, before it is disposed.
            using (FrmNoCodeItems frm = new FrmNoCodeItems(false))
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowInTaskbar = false;
                frm.ShowDialog();
                // Cancelling the dialog adds nothing to the sale and falls through to refocusing
                // the keyword box.
                if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    decimal itemPrice = frm.ItemPrices;
                    string itemName = frm.ReturnConten;
                    decimal itemQtys = frm.ItemQtys;
                    // Every no-code sale reuses the one item found by this keyword. The entered
                    // price, name and quantity are written onto that item before ScanSKU, so the
                    // retail, VIP and wholesale prices all become the entered price. For example,
                    // an entry of 12.50 sets all three prices to 12.50.
                    ItemMaster itemMast = ItemBLL.getInstance().GetModelByKeyword("999999999");
                    if (itemMast != null)
                    {
                        itemMast.RetailPrice = itemPrice;
                        itemMast.VipPrice1 = itemPrice;
                        itemMast.WholePrice1 = itemPrice;
                        itemMast.ItemName = itemName;
                        itemMast.CodeSalesQty = itemQtys;
                        //无码销售 条码为 999999999
                        ScanSKU(itemMast);
                    }
                    else
                        DrasaRiaMessageBox.ShowMsg("无码商品未找到.");
                }
            }
            // Focus returns to the keyword box after the dialog, whether it ended in OK or not.
            txtKeyword.Focus();
        }

        /// <summary>
        /// Hover swaps btnPay to the highlighted image. MouseLeave puts back the normal image with
        /// the same back colour, so only the image changes.
        /// </summary>
        private void btnPay_MouseMove(object sender, MouseEventArgs e)
        {
            Image image = ResourceMain.main_sy_check;
            this.btnPay.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnPay.BackgroundImage = image;
            this.btnPay.BackColor = ColorTranslator.FromHtml("#EF8232");
        }

        private void btnPay_MouseLeave(object sender, EventArgs e)
        {
            Image image = ResourceMain.main_sy;
            this.btnPay.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnPay.BackgroundImage = image;
            this.btnPay.BackColor = ColorTranslator.FromHtml("#EF8232");
        }

        /// <summary>
        /// Saves the skin in force before the picker opens, so that choosing the same skin again
        /// can return early without redrawing the screen.
        /// </summary>
        private void picPifu_Click(object sender, System.EventArgs e)
        {
            this.HiddenFrmKeyword();
            skinStr = SysConfig.GetInstance().Skin;//记录换皮肤前的
            FrmPiFu frm = new FrmPiFu();
            frm.ShowInTaskbar = false;
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.TopMost = true;
            frm.ShowDialog();
            // When the dialog is closed without OK, this block is skipped and the code below
            // re-applies whatever skin is stored. Cancelling therefore still resets the layout and
            // the colours.
            if (frm.DialogResult == DialogResult.OK)
            {
                int returnValue = 0;
                returnValue = frm.returnValue;
                if (returnValue != 10)
                    SysConfig.GetInstance().Skin =returnValue;
                // A returnValue of 10 means "keep the current skin": Skin is left unchanged and
                // nothing is repainted. Choosing the skin already in force also returns here.
                if (skinStr == SysConfig.GetInstance().Skin || returnValue == 10)//如果是不换皮肤，直接返回，不换修改好颜色
                    return;
            }
			
			 // Moves the centre and right menus back to fixed positions before the theme is
			 // applied, so that each skin starts from the same layout.
			 Point p9 = new Point(409, 51);
			Point p5 = new Point(525, 51);
            pCenterMenu.Location = p9;
            tRightMenu.Location = p5;
			
            // Any stored Skin other than 1 or 2 falls to the blue branch, which writes 3 back.
            // After this block, Skin is always 1, 2 or 3.
            if (SysConfig.GetInstance().Skin == 1)
            {
                SysConfig.GetInstance().Skin = 1;
                SetCaoYuanGreen();//换草原绿色的
                // ColorStr and HeaderColor take "R,G,B" decimal text. For example, "86,152,87" is
                // red 86, green 152, blue 87. Both must be kept equal to the skin chosen here.
                SysConfig.GetInstance().ColorStr = "86,152,87";
                CommonAPI.HeaderColor = "86,152,87";
            }
            else if (SysConfig.GetInstance().Skin == 2)
            {
                SysConfig.GetInstance().Skin = 2;
                SetCiZuan();//换钻
                SysConfig.GetInstance().ColorStr = "153,86,43";
                CommonAPI.HeaderColor = "153,86,43";
            }
			else
			{
                SysConfig.GetInstance().Skin = 3;
                SetBlue();
                SysConfig.GetInstance().ColorStr = "0,153,203";
                CommonAPI.HeaderColor = "0,153,203";

			}
            // Rebuilds the top menu for the new skin, then clicks its first button so the screen
            // shows a selected page. Controls[0] requires the rebuilt panel to hold at least one
            // control, and that control must be a Button, or the cast throws.
            BindTopMenu(1);
            Button btnmenu = (Button)this.tabPanelTopMenu.Controls[0];
            btnTopMenu_Click(btnmenu, null);
        }

        /// <summary>
        /// 无单退货: with an empty sale, switches between sale and return mode.
        /// </summary>
        private void btnReturn_Click(object sender, EventArgs e)
        {
            HiddenFrmKeyword();
            if (ucSalesRowList1.SalesItemList != null && ucSalesRowList1.SalesItemList.Count > 0)
            {
                DrasaRiaMessageBox.ShowMsg("当前销售单未完成，不允许操作.", "退货");
                txtKeyword.Focus();
                return;
            }
            if (SalesMode && !SysConfig.GetInstance().G_LoginStaff.NoTicketReturn && !GetStaffRule(Authorize.NoTicketReturn, StaffCode))
            {
                return;
            }
            SalesMode = !SalesMode;
            SysConfig.GetInstance().SalesMode = SalesMode;
            if (SalesMode)
            {
                SetSalesStus();
            }
            else
            {
                SetBtnReturnStyle();
            }
            txtKeyword.Focus();
        }
    }
}
