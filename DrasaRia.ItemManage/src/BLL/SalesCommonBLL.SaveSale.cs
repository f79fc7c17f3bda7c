/*
 * Saves one sale. It first corrects the header and detail amounts. Then, for points, returned
 * quantities, promotions, stock ledger entries, bonuses, detail rows, payments, point ledger and
 * the header, it appends database commands to one shared list and runs that list with a single
 * ExecuteSqlTran call. Detail rows are changed in place during the loop (sale id, shop price,
 * quantity, profit, cost), and the header cost and profit totals are summed from them afterwards,
 * so the header must be built after the detail loop. Three steps run only when that main call
 * reports success: handover detail, the store-code upload update and the day counter increment.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Linq;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Common;
using DrasaRia.TData;
using System.Security.Policy;

namespace DrasaRia.ItemManage.BLL
{
    using System.Net.NetworkInformation;
    using DrasaRia.ResultModel;
    using DrasaRia.SysManage.BLL;
    using DrasaRia.SysManage.Entity;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using static System.Net.Mime.MediaTypeNames;
    using tDec = System.Decimal;

    public partial class SalesCommonBLL
    {
        /// <summary>
        /// InsertStock is passed to every stock ledger add and to StockBatchManage. StoreCodeIsNull
        /// asks for a separate upload-flag update after a successful save. When param[0] parses as
        /// a decimal above zero, it is added to the payment text as a total credit. The result
        /// carries the ExecuteSqlTran outcome in IsSuccess and the header Id in Data.
        /// </summary>
        public ResultModel<string> SaveSalesNo(SalesCommonMaster objCommon, bool InsertStock, bool StoreCodeIsNull,
            params object[] param)
        {
            // Built up as "name:amount;" pairs, one per distinct payment name, and stored on the
            // header as PayInfo.
            string payinfo = "";
            // Collects every grouped payment name followed by ";" and is passed to SaveNBonus for
            // each detail line.
            string result = string.Empty;
            ResultModel<string> rt = new ResultModel<string>();

            // Every step below appends to this one list, and it is executed as a whole near the
            // end. The append order is therefore the statement order: details and payments come
            // before the header insert.
            List<DBSQLCommand> lstCommand = new List<DBSQLCommand>();

            // Only used as an argument to SaveNBonus in the detail loop.
            ServiceType ercode = objCommon.SalesType;


            #region  自动修改 销售价格,并将销售额修正到零售金额里

            // Unless prices were set by hand, the retail amount is rebuilt from the sale amount
            // plus all discounts and rounding.
            if (!objCommon.objSalesH.IsPriceCustom)
            {
                // Example: SalesAmt 90, SingleTTLDiscAmt 5, FullOrderTTLDiscAmt 4.5 and RoundAmt
                // 0.3 give t = 9.8, so RetailAmt becomes 99.80.
                decimal t = objCommon.objSalesH.SingleTTLDiscAmt + objCommon.objSalesH.FullOrderTTLDiscAmt + objCommon.objSalesH.RoundAmt;
                objCommon.objSalesH.RetailAmt = decimal.Round(objCommon.objSalesH.SalesAmt + t, 2);
            }
            // Sets a first cost amount for every line, e.g. CostPrice 2.35 × SalesQty 3 = 7.0500.
            // Stock, group and formula paths below may overwrite it.
            objCommon.lstSalesDetail.ForEach(p => p.CostAmt = decimal.Round(p.CostPrice * p.SalesQty, 4));
            #endregion

            #region 1。处理付款信息（付款信息 + 赊账物品）

            // Only payments with ChangeFlag 0 are grouped here, and they are summed per name. Two
            // payments of the same name for 50 and 20 become one entry of 70.00.
            foreach (var v in from p in objCommon.lstSalesPay.FindAll(p => p.ChangeFlag == 0)
                              group p by p.PayName into pp
                              select new
                              {
                                  PayName = pp.Key,
                                  PayAmt = pp.Sum(x => x.PayAmt)
                              })
            {
                // A payment whose name contains 赊账 gets the running credit total appended. This
                // happens only when param[0] exists and parses to a positive decimal; a
                // non-numeric param[0] makes decimal.Parse throw.
                if (v.PayName.Contains("赊账"))
                {
                    if (param != null && param.Count() > 0)
                    {
                        if (decimal.Parse(param[0].ToString()) > tDec.Zero)
                        {
                            // The total is written as param[0] gives it, while the payment amount
                            // is formatted with N2.
                            payinfo += string.Format("{0}:{1};总赊账:{2};", v.PayName, v.PayAmt.ToString("N2"),
                                param[0].ToString());
                        }
                        else
                        {
                            payinfo += string.Format("{0}:{1};", v.PayName, v.PayAmt.ToString("N2"));
                        }
                    }
                    else
                    {
                        payinfo += string.Format("{0}:{1};", v.PayName, v.PayAmt.ToString("N2"));
                    }
                }
                else
                {
                    // N2 uses the current culture, so 1234.5 shows as 1,234.50 under an English
                    // culture.
                    payinfo += string.Format("{0}:{1};", v.PayName, v.PayAmt.ToString("N2"));
                }

                // The name is added once per group, not once per payment row.
                result += string.Format("{0};", v.PayName);

            }

            // AllowBonus and bonusRatio are set on objCommon here, before the bonus handling in
            // the detail loop. Both sums below use absolute values, so refunds count by size.
            objCommon.AllowBonus = true;
            objCommon.noAllowBonusAmt = objCommon.lstSalesPay.FindAll(p => p.AllowBonus == false)
                .Sum(p => Math.Abs(p.PayAmt));
            objCommon.allowBonusAmt = objCommon.lstSalesPay.FindAll(p => p.AllowBonus == true)
                                          .Sum(p => Math.Abs(p.PayAmt));
            // Decision table: only bonus-allowed payments gives ratio 1 and AllowBonus true. Mixed
            // payments give AllowBonus false and a ratio below one. No bonus-allowed amount gives
            // ratio 0.
            objCommon.bonusRatio = tDec.One;
            if (objCommon.noAllowBonusAmt != tDec.Zero && objCommon.allowBonusAmt != tDec.Zero)
            {
                objCommon.AllowBonus = false;
                // Example: allowed 60, not allowed 40, SalesAmt 100 gives 60 / 100 = 0.600.
                objCommon.bonusRatio = decimal.Round(objCommon.allowBonusAmt / Math.Abs(objCommon.objSalesH.SalesAmt), 3);
            }
            else if (objCommon.allowBonusAmt == tDec.Zero)
            {
                // Also reached when both sums are zero; AllowBonus stays true in this case.
                objCommon.bonusRatio = tDec.Zero;
            }

            // A name of more than 50 characters is cut to its first 45 plus "...", leaving 48
            // characters.
            if (!String.IsNullOrEmpty(objCommon.objSalesH.FullMarkDownName) && objCommon.objSalesH.FullMarkDownName.Length > 50)
            {
                objCommon.objSalesH.FullMarkDownName = objCommon.objSalesH.FullMarkDownName.Substring(0, 45) + "...";
            }
            objCommon.objSalesH.PayInfo = payinfo;

            #endregion
            // True unless some payment has IsAllowPoint false and a PayCode other than "PC". For
            // example, one cash row allowing points plus one voucher row refusing them gives
            // false. The flag controls the point update, the point ledger and the header point
            // total.
            bool bNeedPoint = objCommon.lstSalesPay.Find(p => p.IsAllowPoint == false && !(p.PayCode.Equals("PC"))) != null ? false : true;
            #region 2。更新会员积分(如果有积分的话)
            // Points are handled only when the sale has a customer code.
            if (!String.IsNullOrEmpty(objCommon.objSalesH.CustCode))
            {
                // Member points are added for ordinary sales, or for wholesale only when the
                // customer allows wholesale points; the cloud data mode skips this direct update,
                // and so does a payment that disallows points (other than "PC"), as it cancels the
                // sale's point total and ledger below.
                if (objCommon.objSalesH.SalesType == "S" || objCommon.objSalesH.bCustAllowWholesPoint)
                {
                    if (objCommon.objSalesH.TTLPointValue > tDec.Zero && !CommonParam.GetInstance().YunVersionData && bNeedPoint)
                    {
                        // Adds the sale's whole TTLPointValue to the customer found by store and
                        // customer id.
                        lstCommand.Add(dalH.UpdateCustPoint(objCommon.objSalesH.StoreId, objCommon.objSalesH.CustId,
                            objCommon.objSalesH.TTLPointValue));
                    }
                }
            }
            #endregion

            #region 3.更新原订单的 已退数量

            // Present for sales that return lines of an earlier sale. Each original line gets one
            // update command for its returned quantity.
            if (objCommon.lstOrgSalesDetail != null && objCommon.lstOrgSalesDetail.Count > 0)
            {
                foreach (var v in objCommon.lstOrgSalesDetail)
                {
                    SalesDetailMaster a = new SalesDetailMaster();
                    a.SalesId = v.SalesId;
                    a.SalesNo = v.SalesNo;
                    a.ItemId = v.ItemId;
                    // Orgid is the id of the original detail row, so the update targets that row
                    // rather than the new one.
                    a.id = v.Orgid;
                    // The quantity is taken as an absolute value, so the stored returned quantity
                    // is non-negative whatever sign the line carries.
                    a.ReturnQty = Math.Abs(DataParse.GetDecimal(v.ReturnQty, v.QtyNumber));
                    lstCommand.Add(SalesDetailBLL.GetInstance().UpdateAllReturnQty(a));
                }
            }
            #endregion

            // For each line the order is: header links, profit, promotions, stock path, bonus,
            // additions, tare items, then the detail insert and the combo sub-lines. The stock
            // path is picked by the first matching branch: stocked item, mapped retail item, group
            // item, formula item.
            foreach (var v in objCommon.lstSalesDetail)
            {
                v.SalesId = objCommon.objSalesH.Id;
                v.SalesType = objCommon.objSalesH.SalesType;
                v.StoreName = objCommon.objSalesH.StoreName;
                v.HandoverId = objCommon.objSalesH.HandoverId;
                // Exchange goods, or a local trade service, use the line's own sales price and
                // amount as the shop values; otherwise the shop sales values are used.
                v.ShopPrice = v.IsExchangeGoods || (CommonParam.GetInstance().TradeSVIsLocal) ? v.SalesPrice : v.ShopSalesPrice;
                v.ShopAmt = v.IsExchangeGoods || (CommonParam.GetInstance().TradeSVIsLocal) ? v.SalesAmt : v.ShopSalesAmt;
                // N formatting rounds to QtyNumber places: with QtyNumber 2, 1.2345 becomes "1.23"
                // and then 1.23. QtyNumber must lie within decimal.Round's 0 to 28 range.
                v.SalesQty = decimal.Round(decimal.Parse(v.SalesQty.ToString(@"N" + v.QtyNumber)), v.QtyNumber);//如果这里不进行转换，那么4.9写入SQLite就会失败，将4.900000转换为4.9则会成功
                // Profit uses the cost price before any stock-based recalculation. Example:
                // SalesAmt 30 minus CostPrice 8 × 3 gives 6.
                v.profitAmt = v.SalesAmt - v.CostPrice * v.SalesQty;
                if (!objCommon.profitStatus && v.WholePrice1 != tDec.Zero)
                {
                    // When profitStatus is false and a wholesale price exists, profit is measured
                    // against it instead. Example: (10 − 8) × 3 = 6.
                    v.profitAmt = (v.WholePrice1.GetValueOrDefault() - v.CostPrice) * v.SalesQty;
                }
                // A zero TmpRoundAmt leaves the line's existing RoundAmt in place.
                if (v.TmpRoundAmt != tDec.Zero)
                {
                    v.RoundAmt = v.TmpRoundAmt;
                }

                // #region  2.1 保存优惠信息

                if (v.SalesPromList != null && v.SalesPromList.Count > 0)
                {
                    // Only these five promotion types are saved; any other promotion on the line
                    // gets no record.
                    foreach (SalesPromMaster p in v.SalesPromList.FindAll(p =>
                    p.PromType == PromTypeEnum.PromMarkdown || p.PromType == PromTypeEnum.PromCoupons || p.PromType == PromTypeEnum.PromBackPoint || p.PromType == PromTypeEnum.PromFullReduce || p.PromType == PromTypeEnum.PromFullGift))
                    {
                        p.createdBy = objCommon.objSalesH.CreatedBy;
                        p.createdTime = Utils.CurrentDateTimeToString;
                        // Each saved record gets a new id and the current time, and the record
                        // objects themselves are changed.
                        p.id = Utils.GuidToStringID();
                        // The stored discount is per unit and is scaled to the line here. Example:
                        // 1.50 × 4 units = 6.00. The value is overwritten on the list entry
                        // itself.
                        p.discountAmt = decimal.Round(p.discountAmt * v.SalesQty, 2);
                        p.salesDate = objCommon.objSalesH.SalesDate;
                        p.salesId = objCommon.objSalesH.Id;
                        p.storeId = objCommon.objSalesH.StoreId;
                        p.itemId = v.ItemId;
                        p.itemType = v.ItemType;
                        // Header totals are repeated on every promotion record, next to the line's
                        // own amounts below.
                        p.salesAmt = objCommon.objSalesH.SalesAmt;
                        p.retailAmt = objCommon.objSalesH.RetailAmt;
                        p.itemSalesAmt = decimal.Round(v.SalesAmt, 3);
                        p.itemRetailAmt = decimal.Round(v.RetailPrice * v.SalesQty, 3);
                        // A zero item purchase price falls back to CostPrice. At this point that
                        // is the value before the stock step recalculates it.
                        decimal sPurprice = v.itemPurPrice; if (sPurprice == 0) sPurprice = v.CostPrice;
                        p.itemPurPrice = sPurprice;
                        p.promPurPrice = v.promPurPrice;
                        p.salesDetailId = v.id;
                        lstCommand.Add(SalesPromBLL.GetInstance().Add(p));
                    }
                }

                // #endregion

                if (v.IsStock == 1 && (v.IsInventory != "1" || (v.SourceGoodsId == "0" && v.IsInventory == "1")))//套菜计算库存
                {
                    // The deep clone lets a package mapping swap the quantity to minPgQty for the
                    // ledger while v keeps its sold quantity.
                    SalesDetailMaster a1 = CommonClone.ObjClone<SalesDetailMaster>.DeepClone(v);
                    StockLedgerMaster s = new StockLedgerMaster();
                    s.Id = Utils.GuidToStringID();
                    s.ItemCode = v.ItemCode;
                    s.externCode = v.externCode;
                    s.ItemId = v.ItemId;
                    s.StoreId = v.StoreId;
                    s.TransDate = objCommon.objSalesH.SalesDate;
                    s.CreatedBy = v.CreatedBy;
                    s.CreatedTime = v.CreatedTime;
                    s.GitQty = tDec.Zero;
                    s.TransId = objCommon.objSalesH.Id;
                    s.TransNo = objCommon.objSalesH.SalesNo;
                    s.TransType = objCommon.objSalesH.SalesType;
                    s.TransTime = objCommon.objSalesH.SalesTime;
                    s.TransItemId = v.id;
                    s.ItemCostPrice = v.CostPrice;
                    s.ItemSalesPrice = v.SalesPrice;
                    s.SalesAmt = v.SalesAmt;
                    s.ItemName = v.ItemName;
                    s.StoreName = v.StoreName;
                    s.UnitName = v.UnitName;
                    s.CateName = v.CategoryName;
                    s.BrandName = v.BrandName;
                    s.VendorName = v.VendorName;
                    s.Define2 = v.Define5;
                    s.SelfNum = v.SelfNum;
                    s.Remark = v.Define3;
                    // Remarks longer than 50 characters keep only their first 49.
                    if (!String.IsNullOrEmpty(v.Define3) && v.Define3.Length > 50)
                        s.Remark = v.Define3.Substring(0, 49);
                    // For S and W sales the tare sign is flipped on v itself, so a positive tare
                    // turns into an added-back amount in the quantity below.
                    if (objCommon.objSalesH.SalesType.ToUpper() == "S" || objCommon.objSalesH.SalesType.ToUpper() == "W")//批发不包括退货，盘点没有皮重
                    {
                        v.grossWeight = -(v.grossWeight);
                    }
                    //批发
                    if (!string.IsNullOrEmpty(v.stkmapCode) && v.stkmapCode.Equals("2"))
                    {
                        a1.SalesQty = v.minPgQty;
                        s.pItemId = v.ItemId;
                        s.pItemCode = v.ItemCode;
                        s.pItemName = v.ItemName;
                        s.pQty = -v.SalesQty;
                        s.UnitName = v.mapCode ?? "";
                        s.Remark = string.Format("销售商品{0},销售数量{1},库存{2}", v.ItemCode, v.SalesQty.ToString("N3"), v.minPgQty);
                    }
                    if (v.grossWeight != tDec.Zero)
                    {
                        decimal dGross = v.grossWeight;
                        GrossWeightType gt = v.GrossType;
                        // Tare is deducted only for MeasureFlag Z or S (case-insensitive) with
                        // GrossType DisCarryUnitWeight. Example for an S sale of 1.5 with tare
                        // 0.2: flipped tare −0.2 gives Qty −1.5 − (−0.2) = −1.3.
                        if (string.Compare(v.MeasureFlag, "Z", true) == 0 || string.Compare(v.MeasureFlag, "S", true) == 0)
                        {
                            if (gt == GrossWeightType.DisCarryUnitWeight)
                            {
                                s.Qty = -(a1.SalesQty) - dGross;
                                s.Remark = string.Format("库存减掉皮重:{0}", v.grossWeight.ToString("N3"));

                            }
                            else
                            {
                                s.Qty = -(a1.SalesQty);
                            }
                        }
                        else
                        {
                            s.Qty = -(a1.SalesQty);
                        }
                    }
                    else
                    {
                        s.Qty = -(a1.SalesQty);
                    }
                    // A negative quantity gives a negative ledger amount. Example: −1.3 ×
                    // ItemCostPrice 10 = −13.
                    s.ttlAmt = ConvertData.GetDecimalValue(s.Qty * s.ItemCostPrice);
                    tDec absAmt = Math.Abs(s.ttlAmt.GetValueOrDefault());
                    // The line's cost price is spread over the sold quantity: 13 / 1.5 gives
                    // 8.667. A zero quantity keeps the old price.
                    if (v.SalesQty != tDec.Zero) v.CostPrice = Math.Abs(decimal.Round(absAmt / v.SalesQty, 3));
                    // The magnitude comes from the ledger, and the sign follows the CostAmt set
                    // earlier.
                    v.CostAmt = v.CostAmt >= 0 ? absAmt : -(absAmt);
                    // Batch-managed items hand the clone, the ledger entry and the shared command
                    // list to StockBatchManage instead of one ledger add. A non-zero costAmt
                    // returned by ref replaces the cost computed just above.
                    if (v.IsOpenBatch)
                    {
                        tDec costAmt = 0.00M;
                        StockBatchManage(objCommon, a1, s, InsertStock, lstCommand, null, null, 0, ref costAmt);
                        if (!string.IsNullOrEmpty(a1.returnReason) && a1.returnReason.Equals("NB@@"))
                            v.returnReason = "NB@@"; //零库存出库  记录起来
                        if (costAmt != tDec.Zero)
                        {
                            costAmt = Math.Abs(costAmt);
                            if (v.SalesQty != tDec.Zero) v.CostPrice = Math.Abs(decimal.Round(costAmt / v.SalesQty, 3));
                            v.CostAmt = v.CostAmt >= 0 ? costAmt : -(costAmt);
                        }
                    }
                    else
                    {
                        // Without batches the single ledger entry is the only stock command for
                        // this line.
                        lstCommand.Add(StockLedgerBLL.GetInstance().Add(s, InsertStock));
                    }
                }
                else if (v.IsStock == 0 && !String.IsNullOrEmpty(v.mapCode) && !String.IsNullOrEmpty(v.stkmapCode) && v.stkmapCode.Equals("1"))//零售
                {
                    SalesDetailMaster a1 = CommonClone.ObjClone<SalesDetailMaster>.DeepClone(v);
                    StockLedgerMaster s = new StockLedgerMaster();
                    s.Id = Utils.GuidToStringID();
                    s.externCode = v.externCode;
                    a1.SalesQty = v.minPgQty;
                    s.StoreId = v.StoreId;
                    s.TransDate = objCommon.objSalesH.SalesDate;
                    s.CreatedBy = v.CreatedBy;
                    s.CreatedTime = v.CreatedTime;
                    s.GitQty = tDec.Zero;
                    s.TransId = objCommon.objSalesH.Id;
                    s.TransNo = objCommon.objSalesH.SalesNo;
                    s.TransType = objCommon.objSalesH.SalesType;
                    s.TransTime = objCommon.objSalesH.SalesTime;
                    s.TransItemId = v.id;
                    s.ItemSalesPrice = v.SalesPrice;
                    s.SalesAmt = v.SalesAmt;
                    s.StoreName = v.StoreName;
                    s.UnitName = v.UnitName;
                    s.CateName = v.CategoryName;
                    s.BrandName = v.BrandName;
                    s.VendorName = v.VendorName;
                    // Only the first match is used for item identity, names and purchase price.
                    // With no match, ItemId, ItemCode and ItemName stay unset on the ledger entry.
                    var itmList = ItemBLL.getInstance().GetModelByKeywordOther(v.mapCode);
                    if (itmList != null && itmList.Count > 0)
                    {
                        var itm = itmList[0];
                        s.UnitName = itm.UnitName;
                        s.CateName = itm.CateName;
                        s.BrandName = itm.BrandName;
                        s.VendorName = itm.VendorName;
                        s.ItemId = itm.Id;
                        s.ItemCode = itm.ItemCode; s.ItemName = itm.ItemName;
                        s.ItemCostPrice = itm.PurchasePrice;
                    }
                    // A zero or missing purchase price falls back to the sale line's own cost
                    // price.
                    if (s.ItemCostPrice == tDec.Zero)
                    {
                        s.ItemCostPrice = v.CostPrice;
                    }
                    s.Define2 = v.Define5;
                    s.SelfNum = v.SelfNum;
                    s.pItemId = v.ItemId;
                    s.pItemCode = v.ItemCode;
                    s.pItemName = v.ItemName;
                    s.pQty = -v.SalesQty;
                    s.Remark = string.Format("销售组合商品{0},销售数量{1},取小包装库存{2}", v.ItemCode, v.SalesQty.ToString("N3"), v.minPgQty);
                    // A non-empty Define3 replaces the generated remark.
                    if (!String.IsNullOrEmpty(v.Define3)) s.Remark = v.Define3;
                    if (objCommon.objSalesH.SalesType.ToUpper() == "S" || objCommon.objSalesH.SalesType.ToUpper() == "W")//批发不包括退货，盘点没有皮重
                    {
                        v.grossWeight = -(v.grossWeight);
                    }
                    if (v.grossWeight != tDec.Zero)
                    {
                        decimal dGross = v.grossWeight;
                        GrossWeightType gt = v.GrossType;
                        if (string.Compare(v.MeasureFlag, "Z", true) == 0 || string.Compare(v.MeasureFlag, "S", true) == 0)
                        {
                            if (gt == GrossWeightType.DisCarryUnitWeight)
                            {
                                // minPgQty equals a1.SalesQty here, so this matches the stocked
                                // path's tare rule.
                                s.Qty = -(v.minPgQty) - dGross;
                                s.Remark = string.Format("库存减掉皮重:{0}", v.grossWeight.ToString("N3"));

                            }
                            else
                            {
                                s.Qty = -(v.minPgQty);
                            }
                        }
                        else
                        {
                            s.Qty = -(v.minPgQty);
                        }

                    }
                    else
                    {
                        s.Qty = -(v.minPgQty);
                    }
                    s.ttlAmt = ConvertData.GetDecimalValue(s.Qty * s.ItemCostPrice);
                    tDec absAmt = Math.Abs(s.ttlAmt.GetValueOrDefault());
                    // The mapped item's cost is spread over the sold quantity. Example: 6 small
                    // packs × 2.00 = 12, and one unit sold gives CostPrice 12.000.
                    if (v.SalesQty != tDec.Zero) v.CostPrice = Math.Abs(decimal.Round(absAmt / v.SalesQty, 3));
                    v.CostAmt = v.CostAmt >= 0 ? absAmt : -(absAmt);
                    if (v.IsOpenBatch)
                    {
                        tDec costAmt = 0.00M;
                        StockBatchManage(objCommon, a1, s, InsertStock, lstCommand, null, null, 0, ref costAmt);
                        if (!string.IsNullOrEmpty(a1.returnReason) && a1.returnReason.Equals("NB@@"))
                            v.returnReason = "NB@@"; //零库存出库  记录起来
                        if (costAmt != tDec.Zero)
                        {
                            costAmt = Math.Abs(costAmt);
                            if (v.SalesQty != tDec.Zero) v.CostPrice = Math.Abs(decimal.Round(costAmt / v.SalesQty, 3));
                            v.CostAmt = v.CostAmt >= 0 ? costAmt : -(costAmt);
                        }
                    }
                    else
                    {
                        lstCommand.Add(StockLedgerBLL.GetInstance().Add(s, InsertStock));
                    }
                }
                else if (string.Compare(v.ItemType, "G", true) == 0 && String.IsNullOrEmpty(v.mapCode)) // 处理商品组合
                {

                    List<ItemCommealMaster> lstItemCommeal = ItemCommealBLL.GetInstance().ItemCommeal(v.ItemId);
                    tDec ttlRetailPrice = 0;
                    tDec payAmt = 0;
                    decimal tranCostAmt = 0.00M;
                    if (lstItemCommeal != null && lstItemCommeal.Count > 0)
                    {
                        // 处理比例
                        ttlRetailPrice = lstItemCommeal.Sum(p => p.RetailPrice * p.ItemQty) * v.SalesQty;
                        payAmt = Math.Abs(v.SalesAmt);
                        // 组合商品成本单价回写
                        if (objCommon.GroupSalesCost)
                        {
                            v.CostPrice = decimal.Round(lstItemCommeal.Sum(p => p.PurchasePrice * p.ItemQty), 2);
                            v.CostAmt = decimal.Round(v.CostPrice * v.SalesQty, 4);
                        }
                        // The absolute total cost is split over the components below, in the same
                        // shares as the sales amount.
                        tranCostAmt = Math.Abs(v.CostAmt);
                        //组合商品是小包装，拆大包装库存
                        if (v.IsMultiPackage && lstItemCommeal.Count == 1 && v.IsOpenBatch)
                        {
                            StockLedgerMaster s = CreateStockLedger(objCommon, v, lstItemCommeal[0], ttlRetailPrice, 0);
                            decimal pqty = 0.000M;
                            StockBatchManage(objCommon, v, s, InsertStock, lstCommand, lstItemCommeal[0], null, ttlRetailPrice, ref pqty);
                        }
                        else
                        {
                            // p counts only the stocked components. The first of them gets pQty,
                            // and the remainder test compares p with the full component count.
                            int p = 0;
                            decimal sumAmt = 0.00M, scstAmt = 0.00M;
                            for (int i = 0; i < lstItemCommeal.Count; i++)
                            {
                                ItemCommealMaster itemCommeal = lstItemCommeal[i];
                                if (itemCommeal.IsStock == 1)
                                {
                                    StockLedgerMaster s = new StockLedgerMaster();
                                    s.Id = Utils.GuidToStringID();
                                    s.ItemCode = itemCommeal.ItemCode;
                                    s.externCode = itemCommeal.externCode;
                                    s.ItemId = itemCommeal.ItemId;
                                    s.StoreId = v.StoreId;
                                    s.TransDate = objCommon.objSalesH.SalesDate;
                                    s.CreatedBy = v.CreatedBy;
                                    s.CreatedTime = v.CreatedTime;
                                    s.GitQty = tDec.Zero;
                                    s.TransId = objCommon.objSalesH.Id;
                                    s.TransNo = objCommon.objSalesH.SalesNo;
                                    s.TransType = objCommon.objSalesH.SalesType;
                                    s.TransTime = objCommon.objSalesH.SalesTime;
                                    s.TransItemId = v.id;
                                    s.ItemCostPrice = objCommon.GroupSalesCost ? itemCommeal.PurchasePrice : v.CostPrice;
                                    s.ItemName = itemCommeal.ItemName;
                                    s.StoreName = v.StoreName;
                                    s.UnitName = itemCommeal.UnitName;
                                    s.CateName = itemCommeal.CateName;
                                    s.BrandName = itemCommeal.BrandName;
                                    s.VendorName = itemCommeal.VendorName;
                                    s.Remark = string.Format("销售组合商品{0}*{1},转换库存-{1}*{2}", v.ItemCode, v.SalesQty.ToString("N3"),
                                                              itemCommeal.ItemQty);
                                    s.SelfNum = itemCommeal.SelfNum;
                                    s.pItemId = v.ItemId;
                                    s.pItemCode = v.ItemCode;
                                    s.pItemName = v.ItemName;
                                    if (p == 0)
                                    {
                                        s.pQty = -v.SalesQty;
                                    }
                                    tDec iSalesAmt = payAmt;
                                    decimal itemCostAmt = 0.00M;
                                    // Each share is the component's retail value over the total.
                                    // Example: SalesAmt 54 with total 60, and A worth 2 × 5 × 3 =
                                    // 30, gives 54 × 0.5 = 27.00; ItemSalesPrice is then 27 / 6 =
                                    // 4.50.
                                    if (ttlRetailPrice != tDec.Zero)
                                    {
                                        tDec ttlOrigPrice = Math.Abs(itemCommeal.ItemQty * itemCommeal.RetailPrice * v.SalesQty);
                                        tDec iSalesAmt1 = Math.Abs(decimal.Round(v.SalesAmt * (ttlOrigPrice / ttlRetailPrice), 2));
                                        tDec costAmt1 = Math.Abs(decimal.Round(tranCostAmt * (ttlOrigPrice / ttlRetailPrice), 2));
                                        decimal itemPrice = itemCommeal.ItemQty * v.SalesQty;
                                        if (itemPrice != tDec.Zero) s.ItemSalesPrice =
                                            Math.Abs(decimal.Round(iSalesAmt1 / itemPrice, 2));
                                        else s.ItemSalesPrice = tDec.Zero;
                                        // The last component takes what is left, so the shares add
                                        // up to the exact total despite rounding; B then gets 54 −
                                        // 27 = 27.
                                        if (p == lstItemCommeal.Count - 1)
                                        {
                                            iSalesAmt = payAmt - sumAmt;
                                            itemCostAmt = tranCostAmt - scstAmt;
                                            // Signs: a positive sale gives positive sales amounts
                                            // and negative costs, and a negative sale gives the
                                            // reverse.
                                            if (v.SalesAmt < tDec.Zero)
                                                iSalesAmt = -iSalesAmt;

                                            if (v.SalesAmt > tDec.Zero)
                                                itemCostAmt = -itemCostAmt;
                                        }
                                        else
                                        {
                                            iSalesAmt = v.SalesAmt > tDec.Zero ? iSalesAmt1 : -iSalesAmt1;

                                            itemCostAmt = v.SalesAmt > tDec.Zero ? -costAmt1 : costAmt1;
                                        }
                                        sumAmt += Math.Abs(iSalesAmt);
                                        scstAmt += Math.Abs(itemCostAmt);
                                    }
                                    // With a zero retail total no split happens. The entry carries
                                    // the whole absolute amount and a zero cost unless
                                    // GroupSalesCost applies.
                                    s.SalesAmt = iSalesAmt;
                                    // Component quantity rounded to two places: 3 sets × 2 = −6.
                                    s.Qty = -decimal.Round(v.SalesQty * itemCommeal.ItemQty, 2);
                                    // GroupSalesCost values the entry at the component purchase
                                    // price; otherwise the proportional cost share is used.
                                    s.ttlAmt = objCommon.GroupSalesCost ? ConvertData.GetDecimalValue(s.Qty * s.ItemCostPrice) : itemCostAmt;
                                    lstCommand.Add(StockLedgerBLL.GetInstance().Add(s, InsertStock));
                                    p++;
                                }
                            }
                        }
                    }
                    else if (objCommon.TradeType == TradeTypeEnum.TradeCombo && v.LstComboSales != null && v.LstComboSales.Count > 0)  //特殊处理需要计算回写套菜价格
                    {
                        v.CostPrice = decimal.Round(v.LstComboSales.Sum(p => p.CostPrice), 2);
                        v.CostAmt = decimal.Round(v.CostPrice * v.SalesQty, 4);
                    }
                }
                else if (v.SourceGoodsId == "1" && v.IsInventory == "1")  // 配方商品
                {
                    if (string.Compare(objCommon.objSalesH.SalesType, "S", true) == 0
                        || string.Compare(objCommon.objSalesH.SalesType, "W", true) == 0) // 销售时更新库存
                    {
                        List<ItemformulaMaster> itemFormulaList = ItemformulaBLL.getInstance().GetListByPItemId(v.ItemId);
                        tDec ttlRetailPrice = 0;
                        if (itemFormulaList != null)
                        {
                            // Same retail-share basis as the group path. With GroupSalesCost, the
                            // line cost is rebuilt from the ingredients.
                            ttlRetailPrice = itemFormulaList.Sum(p => p.RetailPrice * p.itemQty) * v.SalesQty;

                            if (objCommon.GroupSalesCost)
                            {
                                v.CostPrice = decimal.Round(itemFormulaList.Sum(p => p.PurchasePrice * p.itemQty), 2);
                                v.CostAmt = decimal.Round(v.CostPrice * v.SalesQty, 4);
                            }
                        }
                        // seq counts written ingredients so that only the first one carries pQty.
                        int seq = 0;
                        if (itemFormulaList != null)
                            for (int i = 0; itemFormulaList != null && i < itemFormulaList.Count; i++)
                            {
                                ItemformulaMaster itemformulaMaster = itemFormulaList[i];
                                if (itemformulaMaster.IsStock != 0)
                                {
                                    StockLedgerMaster s = new StockLedgerMaster();
                                    s.Id = Utils.GuidToStringID();
                                    s.ItemCode = itemformulaMaster.itemCode;
                                    s.externCode = itemformulaMaster.externCode;
                                    s.ItemId = itemformulaMaster.itemId;
                                    s.StoreId = v.StoreId;
                                    s.TransDate = objCommon.objSalesH.SalesDate;
                                    s.CreatedBy = v.CreatedBy;
                                    s.CreatedTime = v.CreatedTime;
                                    s.GitQty = tDec.Zero;
                                    s.TransId = objCommon.objSalesH.Id;
                                    s.TransNo = objCommon.objSalesH.SalesNo;
                                    s.TransType = objCommon.objSalesH.SalesType;
                                    s.TransTime = objCommon.objSalesH.SalesTime;
                                    s.TransItemId = v.id;
                                    s.ItemCostPrice = itemformulaMaster.PurchasePrice;
                                    s.ItemName = itemformulaMaster.itemName;
                                    s.StoreName = v.StoreName;
                                    s.UnitName = itemformulaMaster.UnitName;
                                    s.CateName = itemformulaMaster.CateName;
                                    s.BrandName = itemformulaMaster.BrandName;
                                    s.VendorName = itemformulaMaster.VendorName;
                                    s.Remark = string.Format("配方/原料商品{0}*{1},转换库存-{1}*{2}", v.ItemCode, v.SalesQty.ToString("N3"),
                                        itemformulaMaster.itemQty);
                                    s.SelfNum = itemformulaMaster.SelfNum;
                                    s.pItemId = v.ItemId;
                                    s.pItemCode = v.ItemCode;
                                    s.pItemName = v.ItemName;
                                    if (seq == 0)
                                    {
                                        s.pQty = -v.SalesQty;
                                    }
                                    s.SalesAmt = v.SalesAmt;
                                    // Ingredient quantity is rounded to three places. Example: 2 ×
                                    // 0.25 = −0.500.
                                    s.Qty = -decimal.Round((v.SalesQty * itemformulaMaster.itemQty), 3);

                                    // ttlRetailPrice contains SalesQty as a factor, so a non-zero
                                    // total means a non-zero quantity and the divisions below are
                                    // safe from it. Shares are rounded to four places with no
                                    // remainder step, so the ingredient amounts can differ
                                    // slightly from the line total.
                                    if (ttlRetailPrice != tDec.Zero)
                                    {
                                        tDec ttlOrigPrice = Math.Abs(itemformulaMaster.itemQty *
                                                                          itemformulaMaster.RetailPrice * v.SalesQty);
                                        tDec salesAmt = Math.Abs(decimal.Round((Math.Abs(v.SalesAmt) * (ttlOrigPrice / ttlRetailPrice)), 4));
                                        if (itemformulaMaster.itemQty != tDec.Zero) s.ItemSalesPrice = Math.Abs(decimal.Round(salesAmt / (itemformulaMaster.itemQty * v.SalesQty), 2));
                                        // The sales share follows the sign of SalesAmt, and the
                                        // cost share takes the opposite sign.
                                        s.SalesAmt = v.SalesAmt < tDec.Zero ? -salesAmt : salesAmt;

                                        tDec costAmt = Math.Abs(decimal.Round((Math.Abs(v.CostAmt) * (ttlOrigPrice / ttlRetailPrice)), 4));
                                        if (itemformulaMaster.itemQty != tDec.Zero) s.ItemCostPrice = Math.Abs(decimal.Round(costAmt / (itemformulaMaster.itemQty * v.SalesQty), 2));
                                        s.ttlAmt = v.SalesAmt < tDec.Zero ? costAmt : -costAmt;

                                    }
                                    else
                                    {
                                        // Without a retail basis, the ledger amount is the
                                        // quantity times the ingredient purchase price.
                                        s.ttlAmt = ConvertData.GetDecimalValue(s.Qty * s.ItemCostPrice);
                                    }
                                    lstCommand.Add(StockLedgerBLL.GetInstance().Add(s, InsertStock));
                                    seq++;
                                }
                            }

                    }
                }

                // #region 2.3  保存返积分的处理 (赠送计量商品不返积分)
                // 单品返积分
                if (objCommon.TradeType == TradeTypeEnum.TradeBonus)
                {
                    // TradeBonus computes bonuses per line, TradeTsBonus saves the line's prepared
                    // TsBonus entries, and every other trade type goes through SaveNBonus with the
                    // payment names and service type.
                    this.SaveSalesDetailBonus(objCommon, lstCommand, v);
                }
                else if (objCommon.TradeType == TradeTypeEnum.TradeTsBonus)
                {
                    if (v.TsBonus != null)
                    {
                        v.TsBonus.ForEach(t => lstCommand.Add(SalesManBonusBLL.GetInstance().Add(t)));
                    }
                }
                else
                {
                    // NBonus 处理
                    SaveNBonus(objCommon, result, lstCommand, ercode, v);
                }

                #region 加工 
                // 加工商品
                if (v.LstAddition != null && v.LstAddition.Count > 0 && v.AdditionAmt > 0)
                {
                    // Additions are saved only when the list is non-empty and their amount is
                    // positive.
                    SaveLstAdditionSalesDetail(lstCommand, objCommon, v, TradeTypeEnum.TradeCombo);
                }
                #endregion

                #region 皮重
                if (v.LstDicItem != null && v.LstDicItem.Count > 0 && v.DicItemAmt > 0)
                {
                    // Tare items follow the same rule, keyed on DicItemAmt.
                    SaveLstDicItemSalesDetail(lstCommand, objCommon, v, TradeTypeEnum.TradeADicItemBarcode);
                }
                #endregion

                // 保存销售明细
                lstCommand.Add(dalDetail.Add(v));

                // #endregion
                if (objCommon.TradeType == TradeTypeEnum.TradeCombo && v.ItemType.Equals("G"))
                {
                    // Runs for group items in combo trades, matched here case-sensitively. The
                    // commands are appended after this line's own detail insert.
                    SaveComboSalesDetail(lstCommand, objCommon, v, TradeTypeEnum.TradeCombo, InsertStock);
                }
            }


            #region 3.保存付款资料

            // Every payment row is saved, including those with a non-zero ChangeFlag that were
            // left out of PayInfo.
            if (objCommon.lstSalesPay != null)
            {
                foreach (var v in objCommon.lstSalesPay)
                {
                    v.HandoverId = objCommon.objSalesH.HandoverId;
                    v.SalesType = objCommon.objSalesH.SalesType;
                    v.CashierCode = objCommon.objSalesH.CashierCode;
                    v.CashierId = objCommon.objSalesH.CashierId;
                    v.CashierName = objCommon.objSalesH.CashierName;
                    v.mobileNo = objCommon.objSalesH.CustPhone;
                    // Each row is labelled by sale type S, V, W, R or P; any other type leaves
                    // SalesTypeName as it was.
                    if (objCommon.objSalesH.SalesType == "S")
                        v.SalesTypeName = "销售单据";
                    else if (objCommon.objSalesH.SalesType == "V")
                        v.SalesTypeName = "取消单据";
                    else if (objCommon.objSalesH.SalesType == "W")
                        v.SalesTypeName = "批发单";
                    else if (objCommon.objSalesH.SalesType == "R")
                        v.SalesTypeName = "退货单";
                    else if (objCommon.objSalesH.SalesType == "P")
                        v.SalesTypeName = "预约单";
                    lstCommand.Add(dalPay.Add(v));
                }
            }
            #endregion
            #region 4.保存顾客积分日记帐

            // The point ledger is written only when no payment blocks points, in step with the
            // header point total below.
            if (bNeedPoint)
            {
                if (objCommon.pointLedger != null && objCommon.pointLedger.Count > 0)
                {
                    // Each entry is stamped with the current time before its insert is appended.
                    objCommon.pointLedger.ForEach(p =>
                    {
                        p.createdTime = Utils.CurrentDateTimeToString;
                        lstCommand.Add(dalPointLedger.Add(p));
                    });
                } 
            }
            #endregion

            #region 4.保存销售信息
            // Header totals are summed after the loop, so cost reflects the stock, batch, group
            // and formula recalculations. Profit was computed before those changes.
            objCommon.objSalesH.CostAmt = decimal.Round(objCommon.lstSalesDetail.Sum(p => p.CostAmt), 4);
            objCommon.objSalesH.profitAmt = decimal.Round(objCommon.lstSalesDetail.Sum(p => p.profitAmt), 4);
            objCommon.objSalesH.unTaxCostAmt = decimal.Round(objCommon.lstSalesDetail.Sum(p => p.unTaxCostAmt), 4);
            objCommon.objSalesH.unTaxSalesAmt = decimal.Round(objCommon.lstSalesDetail.Sum(p => p.unTaxSalesAmt), 4);
            if (objCommon.IsPushCoupons && IsPosCouponApi(objCommon))
            {
                // A null Remark becomes " coupon ".
                objCommon.objSalesH.Remark += " coupon ";
            }
            // The member point update above was skipped for the same payments, so balance,
            // header and ledger agree.
            if (!bNeedPoint) objCommon.objSalesH.TTLPointValue = tDec.Zero;
            // The header insert is the last main command, after all detail and payment commands.
            lstCommand.Add(dalH.Add(objCommon.objSalesH));
            if (objCommon.ObjSalesHext != null)
            {
                lstCommand.Add(dalH.AddHext(objCommon.ObjSalesHext));
            }
            #endregion
            // In cloud data mode the list runs through SalesHelper's SQL helper, otherwise through
            // SQLHelper's. Either way the boolean result becomes the success flag.
            if (CommonParam.GetInstance().YunVersionData)
            {
                string tCs;
                DrasaRia.Common.Utils.GetDefaultSalesConnect(out tCs);
                rt.IsSuccess = SalesHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstCommand);
            }
            else
                rt.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstCommand);

            if (rt.IsSuccess)
            {
                #region save handover detail

                // Handover rows are built only after a successful save and run in their own
                // ExecuteSqlTran call. Their result is logged and does not change rt.IsSuccess.
                List<DBSQLCommand> lstHandoverCommand = null;
                if (CommonParam.GetInstance().NeedHandover)
                {
                    lstHandoverCommand = new List<DBSQLCommand>();
                    SaveHandoverDetail(objCommon, null, null, lstHandoverCommand, null, 0.000M);
                    if (lstHandoverCommand != null && lstHandoverCommand.Count > 0)
                    {
                        bool bResult = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstHandoverCommand);
                        DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("销售单{0}写入交班明细{1}", objCommon.objSalesH.SalesNo, bResult));
                    }
                }

                #endregion

            }

            if (rt.IsSuccess && StoreCodeIsNull)
            {
                // The upload-flag update is a separate call after a successful save. Its outcome
                // is only logged.
                if (SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(dalH.UpdateStoreCodeIsNullSalesHUpload(objCommon.objSalesH.Id)))
                {
                    DrasaRia.TLog.Log.SaveLogByLocalStore("单机版销售单(" + objCommon.objSalesH.Id + ")修改IsUpload为1");
                }
            }
            if (rt.IsSuccess)
            {
                // The cached day number advances by one after a save, e.g. 41 to 42; a null value
                // stays null.
                SalesHBLL.nDayMaxNo = SalesHBLL.nDayMaxNo == null ? null : SalesHBLL.nDayMaxNo + 1;
            }
            // Data holds the header Id even when IsSuccess is false.
            rt.Data = objCommon.objSalesH.Id;
            // Clearing the parameter affects only this method's reference, not the caller's.
            objCommon = null;
            return rt;
        }

    }
}
