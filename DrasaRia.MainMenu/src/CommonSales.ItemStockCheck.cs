/*
 * Checks whether enough stock remains before an item is sold, and pushes running totals to the
 * second screen and the customer pole display. The stock path starts in the `TransferParam`
 * overload of `CompareQty`, which adds up the quantity already in the cart. It then calls the
 * detailed `CompareQty`, which reads stock from `LstItemStock` or, on a cache miss, from the
 * online stock service or `ItemCommealBLL`. Every lookup writes into `LstItemStock`, so later
 * checks for the same item read the cached quantity. `RefreshShowStock` is raised with the
 * reference stock figure whenever one is read. The `CompareGuQingQty` overloads compare cart
 * quantities against the remaining counts in `G_LstItemGuQing`.
 */
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.StockManage.BLL;
using DrasaRia.StockManage.Entity;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Linq;
using DrasaRia.SysManage.BLL;

using DrasaRia.ItemManage;
using DrasaRia.Device;
using DrasaRia.SysManage;

namespace DrasaRia.MainMenu
{

    public partial class CommonSales
    {

        /// <summary>
        /// 刷新第二屏显
        /// </summary>
        public static void RefreshSecondScreen(SalesHGridMaster G_SalesHGrid, string StrWeight, int nIndex, DrasaRia.Common.CashType cashType, DrasaRia.ScreenTransferData transferData)
        {
            // Nothing is pushed unless a second-screen config exists and its `IsOenScreen` flag is
            // set.
            if (SysConfig.G_SecondScreenConfig != null && SysConfig.G_SecondScreenConfig.IsOenScreen)
            {
                // When `SecondType` is `NotOpen`, the method returns before any totals are
                // computed, so `transferData` is left untouched.
                if (SysConfig.SecondType == DrasaRia.Common.ScreenType.NotOpen)
                {
                    return;
                }

                List<SalesDetailMaster> salesItemList = G_SalesHGrid.SalesItemList;
                // The amount still owed is the absolute shop total minus the full-markdown amounts
                // of `FixedFullOrgPrice` lines. For example, a total of -50 with 5 of such
                // markdowns gives 50 - 5 = 45.
                decimal NeCustAmt = Math.Abs(G_SalesHGrid.ShopTTLSalesAmt) - G_SalesHGrid.SalesItemList.FindAll(p => p.FixedFullOrgPrice).Sum(p => p.FullMarkdownAmt);
                var PreAmt = 0.00M;
                // Only the first `AdvanceOrder` entry's value is taken as the prepaid amount;
                // otherwise it stays 0.
                if (AdvanceOrder != null && AdvanceOrder.Count > 0)
                {
                    PreAmt = DrasaRia.Common.ConvertData.GetDecimalValue(AdvanceOrder[0].Value);
                }
                // The prepaid amount is subtracted only from a non-negative balance. From the 45
                // above, a prepaid 10 leaves 35, while a negative balance keeps its value.
                if (NeCustAmt >= 0)
                {
                    NeCustAmt -= PreAmt;
                }
                // Callers that already set `SalesAmt` keep their own sales, round and discount
                // figures. Only a zero `SalesAmt` makes this method fill them from the grid.
                if (transferData.SalesAmt == 0)
                {
                    transferData.SalesAmt = NeCustAmt;
                    transferData.RoundAmt = G_SalesHGrid.RoundAmt;

                    var giftAmt = 0.00M;
                    // Free-goods lines count toward the discount at their full retail value,
                    // `RetailPrice` times `SalesQty`.
                    var lstGift = G_SalesHGrid.SalesItemList.FindAll(p => p.FreeGoods);
                    if (lstGift != null && lstGift.Count > 0)
                    {
                        giftAmt = lstGift.Sum(p => p.RetailPrice * p.SalesQty);
                    }

                    // Each of the four discount sums is rounded to 3 decimals before the total is
                    // rounded to 2. For example, 1.2346 and 0.1001 become 1.235 and 0.100, and
                    // their total 1.335 rounds to 1.34 under decimal.Round's default to-even rule.
                    decimal Amt0 = decimal.Round(decimal.Round(G_SalesHGrid.SalesItemList.Sum(p => p.SingleDiscAmt), 3) + decimal.Round(G_SalesHGrid.SalesItemList.Sum(p => p.VIPDiscAmt * p.SalesQty), 3) + decimal.Round(G_SalesHGrid.SalesItemList.Sum(p => p.SalesQty * (p.DiscountByOne)), 3) + decimal.Round(G_SalesHGrid.SalesItemList.Sum(p => p.DiscountAmount), 3), 2);
                    // Each promotion discount is counted only on the lines whose matching
                    // promotion flag is set.
                    decimal Amt1 = G_SalesHGrid.SalesItemList.Where(p => p.IsPromDzDis).Sum(p => p.DzDiscountAmt);
                    decimal Amt3 = G_SalesHGrid.SalesItemList.Where(p => p.IsPromGroup).Sum(p => p.GroupDiscountAmt);
                    decimal Amt4 = G_SalesHGrid.SalesItemList.Where(p => p.IsPromTd).Sum(p => p.TdDiscountAmt);
                    decimal Amt5 = G_SalesHGrid.SalesItemList.Where(p => p.FixedFullOrgPrice).Sum(p => p.FullMarkdownAmt);
                    // The discount shown is the rounded sum of line discounts, gift value,
                    // promotion discounts and full markdowns.
                    transferData.DiscountAmt = decimal.Round(Amt0 + giftAmt + Amt1 + Amt3 + Amt4 + Amt5, 2);
                }
                // The scroll form receives only the data binding, while the pattern form also gets
                // the weight string before binding. Either form is skipped when its instance is
                // null.
                if (SysConfig.SecondType == DrasaRia.Common.ScreenType.Scroll)
                {
                    if (SysConfig.G_frmSecondaryScreenNew != null)
                    {
                        SysConfig.G_frmSecondaryScreenNew.BindDataSource(salesItemList, nIndex, NeCustAmt,
                            cashType, transferData);
                    }
                }
                else if (SysConfig.SecondType == DrasaRia.Common.ScreenType.Pattern)
                {
                    if (SysConfig.GetInstance().G_frmSecondScreen != null)
                    {
                        SysConfig.GetInstance().G_frmSecondScreen.SetWeight(StrWeight);
                        SysConfig.GetInstance().G_frmSecondScreen.BindDataSource(salesItemList, nIndex, NeCustAmt,
                            cashType, transferData);
                    }
                }
            }
        }

