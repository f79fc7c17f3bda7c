/*
 * Checks, before a sale is accepted, whether stock covers the quantities on a list of sales detail
 * lines. Each method returns false with a message naming the first item found short. Both skip the
 * check when the list is empty, sales mode is off or the configuration allows selling on negative
 * stock. Otherwise they keep only the qualifying lines and pass each one to GetItemIds to build
 * the id list and the ItemStock list that the checks walk. Stock comes from the online service
 * when the store has yunVersionData and the network is up, and from ItemCommealBLL otherwise.
 * CompareStockQty also reads and extends the shared LstItemStock list on the singleton, so later
 * calls can reuse quantities already fetched.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.Report;
using DrasaRia.StockManage.BLL;
using DrasaRia.StockManage.Entity;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 销售单 单据类型特有方法、支持销售单模式方法集成
    /// </summary>
    public partial class CommonSales
    {
        /// <summary>
        /// 比较所有商品的库存数量是否足够(剔除套餐，线上商品)
        /// </summary>
        /// <param name="lstSalesDetail"></param>
        /// <param name="salesMode"></param>
        /// <param name="strMsg"></param>
        /// <returns></returns>
        public static bool CompareAllQty(List<SalesDetailMaster> lstSalesDetail, bool salesMode, out string strMsg)
        {
            // result is never set to false; every failure returns false directly, so reaching the
            // end means no checked item was short.
            bool result = true;
            strMsg = string.Empty;
            // Null, empty, non-sales-mode input or a config that allows negative-stock sales all
            // pass at once, with strMsg left empty.
            if (lstSalesDetail == null || lstSalesDetail.Count <= 0 || !salesMode || SysConfig.GetInstance().G_BaseParamConfig.NeStockAllowSales)
            {
                return result;
            }
            //剔除套餐及扫描线下商品
            List<SalesDetailMaster> saleDetails = lstSalesDetail.FindAll(p => (p.IsStock == 1 || p.ItemType.Equals("G") || ((!string.IsNullOrEmpty(p.stkmapCode) && ((p.stkmapCode ?? "").Equals("1")) && !string.IsNullOrEmpty(p.mapCode) && p.mapCodeQty > 0))) && (!string.IsNullOrEmpty(p.isSaleDicount) && p.isSaleDicount.Equals("Y")) && (p.ItemCode != "999999999"));
            // The filter keeps a line only if it is stock-tracked (IsStock 1), type G, or mapped
            // (stkmapCode "1", a non-empty mapCode and mapCodeQty above zero). It must also have
            // isSaleDicount equal to "Y" and an ItemCode other than the excluded code.
            if (saleDetails == null || saleDetails.Count <= 0)
            {
                return result;
            }
            // GetItemIds fills both lists through ref: itemIds feeds the batched online query, and
            // lstItemStock supplies the name, code, Remark, PItemId and Qty used in every check.
            List<string> itemIds = new List<string>();
            List<ItemStock> lstItemStock = new List<ItemStock>();
            foreach (SalesDetailMaster sale in saleDetails)
            {
                GetItemIds(sale, ref itemIds, ref lstItemStock);
            }
            // With no ids collected there is nothing to compare, so the sale passes.
            if (itemIds == null || itemIds.Count <= 0)
            {
                return result;
            }
            // qty is reused across loop iterations and overwritten for each item before it is
            // compared.
            decimal qty = 0;
            // Online stock is used only when both the store flag and the live network state are
            // true; otherwise the local branch runs.
            if (SysConfig.GetInstance().G_StoreInfo.yunVersionData && SysConfig.IsNetworkOnline)
            {
                #region 比较联机库存
                // One batched query covers all ids. The loop walks the returned rows, so an id
                // with no returned row is not checked, and a null or empty result passes.
                List<StockOnlineMaster> itemStocks = StockBLL.GetInstance().GetOnlineStockByIds(SysConfig.GetInstance().G_StoreInfo.Id, itemIds, false);
                if (itemStocks != null && itemStocks.Count > 0)
                {
                    foreach (StockOnlineMaster stock in itemStocks)
                    {
                        // Maps the returned row back to its ItemStock with an exact,
                        // case-sensitive ItemId match, while the line tagging below compares
                        // ignoring case.
                        ItemStock item = lstItemStock.FirstOrDefault(p => p.ItemId.Equals(stock.itemId));
                        // A null online quantity counts as zero and so fails the check below.
                        qty = stock.qty ?? 0;
                        // Formatting with "0.###" and parsing back rounds to at most three
                        // decimals: 2.34567 becomes 2.346, and 4.000 becomes 4.
                        qty = decimal.Parse(qty.ToString("0.###"));
                        // Reports the reference stock to any subscriber before the item is judged,
                        // so the last report shown is for the item that failed or the last one
                        // checked.
                        RefreshShowStock?.Invoke($"参考库存:{qty.ToString("0.###")},[{item.ItemCode}]");
                        // Zero or negative stock fails even if the quantity being sold is also
                        // zero.
                        if (qty <= 0)
                        {
                            Log.SaveLogByBusiness($"商品:{item.ItemName}[{item.ItemCode}]数量不足.");
                            strMsg = $"商品:{item.ItemName}[{item.ItemCode}]数量不足.";
                            return false;
                        }
                        // A Remark of "G" marks the pack's main item, whose stock is compared
                        // against the summed quantity of its member lines.
                        if (item.Remark.Equals("G"))//是套餐主商品
                        {
                            //获取从商品
                            saleDetails.FindAll(p => string.Compare(p.ItemId, item.PItemId, true) == 0).ForEach(p =>
                            {
                                // Detail lines whose ItemId equals this item's PItemId, ignoring
                                // case, are tagged with this ItemId and take item.Qty as their
                                // ratio, so they count against this stock.
                                p.sItemId = item.ItemId;
                                p.sRatiosQty = item.Qty;
                            });
                            // Lines for the pack item itself are tagged too, so they join the same
                            // sum.
                            saleDetails.FindAll(p => string.Compare(p.ItemId, item.ItemId, true) == 0).ForEach(p => { p.sItemId = item.ItemId; });
                            // Sums sItemQty over every line now tagged with this id. For example,
                            // tagged lines of 3 and 4 against stock 5 give 7, which is more than
                            // 5, so the check fails.
                            decimal count = saleDetails.FindAll(p => string.Compare(p.sItemId, item.ItemId, true) == 0).Sum(p => p.sItemQty);
                            if (qty < count)
                            {
                                Log.SaveLogByBusiness($"多包装中子商品:{item.ItemName}[{item.ItemCode}]数量不足.");
                                strMsg = $"多包装中子商品:{item.ItemName}[{item.ItemCode}]数量不足.";
                                return false;
                            }
                            // Skips the plain-item comparison below, since the pack sum already
                            // covered this item.
                            continue;
                        }
                        // Lines for a plain item are tagged with its id so the sum below can
                        // select them.
                        saleDetails.FindAll(p => string.Compare(p.ItemId, item.ItemId, true) == 0).ForEach(p => { p.sItemId = item.ItemId; });
                        // The sum covers every line carrying this sItemId, including lines tagged
                        // earlier in the loop through another item's PItemId match.
                        decimal salesCount = saleDetails.FindAll(p => string.Compare(p.sItemId, item.ItemId, true) == 0).Sum(p => p.sItemQty);
                        if (qty < salesCount)
                        {
                            Log.SaveLogByBusiness($"商品:{item.ItemName}[{item.ItemCode}]数量不足.");
                            strMsg = $"商品:{item.ItemName}[{item.ItemCode}]数量不足.";
                            return false;
                        }
                    }
                }
                #endregion
            }
            else
            {
                #region 比较本地库存
                // Unlike the online branch, this loop walks every collected ItemStock, so each
                // item gets a local quantity check.
                foreach (ItemStock item in lstItemStock)
                {
                    // The local quantity is used as returned, without the three-decimal rounding
                    // applied to online stock.
                    qty = ItemCommealBLL.GetInstance().GetListByIdQty(item.ItemId);
                    RefreshShowStock?.Invoke($"参考库存:{qty.ToString("0.###")},[{item .ItemCode}]");
                    if (qty <= 0)
                    {
                        Log.SaveLogByBusiness($"商品:{item.ItemName}[{item.ItemCode}]数量不足.");
                        strMsg = $"商品:{item.ItemName}[{item.ItemCode}]数量不足.";
                        return false;
                    }

                    // Same pack handling as the online branch: lines under PItemId are tagged and
                    // take the ratio, then the tagged sum is compared with local stock.
                    if (item.Remark.Equals("G"))//是套餐主商品
                    {
                        //获取从商品
                        saleDetails.FindAll(p => string.Compare(p.ItemId, item.PItemId, true) == 0).ForEach(p =>
                        {
                            p.sItemId = item.ItemId;
                            p.sRatiosQty = item.Qty;
                        });
                        saleDetails.FindAll(p => string.Compare(p.ItemId, item.ItemId, true) == 0).ForEach(p => { p.sItemId = item.ItemId; });
                        decimal count = saleDetails.FindAll(p => string.Compare(p.sItemId, item.ItemId, true) == 0).Sum(p => p.sItemQty);
                        if (qty < count)
                        {
                            Log.SaveLogByBusiness($"多包装中子商品:{item.ItemName}[{item.ItemCode}]数量不足.");
                            strMsg = $"多包装中子商品:{item.ItemName}[{item.ItemCode}]数量不足.";
                            return false;
                        }
                        continue;
                    }
                    // Plain item: lines are tagged with its id and their sItemQty sum must not
                    // exceed the local quantity.
                    saleDetails.FindAll(p => string.Compare(p.ItemId, item.ItemId, true) == 0).ForEach(p => { p.sItemId = item.ItemId; });
                    decimal salesCount = saleDetails.FindAll(p => string.Compare(p.sItemId, item.ItemId, true) == 0).Sum(p => p.sItemQty);
                    if (qty < salesCount)
                    {
                        Log.SaveLogByBusiness($"商品:{item.ItemName}[{item.ItemCode}]数量不足.");
                        strMsg = $"商品:{item.ItemName}[{item.ItemCode}]数量不足.";
                        return false;
                    }
                }
                #endregion
            }
            // Reached only when no checked item was short.
            return result;
        }
        /// <summary>
        /// 比较所有商品的库存数量是否足够（缓存）
        /// </summary>
        /// <param name="lstSalesDetail"></param>
        /// <param name="salesMode"></param>
        /// <returns></returns>
        public static bool CompareStockQty(List<SalesDetailMaster> lstSalesDetail, bool salesMode, out string strMsg)
        {
            bool result = true;
            strMsg = string.Empty;
            // Same early pass as CompareAllQty: null or empty input, sales mode off, or
            // negative-stock sales allowed.
            if (lstSalesDetail == null || lstSalesDetail.Count <= 0 || !salesMode || SysConfig.GetInstance().G_BaseParamConfig.NeStockAllowSales)
            {
                return result;
            }
            //剔除套餐及扫描线下商品
            List<SalesDetailMaster> saleDetails = lstSalesDetail.FindAll(p => (p.IsStock == 1 || p.ItemType.Equals("G") || ((!string.IsNullOrEmpty(p.stkmapCode) && ((p.stkmapCode ?? "").Equals("1")) && !string.IsNullOrEmpty(p.mapCode) && p.mapCodeQty > 0))) && (!string.IsNullOrEmpty(p.isSaleDicount) && p.isSaleDicount.Equals("Y")) && (p.ItemCode != "999999999"));
            // The lines kept by the filter above follow the same rules as in CompareAllQty.
            if (saleDetails == null || saleDetails.Count <= 0)
            {
                return result;
            }
            List<string> itemIds = new List<string>();
            List<ItemStock> lstItemStock = new List<ItemStock>();
            foreach (SalesDetailMaster sale in saleDetails)
            {
                GetItemIds(sale, ref itemIds, ref lstItemStock);
            }
            // Unlike CompareAllQty, empty ids fall through to the final return true instead of
            // returning early.
            if (itemIds != null && itemIds.Count > 0)
            {

                // The online branch prefers quantities already held in the shared list and queries
                // the service only on a miss.
                if (SysConfig.GetInstance().G_StoreInfo.yunVersionData && SysConfig.IsNetworkOnline)
                {
                    #region 比较联机库存
                    decimal qty = 0;
                    foreach (ItemStock item in lstItemStock)
                    {
                        //先读取缓存库存
                        ItemStock cachedStock = GetInstance().LstItemStock.Find(p => p.ItemId.Equals(item.ItemId));
                        // Cache miss: fetch this one item online, store the result and check it.
                        if (cachedStock == null)    //缓存库存找不到
                        {
                            List<string> itemIdList = new List<string> { item.ItemId };
                            List<StockOnlineMaster> itemStocks = StockBLL.GetInstance().GetOnlineStockByIds(SysConfig.GetInstance().G_StoreInfo.Id, itemIdList, false);
                            // No online row means the item is skipped, not treated as out of
                            // stock.
                            if (itemStocks == null || itemStocks.Count <= 0)
                            {
                                continue;
                            }
                            StockOnlineMaster stock = itemStocks[0];
                            // Looks in the shared list again just before adding, so the same
                            // ItemId is not added twice.
                            cachedStock = GetInstance().LstItemStock.Find(p => p.ItemId.Equals(item.ItemId));
                            if (cachedStock == null)      //仓库里面的没找到，则从查出来的联机库存中新增
                            {
                                // The new entry keeps the online quantity, so later calls for this
                                // item read it instead of querying while the entry stays in the
                                // list. Its Remark holds a stock message, not "G".
                                GetInstance().LstItemStock.Add(new ItemStock
                                {
                                    PItemId = item.PItemId,
                                    PItemCode = item.PItemId,
                                    ItemId = item.ItemId,
                                    ItemCode = item.ItemCode,
                                    ItemName = item.ItemName,
                                    Qty = stock.qty ?? 0,
                                    Remark = $"参考库存:{stock.qty ?? 0}"
                                });
                            }
                            // Same null-to-zero handling and three-decimal rounding as
                            // CompareAllQty.
                            qty = stock.qty ?? 0;
                            qty = decimal.Parse(qty.ToString("0.###"));
                            RefreshShowStock?.Invoke($"参考库存:{qty.ToString("0.###")},[{item.ItemCode}]");
                            if (qty <= 0)
                            {
                                Log.SaveLogByBusiness($"商品:{item.ItemName}[{item.ItemCode}]数量不足.");
                                strMsg = $"商品:{item.ItemName}[{item.ItemCode}]数量不足.";
                                return false;
                            }
                            // The pack decision uses Remark from the ItemStock built by
                            // GetItemIds, not from the cached entry.
                            if (item.Remark.Equals("G"))//是套餐主商品
                            {
                                //获取从商品
                                saleDetails.FindAll(p => string.Compare(p.ItemId, item.PItemId, true) == 0).ForEach(p =>
                                {
                                    p.sItemId = item.ItemId;
                                    p.sRatiosQty = item.Qty;
                                });
                                saleDetails.FindAll(p => string.Compare(p.ItemId, item.ItemId, true) == 0).ForEach(p => { p.sItemId = item.ItemId; });
                                decimal count = saleDetails.FindAll(p => string.Compare(p.sItemId, item.ItemId, true) == 0).Sum(p => p.sItemQty);
                                if (qty < count)
                                {
                                    Log.SaveLogByBusiness($"多包装中子商品:{item.ItemName}[{item.ItemCode}]数量不足.");
                                    strMsg = $"多包装中子商品:{item.ItemName}[{item.ItemCode}]数量不足.";
                                    return false;
                                }
                                continue;
                            }
                            // Plain item: tag its lines and compare their summed sItemQty with the
                            // fetched quantity.
                            saleDetails.FindAll(p => string.Compare(p.ItemId, item.ItemId, true) == 0).ForEach(p => { p.sItemId = item.ItemId; });
                            decimal salesCount = saleDetails.FindAll(p => string.Compare(p.sItemId, item.ItemId, true) == 0).Sum(p => p.sItemQty);
                            if (qty < salesCount)
                            {
                                Log.SaveLogByBusiness($"商品:{item.ItemName}[{item.ItemCode}]数量不足.");
                                strMsg = $"商品:{item.ItemName}[{item.ItemCode}]数量不足.";
                                return false;
                            }
                        }
                        else    //仓库里面找到了则直接使用数量
                        {
                            // Cache hit: the stored Qty is rounded to three decimals and used with
                            // no online call, so it may differ from current online stock.
                            qty = decimal.Parse(cachedStock.Qty.ToString("0.###"));
                            RefreshShowStock?.Invoke($"参考库存:{qty.ToString("0.###")},[{item.ItemCode}]");
                            if (qty <= 0)
                            {
                                Log.SaveLogByBusiness($"商品:{item.ItemName}[{item.ItemCode}]数量不足.");
                                strMsg = $"商品:{item.ItemName}[{item.ItemCode}]数量不足.";
                                return false;
                            }

                            // Pack handling matches the cache-miss path, using the cached quantity
                            // as the stock figure.
                            if (item.Remark.Equals("G"))//是套餐主商品
                            {
                                //获取从商品
                                saleDetails.FindAll(p => string.Compare(p.ItemId, item.PItemId, true) == 0).ForEach(p =>
                                {
                                    p.sItemId = item.ItemId;
                                    p.sRatiosQty = item.Qty;
                                });
                                saleDetails.FindAll(p => string.Compare(p.ItemId, item.ItemId, true) == 0).ForEach(p => { p.sItemId = item.ItemId; });
                                decimal count = saleDetails.FindAll(p => string.Compare(p.sItemId, item.ItemId, true) == 0).Sum(p => p.sItemQty);
                                if (qty < count)
                                {
                                    Log.SaveLogByBusiness($"多包装中子商品:{item.ItemName}[{item.ItemCode}]数量不足.");
                                    strMsg = $"多包装中子商品:{item.ItemName}[{item.ItemCode}]数量不足.";
                                    return false;
                                }
                                continue;
                            }
                            // Plain-item comparison against the cached quantity.
                            saleDetails.FindAll(p => string.Compare(p.ItemId, item.ItemId, true) == 0).ForEach(p => { p.sItemId = item.ItemId; });
                            decimal salesCount = saleDetails.FindAll(p => string.Compare(p.sItemId, item.ItemId, true) == 0).Sum(p => p.sItemQty);
                            if (qty < salesCount)
                            {
                                Log.SaveLogByBusiness($"商品:{item.ItemName}[{item.ItemCode}]数量不足.");
                                strMsg = $"商品:{item.ItemName}[{item.ItemCode}]数量不足.";
                                return false;
                            }
                        }
                    }
                    #endregion
                }
                else
                {
                    #region 比较本地库存
                    // The local branch matches CompareAllQty's local comparison and does not touch
                    // the shared cache list.
                    decimal qty = 0;
                    foreach (ItemStock item in lstItemStock)
                    {
                        qty = ItemCommealBLL.GetInstance().GetListByIdQty(item.ItemId);
                        RefreshShowStock?.Invoke($"参考库存:{qty.ToString("0.###")},[{item.ItemCode}]");
                        if (qty <= 0)
                        {
                            Log.SaveLogByBusiness($"商品:{item.ItemName}[{item.ItemCode}]数量不足.");
                            strMsg = $"商品:{item.ItemName}[{item.ItemCode}]数量不足.";
                            return false;
                        }

                        // A "G" Remark sends the item through the pack sum instead of the plain
                        // comparison.
                        if (item.Remark.Equals("G"))//是套餐主商品
                        {
                            //获取从商品
                            saleDetails.FindAll(p => string.Compare(p.ItemId, item.PItemId, true) == 0).ForEach(p =>
                            {
                                p.sItemId = item.ItemId;
                                p.sRatiosQty = item.Qty;
                            });
                            saleDetails.FindAll(p => string.Compare(p.ItemId, item.ItemId, true) == 0).ForEach(p => { p.sItemId = item.ItemId; });
                            decimal count = saleDetails.FindAll(p => string.Compare(p.sItemId, item.ItemId, true) == 0).Sum(p => p.sItemQty);
                            if (qty < count)
                            {
                                Log.SaveLogByBusiness($"多包装中子商品:{item.ItemName}[{item.ItemCode}]数量不足.");
                                strMsg = $"多包装中子商品:{item.ItemName}[{item.ItemCode}]数量不足.";
                                return false;
                            }
                            continue;
                        }
                        // Plain item: the summed tagged quantity must not exceed the local stock.
                        saleDetails.FindAll(p => string.Compare(p.ItemId, item.ItemId, true) == 0).ForEach(p => { p.sItemId = item.ItemId; });
                        decimal salesCount = saleDetails.FindAll(p => string.Compare(p.sItemId, item.ItemId, true) == 0).Sum(p => p.sItemQty);
                        if (qty < salesCount)
                        {
                            Log.SaveLogByBusiness($"商品:{item.ItemName}[{item.ItemCode}]数量不足.");
                            strMsg = $"商品:{item.ItemName}[{item.ItemCode}]数量不足.";
                            return false;
                        }
                    }
                    #endregion
                }
            }
            // Reached only when no checked item was found short.
            return result;
        }
    }
}
