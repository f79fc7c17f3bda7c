/*
 * Handles the keyword box's search action on the main sales form: it takes the trimmed text and
 * tries a fixed sequence of readings until one of them handles it. The order is a meal-number
 * check, a mobile payment code, four configurable scale-barcode layouts, limited item codes, an
 * exact single-item lookup, and finally a fuzzy search with a picker dialog or a not-found path.
 * Almost every path returns early, and most leave the box cleared or fully selected so the next
 * scan replaces it. Item caches, store settings and feature flags are all read from the shared
 * SysConfig instance.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.Device;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.StockManage.BLL;
using DrasaRia.StockManage.Entity;
using DrasaRia.StockManageUI;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using TextBoxWatermark;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Management;
using System.Web;
using System.Web.Script.Serialization;
using System.Windows;
using System.Windows.Forms;
using DrasaRia.CommonTool;

namespace DrasaRia.MainMenu
{
    public partial class FrmMsMain : DrasaRia.BaseForm
    {
        /// <summary>
        /// Classifies the scanned or typed text and adds the matching item(s) to the sale; empty or
        /// whitespace-only input does nothing at all.
        /// </summary>
        private void BtnSearchClick(object sender, EventArgs e)
        {
            string strItem = txtKeyWord.Text.Trim();
            if (string.IsNullOrEmpty(strItem))
            {
                return;
            }
            // Runs for every non-empty input, before any classification, so it happens even when
            // the text later turns out to be a payment code or an unknown item.
            CommonSales.OpenDemagnetizing();
            //套餐码校验规则
            bool isMealNoPass = false;
            // The meal-number check only runs when a rule is configured; with no rule,
            // isMealNoPass stays false and the scan continues.
            if(SysConfig.GetInstance().BaseMealNoCheckRule != null && ! string.IsNullOrEmpty(SysConfig.GetInstance().BaseMealNoCheckRule))
            {
                isMealNoPass = MealNoCheckRuleHX(strItem);
            }
           
            // A passing meal number counts as fully handled: the text is selected for the next
            // scan and no item or payment lookup is tried.
            if (isMealNoPass)
            {
                txtKeyWord.SelectAll();
                return;
            }

            // Payment codes are only considered when the text has at least 16 characters, passes
            // Utils.IsNum, and a default mobile pay code is configured; a match opens the payment
            // flow instead of adding an item.
            if (strItem.Length >= 16 && Utils.IsNum(strItem))
            {
                if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_BaseParamConfig.DefaultYdPayCode))
                {
                    if (Utils.checkIsMobilePayCode(strItem))
                    {
                        Log.SaveLogByBusiness(string.Format("烘焙版本:当前扫码:{0} 被识别为移动支付码", strItem.Trim()));
                        BtnPayClick(null, null);
                        return;
                    }
                }
            }
            // Writes the trimmed text back and selects it, so a follow-up scan overwrites the box
            // even if a later branch returns without clearing it.
            txtKeyWord.Text = strItem.Trim();
            txtKeyWord.SelectAll();

            // item is filled by whichever branch below resolves the input; LstItems only receives
            // the picker dialog's selection.
            ItemMaster item = null;
            List<ItemMaster> LstItems = null;
            Log.SaveLogByBusiness("烘焙版本:当前文本框文本值:" + strItem);
            // Read once here and only used by the limited item code branch further down.
            bool limitItemCodeFlag = SysConfig.GetInstance().G_BaseParamConfig.LimitItemCodeFlag;
            #region 分析扫码盒条码秤
            // Category ids passed to every keyword lookup; the not-found path below treats items
            // hidden by these categories separately.
            var hideCateIds = SysConfig.GetInstance().HideCateIds;
            string strItemPrice = "";
            // Raw integer taken from the amount field (or, in the 13-character weight layout, the
            // weight field) of a scale barcode.
            int priceInt = 0;
            // Scale layout 1, 13 characters: 2 prefix, 5 item code, 5 amount, 1 check. It only
            // applies when the configured rule equals this pattern (case-insensitive) and the
            // first two characters equal ElecPrefixItem. Example with prefix "22": "2212345001509"
            // gives code "12345", amount "00150", check "9".
            if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWEEEEEC", true) == 0 && strItem.Length == 13 && string.Compare(strItem.Substring(0, 2), SysConfig.ElecPrefixItem, true) == 0)
            {
                // Substring offsets must match the pattern exactly; the length test above
                // guarantees none of them can run past the end.
                var shopPrefix = strItem.Substring(0, 2);
                var shopCode = strItem.Substring(2, 5);
                 strItemPrice = strItem.Substring(7, 5);
                var checkCode = strItem.Substring(12, 1);
                Log.SaveLogByBusiness(string.Format("条码秤配置为13位金额码,将当前文本框文本值:{0} 截取前导码:{1},商品条码:{2},商品金额:{3},效验码:{4}", strItem, shopPrefix, shopCode, strItemPrice, checkCode));
                // The item is looked up before the amount is parsed, but a bad amount is reported
                // first, so a non-numeric amount hides an unknown item code.
                item = ItemBLL.getInstance().GetModelByKeywordOne(shopCode, hideCateIds);
               
                priceInt = 0;
                // int.TryParse accepts leading zeros, so "00150" becomes 150; non-numeric text
                // stops here with a message.
                if (!int.TryParse(strItemPrice, out priceInt))
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品金额[{0}]无效.", strItemPrice), "商品");
                    txtKeyWord.SelectAll();
                    return;
                }
                // Unknown code: the voice prompt plays only when OpenItemNoExist is "1", the
                // message always shows, and the text stays selected for a rescan.
                if (item == null)
                {
                    if (SysConfig.GetInstance().SysINITwoData.OpenItemNoExist == "1")
                    {
                        Voice.ProductNotExist();
                    }
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品条码[{0}]不存在.", shopCode), "商品");
                    txtKeyWord.SelectAll();
                    return;
                }
                else
                {
                    // Rebuilds the barcode from the found item's ItemCode, so the scan is accepted
                    // only when that code is exactly the five scanned characters
                    // (case-insensitive); a longer or different ItemCode fails the comparison
                    // below.
                    string sn = shopPrefix + item.ItemCode + strItemPrice + checkCode;
                    // On a mismatch nothing is added and only a log line is written, but the box
                    // is still cleared just after.
                    if (string.Compare(strItem.Trim(), sn.Trim(), true) == 0)
                    {
                        item.BarCode = sn;
                        decimal price = priceInt;
                        // The multiplier applies only when amounts are configured as whole units
                        // (LinkElecJEPlace is 1). Example: ElecJeMult 10 and amount 150 give price
                        // 1500.
                        if (SysConfig.LinkElecJEPlace == 1 && SysConfig.ElecJeMult > 1)
                        {
                            price = priceInt * SysConfig.ElecJeMult;
                            Log.SaveLogByBusiness(string.Format("当前条码秤商品{0}使用金额倍数,从原始金额{1}乘以倍数{2}等于转换后金额{3}!", strItem, priceInt, SysConfig.ElecJeMult, price));
                        }
                        // TtlAmt is the scaled amount divided by the decimal-place factor.
                        // Example: 150 with LinkElecJEPlace 100 gives 1.50; with factor 1 and no
                        // multiplier it stays 150.
                        TransferParam modelInPut = new TransferParam()
                        {
                            ElecBar = true,
                            TtlAmt = price / SysConfig.LinkElecJEPlace,
                        };
                        // Every scale-barcode branch sets this flag before passing the item to
                        // ScanSKUByBase.
                        modelInPut.FreshSItem = "1";
                        ScanSKUByBase(item, modelInPut);
                    }
                    else
                    {
                        Log.SaveLogByBusiness(string.Format("当前文本框文本值:{0},解析后条码值:{1}不一致,无法加入购物车!", strItem, sn));
                    }
                    // Once an item code resolves, the box is cleared and refocused whether or not
                    // the rebuilt barcode matched, and the method ends so no general search runs.
                    txtKeyWord.Text = string.Empty;
                    txtKeyWord.Focus();
                    return;
                }
            }
            // Scale layout 2, 13 characters: 2 prefix, 5 item code, 5 weight, 1 check. Same rule,
            // length and prefix guard as layout 1. Only one rule string can be configured, so at
            // most one of the four layouts can match.
            if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNC", true) == 0 && strItem.Length == 13 && string.Compare(strItem.Substring(0, 2), SysConfig.ElecPrefixItem, true) == 0)
            {
                var shopPrefix = strItem.Substring(0, 2);
                var shopCode = strItem.Substring(2, 5);
                // Here the weight field lands in priceInt, which is reused as the quantity source
                // rather than an amount.
                var wieghtItem = strItem.Substring(7, 5);
                var checkCode = strItem.Substring(12, 1);
                Log.SaveLogByBusiness(string.Format("条码秤配置为13位重量码,将当前文本框文本值:{0} 截取前导码:{1},商品条码:{2},商品重量:{3},效验码:{4}", strItem, shopPrefix, shopCode, wieghtItem, checkCode));
                item = ItemBLL.getInstance().GetModelByKeywordOne(shopCode, hideCateIds);
               
                priceInt = 0;
                // A non-numeric weight is rejected before the item-existence check, as in layout
                // 1.
                if (!int.TryParse(wieghtItem, out priceInt))
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品重量[{0}]无效.", wieghtItem), "商品");
                    txtKeyWord.SelectAll();
                    return;
                }
                if (item == null)
                {
                    if (SysConfig.GetInstance().SysINITwoData.OpenItemNoExist == "1")
                    {
                        Voice.ProductNotExist();
                    }
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品条码[{0}]不存在.", shopCode), "商品");
                    txtKeyWord.SelectAll();
                    return;
                }
                else
                {
                    // Same rebuild-and-compare rule as layout 1, with the weight field in the
                    // amount's position.
                    string sn = shopPrefix + item.ItemCode + wieghtItem + checkCode;
                    if (string.Compare(strItem.Trim(), sn.Trim(), true) == 0)
                    {
                        item.BarCode = sn;

                        TransferParam modelInPut = new TransferParam()
                        {
                            ElecBar = true,
                        };
                        // Items whose MeasureFlag is "S" (case-insensitive) take the raw integer
                        // as a piece count unless UsePcsDecimal is on. Example: "00003" gives
                        // quantity 3.
                        if (string.Compare(item.MeasureFlag, "S", true) == 0)
                        {
                            if (!SysConfig.GetInstance().G_hardwareConfig.UsePcsDecimal)
                            {
                                modelInPut.TtlQty = priceInt;
                            }
                            else
                            {
                                // Decimal division keeps fractions. Example: weight 1250 with
                                // LinkElecZLPlace 1000 gives 1.25; integer division would have
                                // given 1.
                                modelInPut.TtlQty = (decimal)priceInt / SysConfig.LinkElecZLPlace;
                            }
                        }
                        else
                        {
                            modelInPut.TtlQty = (decimal)priceInt / SysConfig.LinkElecZLPlace;
                        }
                        modelInPut.FreshSItem = "1";
                        ScanSKUByBase(item, modelInPut);
                    }
                    else
                    {
                        Log.SaveLogByBusiness(string.Format("当前文本框文本值:{0},解析后条码值:{1}不一致,无法加入购物车!", strItem, sn));
                    }
                    txtKeyWord.Text = string.Empty;
                    txtKeyWord.Focus();
                    return;
                }
            }
            // Scale layout 3, 18 characters: 2 prefix, 5 item code, 5 weight, 5 amount, 1 check.
            // The weight is parsed and validated before the amount.
            if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNEEEEEC", true) == 0 && strItem.Length ==18 && string.Compare(strItem.Substring(0, 2), SysConfig.ElecPrefixItem, true) == 0)
            {
                var shopPrefix = strItem.Substring(0, 2);
                var shopCode = strItem.Substring(2, 5);
                var wieghtItem = strItem.Substring(7, 5);
                strItemPrice = strItem.Substring(12, 5);
                var checkCode = strItem.Substring(17, 1);
                Log.SaveLogByBusiness(string.Format("条码秤配置为18位重量+金额码,将当前文本框文本值:{0} 截取前导码{1},商品条码:{2},商品重量:{3}商品金额:{4},效验码:{5}", strItem, shopPrefix, shopCode, wieghtItem, strItemPrice, checkCode));
                item = ItemBLL.getInstance().GetModelByKeywordOne(shopCode, hideCateIds);
                // Separate weight variable, because priceInt holds the amount in the 18-character
                // layouts.
                var weightInt = 0;
                if (!int.TryParse(wieghtItem, out weightInt))
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品重量[{0}]无效.", wieghtItem), "商品");
                    txtKeyWord.SelectAll();
                    return;
                }
                priceInt = 0;
                if (!int.TryParse(strItemPrice, out priceInt))
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品金额[{0}]无效.", strItemPrice), "商品");
                    txtKeyWord.SelectAll();
                    return;
                }
                if (item == null)
                {
                    if (SysConfig.GetInstance().SysINITwoData.OpenItemNoExist == "1")
                    {
                        Voice.ProductNotExist();
                    }
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品条码[{0}]不存在.", shopCode), "商品");
                    txtKeyWord.SelectAll();
                    return;
                }
                else
                {
                    // Rebuilt in weight-then-amount order to match this layout; any other ItemCode
                    // length fails the comparison.
                    string sn = shopPrefix + item.ItemCode + wieghtItem + strItemPrice + checkCode;
                    if (string.Compare(strItem.Trim(), sn.Trim(), true) == 0)
                    {
                        item.BarCode = sn;
                        decimal price = priceInt;
                        if (SysConfig.LinkElecJEPlace == 1 && SysConfig.ElecJeMult > 1)
                        {
                            price = priceInt * SysConfig.ElecJeMult;
                            Log.SaveLogByBusiness(string.Format("当前条码秤商品{0}使用金额倍数,从原始金额{1}乘以倍数{2}等于转换后金额{3}!", strItem, priceInt, SysConfig.ElecJeMult, price));
                        }
                        // Unlike the 13-character layouts, the currently selected customer is
                        // passed along with the amount.
                        TransferParam modelInPut = new TransferParam()
                        {
                            ElecBar = true,
                            TtlAmt = price / SysConfig.LinkElecJEPlace,
                            SelectedCustomer=SelectedCustomer
                        };
                        // Quantity rule is the same as layout 2: raw count for "S" items without
                        // UsePcsDecimal, otherwise divided by LinkElecZLPlace.
                        if (string.Compare(item.MeasureFlag, "S", true) == 0)
                        {
                            if (!SysConfig.GetInstance().G_hardwareConfig.UsePcsDecimal)
                            {
                                modelInPut.TtlQty = weightInt;
                            }
                            else
                            {
                                modelInPut.TtlQty = (decimal)weightInt / SysConfig.LinkElecZLPlace;
                            }
                        }
                        else
                        {
                            modelInPut.TtlQty = (decimal)weightInt / SysConfig.LinkElecZLPlace;
                        }
                        modelInPut.FreshSItem = "1";
                        
                        ScanSKUByBase(item, modelInPut);
                    }
                    else
                    {
                        Log.SaveLogByBusiness(string.Format("当前文本框文本值:{0},解析后条码值:{1}不一致,无法加入购物车!", strItem, sn));
                    }
                    txtKeyWord.Text = string.Empty;
                    txtKeyWord.Focus();
                    return;
                }
            }
            // Scale layout 4, 18 characters: 2 prefix, 5 item code, 5 amount, 5 weight, 1 check,
            // which is the reverse field order of layout 3.
            if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWEEEEENNNNNC", true) == 0 && strItem.Length == 18 && string.Compare(strItem.Substring(0, 2), SysConfig.ElecPrefixItem, true) == 0)
            {
                var shopPrefix = strItem.Substring(0, 2);
                var shopCode = strItem.Substring(2, 5);
                // The weight is taken from offset 12 and the amount from offset 7, matching the
                // amount-first pattern.
                var wieghtItem = strItem.Substring(12, 5);
                strItemPrice = strItem.Substring(7, 5);
                var checkCode = strItem.Substring(17, 1);
                Log.SaveLogByBusiness(string.Format("条码秤配置为18位金额+重量码,将当前文本框文本值:{0} 截取前导码:{1},商品条码:{2},商品重量:{3}商品金额:{4},效验码:{5}",
                    strItem, shopPrefix, shopCode, wieghtItem, strItemPrice, checkCode));
                item = ItemBLL.getInstance().GetModelByKeywordOne(shopCode, hideCateIds);
               
                var weightInt = 0;
                if (!int.TryParse(wieghtItem, out weightInt))
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品重量[{0}]无效.", wieghtItem), "商品");
                    txtKeyWord.SelectAll();
                    return;
                }
                priceInt = 0;
                if (!int.TryParse(strItemPrice, out priceInt))
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品金额[{0}]无效.", strItemPrice), "商品");
                    txtKeyWord.SelectAll();
                    return;
                }
                if (item == null)
                {
                    if (SysConfig.GetInstance().SysINITwoData.OpenItemNoExist == "1")
                    {
                        Voice.ProductNotExist();
                    }
                    DrasaRiaMessageBox.ShowMsg(string.Format("商品条码[{0}]不存在.", shopCode), "商品");
                    txtKeyWord.SelectAll();
                    return;
                }
                else
                {
                    // Rebuilt amount-first so it compares against the scan in its own field order.
                    string sn = shopPrefix + item.ItemCode + strItemPrice + wieghtItem + checkCode;
                    if (string.Compare(strItem.Trim(), sn.Trim(), true) == 0)
                    {
                        item.BarCode = sn;
                        decimal price = priceInt;
                        if (SysConfig.LinkElecJEPlace == 1 && SysConfig.ElecJeMult > 1)
                        {
                            price = priceInt * SysConfig.ElecJeMult;
                            Log.SaveLogByBusiness(string.Format("当前条码秤商品{0}使用金额倍数,从原始金额{1}乘以倍数{2}等于转换后金额{3}!", strItem, priceInt, SysConfig.ElecJeMult, price));
                        }
                        TransferParam modelInPut = new TransferParam()
                        {
                            ElecBar = true,
                            TtlAmt = price / SysConfig.LinkElecJEPlace,
                            SelectedCustomer=SelectedCustomer
                        };
                        if (string.Compare(item.MeasureFlag, "S", true) == 0)
                        {
                            if (!SysConfig.GetInstance().G_hardwareConfig.UsePcsDecimal)
                            {
                                modelInPut.TtlQty = weightInt;
                            }
                            else
                            {
                                modelInPut.TtlQty = (decimal)weightInt / SysConfig.LinkElecZLPlace;
                            }
                        }
                        else
                        {
                            modelInPut.TtlQty = (decimal)weightInt / SysConfig.LinkElecZLPlace;
                        }
                        modelInPut.FreshSItem = "1";
                        ScanSKUByBase(item, modelInPut);
                    }
                    else
                    {
                        Log.SaveLogByBusiness(string.Format("当前文本框文本值:{0},解析后条码值:{1}不一致,无法加入购物车!", strItem, sn));
                    }
                    txtKeyWord.Text = string.Empty;
                    txtKeyWord.Focus();
                    return;
                }
            }
            #endregion
            // Only reached when no scale layout matched. With the flag on, an 18-character text
            // starting with "88" is resolved by CommonSales.GetLimitItemBySales; a null result
            // ends the search silently.
            if (limitItemCodeFlag&&strItem.StartsWith("88")&&strItem.Length==18)
            {
                var salesDetailMaster = CommonSales.GetLimitItemBySales(strItem, txtKeyWord);
                if (salesDetailMaster == null)
                {
                    return;
                }
                // Line numbers are 1-based and appended after the current rows; a null row list is
                // treated as empty.
                if (UcMsSalesRowList.SalesItemList != null)
                {
                    salesDetailMaster.LineNo = UcMsSalesRowList.SalesItemList.Count + 1;
                }
                else
                {
                    salesDetailMaster.LineNo = 1;
                }
                AddUCSalesRow(salesDetailMaster);
                // Promotions are recalculated for the selected customer right after the row is
                // added.
                CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.AddItem);
                return;
            }

            // Search-limit value passed to the count and fallback queries; it is "0" unless
            // SkuItemAccurate holds something other than "0".
            string intLimit = "0";
            if (SysConfig.GetInstance().SysINIData.SkuItemAccurate != "0")
            {
                intLimit = SysConfig.GetInstance().SysINIData.SkuItemAccurate;
            }
            // Exact lookup: only a single match selects the item. Zero or several matches leave
            // item null and fall through to the fuzzy search.
            var listToDo= ItemBLL.getInstance().GetModelByKeywordOther(strItem, hideCateIds);
            if (listToDo != null && listToDo.Count == 1)
            {
                item = listToDo[0];
            }
            // A matched item with Status "1" is refused with a stop-sale message and the box is
            // cleared.
            if (item != null && item.Status=="1")
            {
                DrasaRiaMessageBox.ShowMsg(string.Format("商品[{0}-{1}]已停售.", item.ItemCode, item.ItemName), "商品");
                txtKeyWord.Text = string.Empty;
                return;
            }
            // Items flagged IsSys 1 are also refused and never reach QueryLstItem.
            if (item != null && item.IsSys==1)
            {
                DrasaRiaMessageBox.ShowMsg(string.Format("商品[{0}-{1}]不允许增加.", item.ItemCode, item.ItemName), "商品");
                txtKeyWord.Text = string.Empty;
                return;
            }
            // A single exact match goes straight to QueryLstItem, which the log line describes as
            // adding it as a normal item.
            if (item != null)
            {
                Log.SaveLogByBusiness(string.Format("当前文本框文本值:{0},不符合条码秤配置规则{1},查找到商品:{2},将按普通商品加入购物车!",
                    strItem, SysConfig.ElecBarRule, item.ItemCode));
                QueryLstItem(item.SpuId, "0", item.FlagType, null, null, item);
                txtKeyWord.Text = string.Empty;
                txtKeyWord.Focus();
            }
            else
            {
                // Number of fuzzy matches; it decides between the picker dialog and the not-found
                // handling.
                var itemCount = 0;
                if ((SysConfig.GetInstance().CacheSearchItem))
                {
                    // Cached search: substring match on item code, name, SelfNum or SPU code with
                    // the input as typed, and on PYCode with the input in upper case.
                    // string.Contains is case-sensitive, so only the PYCode test ignores the
                    // input's case.
                    var itmes =
                        SysConfig.GetInstance().G_LstItemCache.FindAll(p => p.ItemCode.Contains(strItem) ||
                                                                            p.ItemName.Contains(strItem) ||
                                                                            p.SelfNum.Contains(strItem) ||
                                                                            p.SpuCode.Contains(strItem) ||
                                                                            p.PYCode.Contains(strItem.ToUpper()));
                    if (itmes != null)
                    {
                        itemCount = itmes.Count;
                    }

                }
                else
                {
                    // Without the cache the count comes from the database query, using the same
                    // hidden categories and limit.
                    itemCount = ItemBLL.getInstance().GetTTLCountByKeyword(strItem, hideCateIds, intLimit);
                }
                // With any match the picker opens; the keyword window is hidden first so it is not
                // left showing behind the modal dialog.
                if (itemCount > 0)
                {
                    HiddenFrmKeyword();
                    // The dialog is disposed when the block exits, after its selection has been
                    // read.
                    using (FrmSelectItem frmSelectItem = new FrmSelectItem(frmKeyborad, strItem))
                    {
                        frmSelectItem.StartPosition = FormStartPosition.CenterScreen;
                        frmSelectItem.ShowDialog();
                        if (frmSelectItem.DialogResult == DialogResult.OK)
                        {
                            // Each selected item is passed to QueryLstItem in order, so choosing
                            // three items adds three. Cancel or an empty selection ends the method
                            // with nothing added.
                            LstItems = frmSelectItem.ReturnItemList;
                            if (LstItems != null && LstItems.Count > 0)
                            {
                                foreach (ItemMaster itemMaster in LstItems)
                                {
                                    item = itemMaster;
                                    if (item != null)
                                    {
                                        Log.SaveLogByBusiness(string.Format("当前文本框文本值:{0},不符合条码秤配置规则{1},也不适配精准查询,从商品弹出窗选择商品{2},将按普通商品加入购物车!",
                                            strItem, SysConfig.ElecBarRule, item.ItemCode));
                                        QueryLstItem(item.SpuId, "0", item.FlagType, null, null, item);
                                        txtKeyWord.Text = string.Empty;
                                        txtKeyWord.Focus();
                                    }
                                }
                                // Return after the loop so the not-found handling below is skipped
                                // once a selection was made.
                                return;
                            }
                        }
                    }
                }
                else
                {
                    // Second query with the limit but without the hidden-category list: results
                    // here, after the filtered count found nothing, are reported as items in a
                    // hidden category.
                    List<ItemMaster> LstItemsTest = ItemBLL.getInstance().GetItemStr(strItem, intLimit);
                    
                    // Standard-version stores that are not the main POS only get a not-found
                    // message, never the offer to create the item.
                    if(DrasaRia.SysConfig.GetInstance().G_StoreInfo.StoreVersion == StoreVersionInfo.Standard && ! DrasaRia.SysConfig.GetInstance().MainPOSClient)
                    {
                        if (LstItemsTest != null)
                        {
                            if (LstItemsTest.Count > 0)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("不显示的分类下的商品不可搜索!"));
                                return;
                            }
                        }
                        else
                        {
                            if (SysConfig.GetInstance().SysINITwoData.OpenItemNoExist == "1")
                            {
                                Voice.ProductNotExist();
                            }
                            // The answer to this confirmation is ignored; it only reports the
                            // missing item.
                            DrasaRiaMessageBox.ShowConfirmMsg("商品[" + strItem + "]未找到", "商品");
                            return;
                        }
                    }
                    else
                    {
                        // An empty but non-null result matches neither test below, so only the
                        // final SelectAll runs.
                        if (LstItemsTest != null)
                        {
                            if (LstItemsTest.Count > 0)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("不显示的分类下的商品不可搜索!"));
                                return;
                            }
                        }
                        else
                        {
                            // When the store includes the main store, the substore permission list
                            // must contain the "2510" entry (as checked by IsSubstorePermmgr),
                            // otherwise the search ends with a no-data message.
                            if (SysConfig.GetInstance().G_StoreInfo != null && SysConfig.GetInstance().G_StoreInfo.includeMainStore)
                            {
                                if (JsonFile<bool>.IsSubstorePermmgr("2510", SysConfig.GetInstance().SubstorePermmgrList) == false)
                                {
                                    DrasaRiaMessageBox.ShowMsg(string.Format("查询无该条码商品资料."));
                                    return;
                                }
                            }
                            // SelectItemIsAdd and SelectItemIsAddNew are independent, so both
                            // voice prompts can play for one search.
                            if (SysConfig.GetInstance().SysINIData.SelectItemIsAdd == "1")
                            {
                                Voice.NoSelectItemVoice();
                            }
                            // Creating a new item is offered only when SelectItemIsAddNew is "1";
                            // otherwise the text is just selected again.
                            if (SysConfig.GetInstance().SysINIData.SelectItemIsAddNew == "1")
                            {
                                if (SysConfig.GetInstance().SysINITwoData.OpenItemNoExist == "1")
                                {
                                    Voice.ProductNotExist();
                                }
                                if (DrasaRiaMessageBox.ShowConfirmMsg("商品[" + strItem + "]未找到，是否新增该商品", "商品") == DialogResult.Yes)
                                {
                                    // Staff without item editing rights must pass the AddItem
                                    // authorization for the current StaffCode, or the search stops
                                    // with the text selected.
                                    if (DrasaRia.SysConfig.GetInstance().G_LoginStaff.EditItems == false)
                                    {
                                        if (GetStaffRule(Authorize.AddItem, StaffCode) == false)
                                        {
                                            txtKeyWord.SelectAll();
                                            return;
                                        }
                                    }
                                    // The add-item form only opens for the TradeShanghuQueue trade
                                    // type; for other trade types a Yes answer leads to nothing
                                    // more than the final SelectAll.
                                    if (DrasaRia.SysConfig.GetInstance().TradeType == TradeTypeEnum.TradeShanghuQueue)
                                    {
                                        Form frm = new FrmAddItem();
                                        frm.StartPosition = FormStartPosition.CenterParent;
                                        frm.ShowDialog();
                                        // Caches are rebuilt only when the add form set
                                        // ItemChange, so cancelling the form costs no reload.
                                        if (SysConfig.GetInstance().ItemChange == true)
                                        {
                                            SysConfig.GetInstance().G_LstSpuItemCache = ItemBLL.getInstance().GetAllSpuList();
                                            if (SysConfig.GetInstance().G_LstSpuItemCache != null && SysConfig.GetInstance().G_LstSpuItemCache.Count > 0)
                                            {
                                                // The SPU and item caches are reloaded in full and
                                                // any entries with the code "999999999" are removed
                                                // before the category view is redrawn.
                                                SysConfig.GetInstance().G_LstSpuItemCache.RemoveAll(p => p.SpuCode.Equals("999999999"));
                                            }
                                            SysConfig.GetInstance().G_SpulstItems = CommonSales.GetItemsBySpuId("");
                                            if (SysConfig.GetInstance().G_SpulstItems != null && SysConfig.GetInstance().G_SpulstItems.Count > 0)
                                            {
                                                SysConfig.GetInstance().G_SpulstItems.RemoveAll(p => p.ItemCode.Equals("999999999"));
                                            }
                                            RefreshCateItem();
                                            // Resetting the flag after the refresh lets the next
                                            // successful add trigger a reload again.
                                            SysConfig.GetInstance().ItemChange = false;
                                        }
                                    }
                                }

                            }
                        }
                        // Leaves the unresolved text selected so the next scan or keystroke
                        // replaces it.
                        txtKeyWord.SelectAll();
                    }
                }
            }
        }
    }
}