        /// <summary>
        /// 获取计算销售金额
        /// </summary>
        /// <returns></returns>
        public static decimal GetRoundValue(decimal Source)
        {
            // Rounding is delegated to `ParamBLL` with the store's configured `RoundType`, so the
            // result depends on that setting.
            return ParamBLL.GetInstance().GetRoundValue(Source, SysConfig.GetInstance().G_BaseParamConfig.RoundType);
        }

        public static void CustomerDisplayShow(decimal nShopSalesPrice, decimal nTTLSalesAmt, ShowType nShowType)
        {
            // The pole display is written only when `LinkCustScreen` is enabled in the hardware
            // config.
            if (SysConfig.GetInstance().G_hardwareConfig.LinkCustScreen)
            {
                string strShowData = "";
                // The `Cash` show type displays the shop sale price, and every other type displays
                // the total. Both use the "N2" format, so 1234.5 shows as "1,234.50" under an
                // en-US culture.
                if (nShowType == ShowType.Cash)
                {
                    strShowData = nShopSalesPrice.ToString("N2");
                }
                else
                {
                    strShowData = nTTLSalesAmt.ToString("N2");
                }
                // The port and baud rate are read from the hardware config on every call and
                // passed with the show type and text.
                CustomerDisplayUtil.Show(SysConfig.GetInstance().G_hardwareConfig.LinkCustScreenPort, SysConfig.GetInstance().G_hardwareConfig.LinkCustScreenBaudRate,
                nShowType, strShowData);
            }
        }

        public static DrasaRia.ScreenTransferData GetTransferData(decimal nPaySalesAmt, decimal nPayDisAmt,
            DrasaRia.Common.ShopOrPay shopOrPay, decimal nRoundAmt = 0M, CustMaster custInfo = null, string strWeight = "0.000")
        {
            // `SalesAmt` and `DiscountAmt` are copied as given. The weight string, defaulting to
            // "0.000", is stored as the sales quantity text.
            DrasaRia.ScreenTransferData transferData = new DrasaRia.ScreenTransferData()
            {
                SalesAmt = nPaySalesAmt, //应收 Pay，已收 Shop
                DiscountAmt = nPayDisAmt, //实际总折扣金额
                RoundAmt = nRoundAmt,
                nShopOrPay = shopOrPay,
                CustInfo = custInfo,
                strSalesQty = strWeight,
            };
            return transferData;
        }

        /// <summary>
        /// 校验库存是否足够销售
        /// </summary>
        /// <returns></returns>
        public static bool CompareQty(decimal newQty, string itemId,
            string itemType, string itemCode, string IsDiscount, ref string strMsg)
        {
            // Item types other than "N" and "G" are always reported as having enough stock.
            if (itemType != "N" && itemType != "G")
            {
                return true;
            }
            // No check is made for item code 999999999, when `NetWorkState` is off, or when
            // `itemId` is empty, and the method then returns true.
            if (itemCode != "999999999" && SysConfig.GetInstance().NetWorkState && !string.IsNullOrEmpty(itemId))
            {
                if (itemType == "G")
                {
                    // For "G" items, a cached entry is found by `PItemId`, which is how component
                    // rows added below are tied back to this item. The presence of such an entry
                    // picks the cached branch over a fresh lookup.
                    var itemInfo = GetInstance().LstItemStock.Find(p => p.PItemId.Equals(itemId));
                    var itemCommealLst = ItemBLL.getInstance().GetCloubListS(itemId);
                    // A fresh lookup happens only when nothing is cached for this item and the
                    // component list is non-empty.
                    if (itemInfo == null && itemCommealLst != null && itemCommealLst.Count > 0)
                    {
                        decimal qty = 0;
                        // The online stock service is used only when the store's `yunVersionData`
                        // flag is set and `IsNetworkOnline` is true. Otherwise each component's
                        // quantity comes from `ItemCommealBLL`.
                        if (SysConfig.GetInstance().G_StoreInfo.yunVersionData && SysConfig.IsNetworkOnline)
                        {
                            List<string> lstItemIds = new List<string>();
                            // Maps each component id to "code:name" for the messages. Duplicate
                            // ids are stored once, while `lstItemIds` keeps every occurrence.
                            Dictionary<string, string> keyValues = new Dictionary<string, string>();
                            foreach (ItemMaster item in itemCommealLst)
                            {
                                lstItemIds.Add(item.Id);
                                if (!keyValues.ContainsKey(item.Id))
                                    keyValues.Add(item.Id, item.ItemCode + ":" + item.ItemName);
                            }
                            // All component ids are queried in one call, and the loop below checks
                            // each returned stock row.
                            var lstOnlineStock = StockBLL.GetInstance().GetOnlineStockByIds(SysConfig.GetInstance().G_StoreInfo.Id, lstItemIds);
                            if (lstOnlineStock != null && lstOnlineStock.Count > 0)
                            {

                                foreach (StockOnlineMaster stock in lstOnlineStock)
                                {
                                    // Looks up the "code:name" text for this stock row's item id
                                    // to use in the messages.
                                    var details = keyValues.FirstOrDefault(p => p.Key.Equals(stock.itemId));
                                    qty = stock.qty.GetValueOrDefault();
                                    // Formatting with "0.###" and parsing back keeps at most three
                                    // decimals and drops trailing zeros, so 2.50000 becomes 2.5
                                    // and 1.23456 becomes 1.235.
                                    qty = decimal.Parse(qty.ToString("0.###"));
                                    // A zero component quantity blocks the sale only when
                                    // `IsDiscount` is "Y", compared case-insensitively.
                                    if (qty == 0 && string.Compare(IsDiscount, "Y", true) == 0)
                                    {
                                        Log.SaveLogByBusiness(string.Format("多包装中子商品:{0}数量不足.", details.Value));
                                        strMsg = string.Format(string.Format("多包装中子商品:{0}数量不足", details.Value));
                                        RefreshShowStock?.Invoke(string.Format("参考库存:{0},{1}", qty, strMsg));
                                        // The component is cached before returning false, with
                                        // `PItemId` set to the parent. The next call for this item
                                        // therefore finds it at the `PItemId` lookup and takes the
                                        // cached branch.
                                        itemInfo = GetInstance().LstItemStock.Find(p => p.ItemId.Equals(stock.itemId));
                                        if (itemInfo == null)
                                        {
                                            GetInstance().LstItemStock.Add(new ItemStock
                                            {
                                                ItemId = stock.itemId,
                                                PItemId = itemId,
                                                Qty = stock.qty.GetValueOrDefault(),
                                                Remark = string.Format("参考库存:{0}", qty)
                                            });
                                        }
                                        return false;
                                    }
                                    // Only rows that match a component in the list are cached and
                                    // checked against the quantity needed. For rows with no match,
                                    // only the reference stock is shown.
                                    var t = itemCommealLst.Find(p => p.Id.Equals(stock.itemId));
                                    if (t != null)
                                    {
                                        itemInfo = GetInstance().LstItemStock.Find(p => p.ItemId.Equals(stock.itemId));
                                        if (itemInfo == null)
                                        {
                                            GetInstance().LstItemStock.Add(new ItemStock
                                            {
                                                ItemId = stock.itemId,
                                                PItemId = itemId,
                                                Qty = stock.qty.GetValueOrDefault(),
                                                Remark = string.Format("参考库存:{0}", qty)
                                            });
                                        }
                                        // The quantity needed is the sale quantity times the
                                        // component's `Qty` per package. For example, selling 3
                                        // packages of a component with `Qty` 2 needs 6, so a stock
                                        // of 5 fails when `IsDiscount` is "Y".
                                        if (qty < newQty * t.Qty && string.Compare(IsDiscount, "Y", true) == 0)
                                        {
                                            RefreshShowStock?.Invoke(string.Format("参考库存:{0},{1}", qty, "多包装中子商品数量不足"));
                                            Log.SaveLogByBusiness(string.Format("多包装中子商品:{0}数量不足.", details.Value));
                                            strMsg = string.Format("当前模式是商品:{0}库存小于销售数量不允许销售,如有需要，请前往参数设置更改配置", details.Value);
                                            return false;
                                        }
                                    }
                                    // Raised for every stock row, so the display ends on the last
                                    // row that passed.
                                    RefreshShowStock?.Invoke(string.Format("参考库存:{0}", qty));
                                }
                            }
                        }
                        else
                        {
                            // The local branch caches every component it reads, and it fails on
                            // the first shortage whatever the `IsDiscount` value.
                            qty = 0;
                            foreach (ItemMaster item in itemCommealLst)
                            {
                                qty = ItemCommealBLL.GetInstance().GetListByIdQty(item.Id);
                                itemInfo = GetInstance().LstItemStock.Find(p => p.ItemId.Equals(item.Id));
                                if (itemInfo == null)
                                {
                                    GetInstance().LstItemStock.Add(new ItemStock
                                    {
                                        ItemId = item.Id,
                                        PItemId = itemId,
                                        Qty = qty,
                                        Remark = string.Format("参考库存:{0}", qty)
                                    });
                                }
                                // Uses the same quantity rule as the online branch, for example 2
                                // packages times `Qty` 3 needs 6. The local quantity is not
                                // rounded to three decimals before this comparison.
                                if (qty < newQty * item.Qty)
                                {
                                    RefreshShowStock?.Invoke(string.Format("参考库存:{0},{1}", qty.ToString("0.###"), "多包装中子商品数量不足"));
                                    Log.SaveLogByBusiness(string.Format("多包装中子商品:{0}数量不足.", item.ItemCode + ":" + item.ItemName));
                                    strMsg = string.Format("当前模式是商品:{0}库存小于销售数量不允许销售,如有需要，请前往参数设置更改配置", item.ItemCode + ":" + item.ItemName);
                                    return false;
                                }
                            }
                        }
                    }
                    else if (itemInfo != null)
                    {
                        // The cached branch compares each component against its own cached
                        // quantity, falling back to the first entry whose PItemId matches. It does
                        // not apply the IsDiscount flag.
                        foreach (ItemMaster item in itemCommealLst)
                        {
                            var componentStock = GetInstance().LstItemStock.Find(p => p.ItemId.Equals(item.Id));
                            var currentStock = componentStock != null ? componentStock.Qty : itemInfo.Qty;
                            // With 2 packages and a component `Qty` of 3, a current stock below 6
                            // fails the check.
                            if (currentStock < newQty * item.Qty)
                            {
                                RefreshShowStock?.Invoke(string.Format("参考库存:{0},{1}", currentStock.ToString("0.###"), "多包装中子商品数量不足"));
                                Log.SaveLogByBusiness(string.Format("多包装中子商品:{0}数量不足.", item.ItemCode + ":" + item.ItemName));
                                strMsg = string.Format("当前模式是商品:{0}库存小于销售数量不允许销售,如有需要，请前往参数设置更改配置", item.ItemCode + ":" + item.ItemName);
                                return false;
                            }
                        }
                    }
                }
                else
                {
                    decimal qty = 0;
                    // For types other than "G", the cache is keyed by the item's own id.
                    var itemInfoStock = GetInstance().LstItemStock.Find(p => p.ItemId.Equals(itemId));
                    if (itemInfoStock == null)
                    {
                        // On a miss, stock comes from the online service for this single id, or 0
                        // if nothing is returned. Otherwise it comes from `ItemCommealBLL`, and
                        // the result is cached with `ItemId` and `PItemId` both set to `itemId`.
                        if (SysConfig.GetInstance().G_StoreInfo.yunVersionData && SysConfig.IsNetworkOnline)
                        {
                            List<string> ids = new List<string>();
                            ids.Add(itemId);
                            var lstOnlineStock = StockBLL.GetInstance().GetOnlineStockByIds(SysConfig.GetInstance().G_StoreInfo.Id, ids);
                            if (lstOnlineStock != null && lstOnlineStock.Count > 0)
                            {
                                qty = lstOnlineStock[0].qty.GetValueOrDefault();
                            }
                        }
                        else
                        {
                            qty = ItemCommealBLL.GetInstance().GetListByIdQty(itemId);
                        }
                        GetInstance().LstItemStock.Add(new ItemStock
                        {
                            ItemId = itemId,
                            PItemId = itemId,
                            Qty = qty,
                            Remark = string.Format("参考库存:{0}", qty)
                        });
                    }
                    else
                    {
                        qty = itemInfoStock.Qty;
                    }
                    // Normalised to at most three decimals before being shown and compared, as in
                    // the component check above.
                    qty = decimal.Parse(qty.ToString("0.###"));
                    RefreshShowStock?.Invoke(string.Format("参考库存:{0}", qty));
                    // Both failures require `IsDiscount` "Y". Stock of 0 or less gives the
                    // zero-stock message, and a positive stock below the request gives the
                    // shortage message, so 4 in stock against a request of 5 fails.
                    if (qty <= 0 && string.Compare(IsDiscount, "Y", true) == 0)
                    {
                        Log.SaveLogByBusiness(string.Format("当前商品条码:{0}库存数量为0.", itemCode));
                        strMsg = string.Format(string.Format("当前商品条码:{0}库存数量为0", itemCode));
                        return false;
                    }
                    else if (qty < newQty && string.Compare(IsDiscount, "Y", true) == 0)
                    {
                        Log.SaveLogByBusiness(string.Format("当前商品条码:{0}库存小于销售数量不允许销售.", itemCode));
                        strMsg = string.Format("当前商品条码:{0}库存小于销售数量不允许销售,购买数量:{1},库存数量:{2}", itemCode, newQty, qty);
                        return false;
                    }
                }
            }
            return true;
        }

        public static bool CompareQty(TransferParam param)
        {
            bool b = true;
            List<SalesDetailMaster> lstSales = param.SalesItemList;
            ItemMaster item = param.CurrentItem;

            // The check runs only in `SalesMode` when `NeStockAllowSales` is off. Otherwise the
            // sale is always allowed.
            if (SysConfig.GetInstance().SalesMode)
            {
                if (!SysConfig.GetInstance().G_BaseParamConfig.NeStockAllowSales)
                {
                    // A null item, or an item that is of the `ItemGroup` type without `IsStock` 1,
                    // skips the check.
                    if (item != null && (item.IsStock == 1 || item.ItemsType != Common.ItemsType.ItemGroup))
                    {
                        // Item code 999999999 and an offline `NetWorkState` skip the check, as in
                        // the detailed overload.
                        if (param.ItemCode != "999999999" && SysConfig.GetInstance().NetWorkState)
                        {
                            decimal newQty = 0;
                            if (lstSales != null && lstSales.Count > 0 && item != null)
                            {
                                // The requested quantity is the sum of cart lines with the same
                                // item code, compared case-insensitively, plus the quantity being
                                // added. Lines of 1 and 2 plus 1 being added give 4.
                                newQty = lstSales.FindAll(p => string.Compare(p.ItemCode, item.ItemCode, true) == 0).Sum(p => p.SalesQty);
                            }

                            newQty += param.SalesQty;
                            if (item != null)
                            {
                                string strMsg = "";
                                // The item's id, type, code and `IsDiscount` flag are passed to
                                // the detailed check, which reports any failure through `strMsg`.
                                if (!CompareQty(newQty, item.Id, item.ItemType, item.ItemCode, item.IsDiscount, ref strMsg))
                                {
                                    // The message box appears only when the detailed check
                                    // supplied text, but false is returned either way.
                                    if (!string.IsNullOrEmpty(strMsg))
                                    {
                                        Common.DrasaRiaMessageBox.ShowMsg(strMsg);
                                    }
                                    b = false;
                                }
                            }
                        }
                    }
                }
            }
            return b;
        }

        /// <summary>剩余估清判断</summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static bool CompareGuQingQty(TransferParam param)
        {
            bool b = true;
            List<SalesDetailMaster> lstSales = param.SalesItemList;
            ItemMaster item = param.CurrentItem;
            // Remaining-count limits apply only in `SalesMode` and when the `G_LstItemGuQing` list
            // has entries.
            if (SysConfig.GetInstance().SalesMode
                 && SysConfig.GetInstance().G_LstItemGuQing != null
                 && SysConfig.GetInstance().G_LstItemGuQing.Count > 0)
            {
                decimal newQty = 0;
                // Adds up the cart lines with the same item code, compared case-insensitively,
                // then the quantity being added. Cart lines of 2 plus 2 being added give 4.
                if (lstSales != null && lstSales.Count > 0 && item != null)
                    newQty = lstSales.FindAll(p => string.Compare(p.ItemCode, item.ItemCode, true) == 0).Sum(p => p.SalesQty);
                newQty += param.SalesQty;
                if (item != null)
                {
                    foreach (var items in SysConfig.GetInstance().G_LstItemGuQing)
                    {
                        // Limit entries are matched to the item by `SpuId`, not by item id or
                        // code.
                        if (items.id == item.SpuId)
                        {
                            // A remaining count of 3 against a requested 4 fails. The message box
                            // is shown and the loop stops at the first match that fails.
                            if (items.reSalesQty < newQty)
                            {
                                Common.DrasaRiaMessageBox.ShowMsg("商品:" + item.ItemName + "(" + item.ItemCode + ")剩余数量小于销售数量不允许销售,如需销售,请更改商品估清设置!");
                                b = false;
                                break;
                            }
                        }
                    }
                }
            }
            return b;
        }


        /// <summary>剩余估清判断</summary>
        /// <returns></returns>
        public static bool CompareGuQingQty(List<SalesDetailMaster> lstSales, SalesDetailMaster obj, ref string strGQMsg)
        {
            // Unlike the `TransferParam` overload, this one adds no extra quantity and shows no
            // dialog. It returns the message through `strGQMsg` for the caller to display.
            if (SysConfig.GetInstance().SalesMode
                 && SysConfig.GetInstance().G_LstItemGuQing != null
                 && SysConfig.GetInstance().G_LstItemGuQing.Count > 0)
            {
                decimal newQty = 0;
                // The requested quantity is only the sum of cart lines with the same code as
                // `obj`.
                if (lstSales != null && lstSales.Count > 0 && obj != null)
                    newQty = lstSales.FindAll(p => string.Compare(p.ItemCode, obj.ItemCode, true) == 0).Sum(p => p.SalesQty);
                if (obj != null)
                {
                    foreach (var items in SysConfig.GetInstance().G_LstItemGuQing)
                    {
                        // Returns false on the first limit entry with a matching `SpuId` whose
                        // remaining count is below the cart total.
                        if (items.id == obj.SpuId)
                        {
                            if (items.reSalesQty < newQty)
                            {
                                strGQMsg = "商品:" + obj.ItemName + "(" + obj.ItemCode + ")剩余数量小于销售数量不允许销售,如需销售,请更改商品估清设置!";
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>根据销售单据子商品获取库存信息</summary>
        /// <returns></returns>
        public static decimal GetStockByItem(SalesDetailMaster sale)
        {
            decimal result = new decimal(0.00);
            // Stock is looked up for lines with `IsStock` 1, multi-package lines, and lines whose
            // `stkmapCode` is "1" with a non-empty `mapCode` and a positive `mapCodeQty`.
            if (sale.IsStock == 1 || sale.ItemTypeE == DrasaRia.Common.ItemsType.MorePackage
                || (!string.IsNullOrEmpty(sale.stkmapCode) && (sale.stkmapCode ?? "").Equals("1") && !string.IsNullOrEmpty(sale.mapCode)
                && sale.mapCodeQty.GetValueOrDefault() > 0)
            )
            {
                // Item code 999999999 is skipped, as in the sale checks.
                if (sale.ItemCode != "999999999")
                {
                    // 联动库存
                    List<string> ids = new List<string>();
                    List<ItemStock> itemIds = new List<ItemStock>();
                    decimal qty = 0;
                    // `GetItemIds` fills both lists by reference. `ids` only gates the lookup,
                    // while `itemIds` supplies the entries that are looped over.
                    GetItemIds(sale, ref ids, ref itemIds);

                    if (ids != null && ids.Count > 0)
                    {
                        // The online service is used only when the store's `yunVersionData` flag
                        // is set and `IsNetworkOnline` is true. Otherwise quantities are read
                        // locally and are not cached.
                        if (SysConfig.GetInstance().G_StoreInfo.yunVersionData && SysConfig.IsNetworkOnline)
                        {
                            foreach (var item in itemIds)
                            {
                                // A cached quantity for this item id is shown directly, with no
                                // service call.
                                var itemInfo = GetInstance().LstItemStock.Find(p => p.ItemId.Equals(item.ItemId));
                                if (itemInfo == null)
                                {
                                    List<string> itemsIds = new List<string>() { item.ItemId };
                                    // Each item id is queried on its own, and this overload passes
                                    // an extra true argument.
                                    var lstOnlineStock = StockBLL.GetInstance().GetOnlineStockByIds(SysConfig.GetInstance().G_StoreInfo.Id, itemsIds, true);
                                    if (lstOnlineStock != null && lstOnlineStock.Count > 0)
                                    {
                                        var Stock = lstOnlineStock[0];
                                        // The cache is checked again before adding, so a second
                                        // entry for the same `ItemId` is not added here.
                                        itemInfo = GetInstance().LstItemStock.Find(p => p.ItemId.Equals(item.ItemId));
                                        if (itemInfo == null)
                                        {
                                            GetInstance().LstItemStock.Add(new ItemStock
                                            {
                                                PItemId = item.PItemId,
                                                PItemCode = item.PItemId,
                                                ItemId = item.ItemId,
                                                ItemCode = item.ItemCode,
                                                ItemName = item.ItemName,
                                                Qty = Stock.qty.GetValueOrDefault(),
                                                Remark = string.Format("参考库存:{0}", Stock.qty.GetValueOrDefault())
                                            });
                                        }
                                        // The displayed quantity is kept to three decimals with
                                        // trailing zeros dropped, so 3.500 shows as 3.5, followed
                                        // by the item code in brackets.
                                        qty = Stock.qty.GetValueOrDefault();
                                        qty = decimal.Parse(qty.ToString("0.###"));
                                        RefreshShowStock?.Invoke(string.Format("参考库存:{0},[{1}]",
                                            qty.ToString("0.###"), item.ItemCode));
                                    }
                                }
                                else
                                {
                                    // Cached quantities get the same three-decimal normalisation
                                    // before being shown.
                                    qty = decimal.Parse(itemInfo.Qty.ToString("0.###"));
                                    RefreshShowStock?.Invoke(string.Format("参考库存:{0},[{1}]",
                                        qty.ToString("0.###"), item.ItemCode));
                                }
                            }
                        }
                        else
                        {
                            foreach (var item in itemIds)
                            {
                                // Each local quantity is shown as it is read. Nothing is added to
                                // `LstItemStock` on this path.
                                qty = ItemCommealBLL.GetInstance().GetListByIdQty(item.ItemId);
                                RefreshShowStock?.Invoke(string.Format("参考库存:{0},[{1}]",
                                    qty.ToString("0.###"), item.ItemCode));
                            }
                        }
                    }
                }
            }
            return result;
        }
    }
}
