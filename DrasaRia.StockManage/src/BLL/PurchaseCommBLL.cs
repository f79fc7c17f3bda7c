/*
 * Turns a purchase document (a header plus its detail lines) into lists of database commands and
 * runs each list through one ExecuteSqlTran call. SavePurchase writes the header and details,
 * chosen by each row's ObjectState. SaveAprroved approves the header, can update item purchase
 * prices, and writes one stock ledger row per stocked item. CancelOrder marks the original order
 * and writes ledger rows for the cancelling document. DeletePurchase removes a document by code.
 * The upload methods push named purchase and ledger tables through DataSwap, but only for
 * professional stores that have a store system code. The helper BLL fields only build commands, so
 * nothing they return runs until a list is executed.
 */
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.StockManage.Entity;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using DrasaRia.Common;
using System.Data;
using System.Data.SQLite;
using DrasaRia.API;
using DrasaRia.SysManage.Entity;

namespace DrasaRia.StockManage.BLL
{
    /// <summary>
    /// 收货订单表 业务操作
    /// </summary>
    public class PurchaseCommBLL
    {
        /// <summary>
        /// Lazily created shared instance that GetInstance returns; with the constructor private,
        /// callers get at this class through it.
        /// </summary>
        public static PurchaseCommBLL instance = null;

        /// <summary>
        /// These helpers are created once per PurchaseCommBLL and used only to build DBSQLCommand
        /// objects that go into the batches below.
        /// </summary>
        private PurchaseHBLL PurchaseHBLL = new PurchaseHBLL();

        private PurchaseDetailBLL PurchaseDetailBLL = new PurchaseDetailBLL();
        private DrasaRia.ItemManage.BLL.StockLedgerBLL StockLedgerBLL = new DrasaRia.ItemManage.BLL.StockLedgerBLL();

        private PurchaseCommBLL() { }

        /// <summary>
        /// Creates the instance on first call and returns that same object on every later call.
        /// </summary>
        public static PurchaseCommBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new PurchaseCommBLL();
            }

            return instance;
        }


        /// <summary>
        /// Collects header and detail commands into one list and runs them with a single
        /// ExecuteSqlTran call. The result carries that call's boolean and the header Id.
        /// </summary>
        public ResultModel<string> SavePurchase(PurchaseCommMaster purchaseCommMaster)
        {
            ResultModel<string> retmodel = new ResultModel<string>();
            List<DBSQLCommand> list = new List<DBSQLCommand>();
            // For a new header, every non-deleted detail is inserted under the header's Id. Detail
            // Ids and store fields are used as the caller set them.
            if (purchaseCommMaster.PurchaseHMaster.ObjectState == DataState.New)
            {
                list.Add(PurchaseHBLL.Add(purchaseCommMaster.PurchaseHMaster));
                foreach (var temp in purchaseCommMaster.PurchaseDetailList)
                {
                    // Lines the user added and then removed before the first save never reach the
                    // database.
                    if (temp.ObjectState == DataState.Deleted) continue;
                    // Detail objects are changed in place, so the caller's list also sees the new
                    // PurchaseId after the call.
                    temp.PurchaseId = purchaseCommMaster.PurchaseHMaster.Id;
                    list.Add(PurchaseDetailBLL.Add(temp));
                }
            }
            else if (purchaseCommMaster.PurchaseHMaster.ObjectState == DataState.Update)
            {
                list.Add(PurchaseHBLL.Update(purchaseCommMaster.PurchaseHMaster));
                // A non-empty TransId means existing detail rows for this header are removed
                // first. This command is appended before the detail inserts below, so the delete
                // comes earlier in the batch than the re-inserts.
                if (!string.IsNullOrEmpty(purchaseCommMaster.PurchaseHMaster.TransId))
                {
                    //PR转PRT后，会对PR进行完整拷贝，然后删除PR重新插入PRT
                    list.Add(PurchaseDetailBLL.DeleteOne(purchaseCommMaster.PurchaseHMaster.Id));
                }
                foreach (var temp in purchaseCommMaster.PurchaseDetailList)
                {
                    // A new line gets a fresh Id and copies creator, creation time, purchase Id
                    // and store from the header, so details stay consistent with the header they
                    // are saved under.
                    if (temp.ObjectState == DataState.New)
                    {
                        temp.Id = Utils.GuidToStringID();
                        temp.CreatedBy = purchaseCommMaster.PurchaseHMaster.CreatedBy;
                        temp.CreatedTime = purchaseCommMaster.PurchaseHMaster.CreatedTime;
                        temp.PurchaseId = purchaseCommMaster.PurchaseHMaster.Id;
                        temp.StoreId = purchaseCommMaster.PurchaseHMaster.StoreId;
                        temp.StoreCode = purchaseCommMaster.PurchaseHMaster.StoreCode;
                        list.Add(PurchaseDetailBLL.Add(temp));
                    }
                    else if (temp.ObjectState == default(DataState))
                    {
                        if (!string.IsNullOrEmpty(purchaseCommMaster.PurchaseHMaster.TransId))
                        {
                            temp.Id = Utils.GuidToStringID();
                            temp.CreatedBy = purchaseCommMaster.PurchaseHMaster.CreatedBy;
                            temp.CreatedTime = purchaseCommMaster.PurchaseHMaster.CreatedTime;
                            temp.PurchaseId = purchaseCommMaster.PurchaseHMaster.Id;
                            temp.StoreId = purchaseCommMaster.PurchaseHMaster.StoreId;
                            temp.StoreCode = purchaseCommMaster.PurchaseHMaster.StoreCode;
                            list.Add(PurchaseDetailBLL.Add(temp));
                        }
                        else
                        {
                            list.Add(PurchaseDetailBLL.Update(temp));
                        }
                    }
                    else if (temp.ObjectState == DataState.Deleted)
                    {
                        // Deleted lines are removed by their own Id; in the update branch they are
                        // not skipped as in the new branch.
                        list.Add(PurchaseDetailBLL.Delete(temp.Id));
                    }
                }
            }

            // If the header state is neither New nor Update, the list is empty and ExecuteSqlTran
            // is still called with it.
            retmodel.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(list);
            // The header Id is returned even when IsSuccess is false.
            retmodel.Data = purchaseCommMaster.PurchaseHMaster.Id;
            return retmodel;
        }

        /// <summary>
        ///  审批
        /// </summary>
        public ResultModel<string> SaveAprroved(
            PurchaseCommMaster purchaseCommMaster, string POId, string DocStatus, string IsYes,
            string TradeType, bool isUpdatePurchase, bool isUpdateVendor)
        {
            // Builds one batch that approves the header, optionally closes a linked document,
            // recalculates purchase prices, writes stock ledger rows and updates item vendor and
            // price. POId and DocStatus are used only for PR documents. isUpdatePurchase and
            // isUpdateVendor apply only to Retail trade.
            ResultModel<string> retmodel = new ResultModel<string>();

            List<DBSQLCommand> list = new List<DBSQLCommand>();

            // The approval command is always first in the batch, whatever the purchase type.
            list.Add(PurchaseHBLL.Aprroved(purchaseCommMaster.PurchaseHMaster));
            //PR转PRT后，修改PR的状态为完成
            if (purchaseCommMaster.PurchaseHMaster.PurchaseType == EnumOrder.PR.ToString())
            {
                // For a PR, the document identified by POId is given the supplied DocStatus in the
                // same batch.
                list.Add(PurchaseHBLL.UpateDocType(POId, DocStatus));
            }
            // PO documents get only the approval (and no status change), with no price or stock
            // ledger work.
            if (purchaseCommMaster.PurchaseHMaster.PurchaseType != EnumOrder.PO.ToString())
            {

                // Any type other than PR or PO is treated as RO. That choice sets the sign of
                // every ledger quantity below: positive for PR, negative for RO.
                string stockLedgerTransType = string.Empty;

                if (purchaseCommMaster.PurchaseHMaster.PurchaseType == EnumOrder.PR.ToString())
                {
                    stockLedgerTransType = EnumOrder.PR.ToString();
                }
                else
                {
                    stockLedgerTransType = EnumOrder.RO.ToString();
                }

                //单品成本计算（1、最新采购价 2、平均价格）

                var costs = SysConfig.GetInstance().G_BaseParamConfig.CostType.Split(',');
                // CostType is split on commas. More than one entry sends prices through the
                // SPU/moving-weighted path, and one entry sends them through the single-setting
                // path.
                var listCosts = new List<string>();
                // Becomes true when any CostType entry equals the code checked below. Later it
                // also stops the Retail price overwrite.
                var costMethod = false;//移动加权成本
                for (int i = 0; i < costs.Length; i++)
                {
                    var temp = costs[i];
                    //移动加权成本
                    if (temp == "201904")
                    {
                        costMethod = true;
                    }
                    listCosts.Add(temp);
                }

                //处理SPU价格
                List<DrasaRia.StockManage.Entity.StatisticsMaster> skuList = new List<DrasaRia.StockManage.Entity.StatisticsMaster>();
                // Deleted detail lines take no part in cost calculation or ledger writing.
                foreach (var PurchaseDetail in purchaseCommMaster.PurchaseDetailList.FindAll(p => p.ObjectState != DataState.Deleted))
                {
                    //单品成本计算（1、最新采购价 2、平均价格）
                    if (string.Compare(stockLedgerTransType, EnumOrder.PR.ToString(), true) == 0)
                    {
                        // Price recalculation happens only for PR documents. Clothing aggregates
                        // costs by SpuCode, and other trade types price each item on its own.
                        if (string.Compare(TradeType, TradeTypeEnum.Clothing.ToString(), true) == 0)
                        {
                            // 是否含有SPU计算
                            if (listCosts.Count > 1)
                            {
                                #region SPU计算成本
                                //移动加权成本
                                if (costMethod)
                                {
                                    if (!string.IsNullOrEmpty(PurchaseDetail.ItemId))
                                    {
                                        // Current stock of this item before the receipt; it
                                        // weights the existing PurchasePrice in the running
                                        // totals.
                                        decimal beforeQty = ItemCommealBLL.GetInstance().GetListByIdQty(PurchaseDetail.ItemId);

                                        // Looks for an existing SPU entry with a case-sensitive
                                        // match; the loop below adds amounts to entries matched
                                        // without regard to case.
                                        var sku = skuList.FindAll(p => p.SpuCode == PurchaseDetail.SpuCode);
                                        if (sku != null && sku.Count > 0)
                                        {
                                            for (int i = skuList.Count - 1; i >= 0; i--)
                                            {
                                                var tempsku = skuList[i];
                                                if (string.Compare(tempsku.SpuCode, PurchaseDetail.SpuCode, true) == 0)
                                                {
                                                    // Adds this line's old-stock value plus its received
                                                    // value, and its paid and free quantity, to the SPU
                                                    // totals. Free quantity adds to quantity but not to
                                                    // value.
                                                    tempsku.SUMDeqty += PurchaseDetail.PurchasePrice * beforeQty + PurchaseDetail.Price * PurchaseDetail.Qty;
                                                    tempsku.SUMPqty += PurchaseDetail.Qty + PurchaseDetail.FreeQty;
                                                }

                                            }
                                        }
                                        else
                                        {
                                            var skuMaster = new StatisticsMaster();
                                            skuMaster.SpuCode = PurchaseDetail.SpuCode;
                                            skuMaster.Qty = beforeQty;
                                            // The fallback price used later is the line's Price
                                            // when positive, otherwise its PurchasePrice.
                                            skuMaster.price = PurchaseDetail.Price > 0 ? PurchaseDetail.Price : PurchaseDetail.PurchasePrice;
                                            skuMaster.SUMDeqty = PurchaseDetail.PurchasePrice * beforeQty + PurchaseDetail.Price * PurchaseDetail.Qty;
                                            skuMaster.SUMPqty = PurchaseDetail.Qty + PurchaseDetail.FreeQty;
                                            skuList.Add(skuMaster);
                                        }
                                    }
                                }
                                #endregion
                            }
                            else
                            {
                                //最新采购价
                                if (SysConfig.GetInstance().G_BaseParamConfig.CostType == "201902")
                                {
                                    // With a single cost setting, the SPU price is always set to
                                    // the line price. The SKU price is also set only when CostType
                                    // equals this code.
                                    list.Add(this.PurchaseHBLL.UpateItemSKUPurchasePrice(PurchaseDetail.SpuCode, PurchaseDetail.Price.ToString()));
                                }
                                list.Add(this.PurchaseHBLL.UpateItemSPUPurchasePrice(PurchaseDetail.SpuCode, PurchaseDetail.Price.ToString()));
                            }
                        }
                        else
                        {
                            // 是否含有SPU计算
                            if (listCosts.Count > 1)
                            {
                                #region SPU计算成本
                                //移动加权成本
                                if (costMethod)
                                {
                                    if (!string.IsNullOrEmpty(PurchaseDetail.ItemId))
                                    {
                                        // Stays zero if the item lookup below returns null, and in
                                        // that case no price command is added.
                                        decimal beforeQty = default(decimal);
                                        if (!string.IsNullOrEmpty(PurchaseDetail.ItemId))
                                        {
                                            // Combo (G) lines are priced through their base item:
                                            // the line price is spread over the ItemQty units per
                                            // combo, and the result is written to both the base
                                            // item and the combo item.
                                            if (string.Compare(PurchaseDetail.ItemType, ItemsType.G.ToString(), true) == 0)
                                            {
                                                var itemInfo = ItemCommealBLL.GetInstance().ItemInfo(PurchaseDetail.ItemId);
                                                if (itemInfo != null)
                                                {
                                                    decimal price = PurchaseDetail.Price;
                                                    decimal itemCalcQty = itemInfo.ItemQty;
                                                    // Per-unit price, for example Price 60 with ItemQty
                                                    // 6 gives 10. It is 0 if either value is not
                                                    // positive.
                                                    decimal price2 = (price > 0 && itemCalcQty > 0) ? (price / itemCalcQty) : 0;

                                                    string itemIdTemp = itemInfo.ItemId;
                                                    beforeQty = ItemCommealBLL.GetInstance().GetListByIdQty(itemIdTemp);

                                                    // Example: base PurchasePrice 9 with 12 in stock, 2
                                                    // combos of 6 at unit price 10. The value is 108 +
                                                    // 120 = 228 and the quantity is 12 + 12 + 0 free =
                                                    // 24, giving 9.5.
                                                    decimal sumdeqty = itemInfo.PurchasePrice * beforeQty + (price2 * PurchaseDetail.Qty * itemCalcQty);
                                                    decimal sumpqty = PurchaseDetail.Qty * itemCalcQty + PurchaseDetail.FreeQty * itemCalcQty + beforeQty;
                                                    // Falls back to the base item's current
                                                    // PurchasePrice when stock is negative or the total
                                                    // quantity is not positive, which also avoids
                                                    // dividing by zero.
                                                    decimal purchasePrice = (beforeQty >= 0 && sumpqty > 0) ? (DataParse.GetDecimal(sumdeqty / sumpqty, 3)) : itemInfo.PurchasePrice;

                                                    list.Add(PurchaseHBLL.UpateItemPurchasePrice(itemIdTemp, purchasePrice.ToString()));

                                                    // The combo's own price is the per-unit cost times
                                                    // units per combo. Continuing the example, 9.5 * 6 =
                                                    // 57.
                                                    decimal gifPurchasePrice = purchasePrice * itemCalcQty;
                                                    list.Add(PurchaseHBLL.UpateItemPurchasePrice(PurchaseDetail.ItemId, gifPurchasePrice.ToString()));
                                                }
                                            }
                                            else
                                            {
                                                beforeQty = ItemCommealBLL.GetInstance().GetListByIdQty(PurchaseDetail.ItemId);

                                                // Example: PurchasePrice 10 with 20 in stock, plus
                                                // 10 received at Price 12. The value is 200 + 120 =
                                                // 320 and the quantity is 30, so 320/30 ≈ 10.6667
                                                // goes to GetDecimal with 3.
                                                decimal summsdeqty = PurchaseDetail.PurchasePrice * beforeQty + PurchaseDetail.Price * PurchaseDetail.Qty;
                                                decimal ssumpqty = PurchaseDetail.Qty + PurchaseDetail.FreeQty + beforeQty;
                                                decimal purchasePrice = (beforeQty >= 0 && ssumpqty > 0) ? (DataParse.GetDecimal(summsdeqty / ssumpqty, 3)) : PurchaseDetail.PurchasePrice;

                                                list.Add(this.PurchaseHBLL.UpateItemPurchasePrice(PurchaseDetail.ItemId, purchasePrice.ToString()));
                                            }

                                        }
                                    }
                                }
                                #endregion
                            }
                            else
                            {
                                //最新采购价
                                if (SysConfig.GetInstance().G_BaseParamConfig.CostType == "201902")
                                {
                                    // With a single cost setting, non-clothing items take the line
                                    // price only when CostType equals this code. Otherwise no
                                    // price command is written here.
                                    list.Add(this.PurchaseHBLL.UpateItemPurchasePrice(PurchaseDetail.ItemId, PurchaseDetail.Price.ToString()));
                                }
                            }
                        }
                    }
                    //加工出来的单品以及全部单品商品更新库存流水账
                    StockLedgerMaster stockLedger = new StockLedgerMaster();
                    // A combo line writes ledger rows for its components whose ItemType is "N"
                    // (any case) instead of for the combo itself. Other lines write one row for
                    // the item.
                    if (string.Compare(PurchaseDetail.ItemType, ItemsType.G.ToString(), true) == 0)
                    {
                        var itemCommeals = ItemCommealBLL.GetInstance().ItemCommeal(PurchaseDetail.ItemId);
                        // A null component list gives no ledger rows for this line.
                        for (int i = 0; itemCommeals != null && i < itemCommeals.Count; i++)
                        {
                            var itemCommeal = itemCommeals[i];
                            if (itemCommeal.ItemType.ToUpper() == "N")
                            {
                                stockLedger.Id = DrasaRia.Common.Utils.GuidToStringID();
                                stockLedger.ItemCode = itemCommeal.ItemCode;
                                stockLedger.ItemId = itemCommeal.ItemId;
                                stockLedger.StoreId = PurchaseDetail.StoreId;
                                stockLedger.TransDate = purchaseCommMaster.PurchaseHMaster.PurchaseDate;
                                stockLedger.CreatedBy = PurchaseDetail.CreatedBy;

                                stockLedger.CreatedTime = PurchaseDetail.CreatedTime;
                                stockLedger.GitQty = 0;
                                stockLedger.TransId = purchaseCommMaster.PurchaseHMaster.Id;
                                stockLedger.TransNo = purchaseCommMaster.PurchaseHMaster.PurchaseCode;
                                stockLedger.TransType = stockLedgerTransType;

                                if (stockLedgerTransType == EnumOrder.PR.ToString())
                                {
                                    // Component quantity is (Qty + FreeQty) times units per
                                    // component, rounded to QtyNumber places. For example, (2 + 1)
                                    // * 6 = 18.
                                    stockLedger.Qty = DataParse.GetDecimal((PurchaseDetail.Qty + PurchaseDetail.FreeQty) * itemCommeal.ItemQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                                    stockLedger.Remark = string.Format("收货, 组合商品{0}*{1},转换库存{1}*{2}", PurchaseDetail.ItemCode, (PurchaseDetail.Qty + PurchaseDetail.FreeQty), itemCommeal.ItemQty);
                                    stockLedger.freeQty = DataParse.GetDecimal(PurchaseDetail.FreeQty * itemCommeal.ItemQty);
                                    stockLedger.ttlAmt = DataParse.GetDecimal(PurchaseDetail.TTLAmt);
                                }
                                else
                                {
                                    // Return (RO) rows carry the same magnitudes as receipts,
                                    // negated for quantity, free quantity and amount.
                                    stockLedger.Qty = -DataParse.GetDecimal((PurchaseDetail.Qty + PurchaseDetail.FreeQty) * itemCommeal.ItemQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                                    stockLedger.Remark = string.Format("退货, 组合商品{0}*{1},转换库存{1}*{2}", PurchaseDetail.ItemCode, (PurchaseDetail.Qty + PurchaseDetail.FreeQty), itemCommeal.ItemQty);
                                    stockLedger.freeQty = -DataParse.GetDecimal(PurchaseDetail.FreeQty * itemCommeal.ItemQty);
                                    stockLedger.ttlAmt = -DataParse.GetDecimal(PurchaseDetail.TTLAmt);
                                }
                                stockLedger.TransTime = SysConfig.CurrentDateTimeString;
                                stockLedger.TransItemId = PurchaseDetail.Id;

                                stockLedger.BrandName = itemCommeal.BrandName;
                                stockLedger.CateName = itemCommeal.CateName;
                                stockLedger.UnitName = itemCommeal.UnitName;
                                stockLedger.ItemName = itemCommeal.ItemName;
                                stockLedger.ItemCostPrice = itemCommeal.PurchasePrice;
                                stockLedger.ItemSalesPrice = itemCommeal.RetailPrice;
                                stockLedger.StoreName = PurchaseDetail.StoreName;
                                // The same stockLedger object is filled and passed to Add for
                                // every matching component of this line.
                                list.Add(this.StockLedgerBLL.Add(stockLedger));
                            }
                        }
                    }
                    else
                    {
                        stockLedger.Id = DrasaRia.Common.Utils.GuidToStringID();
                        stockLedger.ItemCode = PurchaseDetail.ItemCode;
                        stockLedger.ItemId = PurchaseDetail.ItemId;
                        stockLedger.StoreId = PurchaseDetail.StoreId;
                        stockLedger.TransDate = purchaseCommMaster.PurchaseHMaster.PurchaseDate;
                        stockLedger.CreatedBy = PurchaseDetail.CreatedBy;

                        stockLedger.CreatedTime = PurchaseDetail.CreatedTime;
                        stockLedger.GitQty = 0;
                        stockLedger.TransId = purchaseCommMaster.PurchaseHMaster.Id;
                        stockLedger.TransNo = purchaseCommMaster.PurchaseHMaster.PurchaseCode;
                        stockLedger.TransType = stockLedgerTransType;

                        stockLedger.BrandName = PurchaseDetail.BrandName;
                        stockLedger.CateName = PurchaseDetail.CateName;
                        stockLedger.UnitName = PurchaseDetail.UnitName;
                        stockLedger.StoreName = PurchaseDetail.StoreName;
                        stockLedger.ItemName = PurchaseDetail.ItemName;
                        // For plain items the ledger cost is the line's Price, not its stored
                        // PurchasePrice.
                        stockLedger.ItemCostPrice = PurchaseDetail.Price;
                        stockLedger.ItemSalesPrice = PurchaseDetail.RetailPrice;
                        if (stockLedgerTransType == EnumOrder.PR.ToString())
                        {
                            stockLedger.Qty = DataParse.GetDecimal(PurchaseDetail.Qty + PurchaseDetail.FreeQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                            stockLedger.freeQty = DataParse.GetDecimal(PurchaseDetail.FreeQty);
                            stockLedger.ttlAmt = DataParse.GetDecimal(PurchaseDetail.TTLAmt);
                        }
                        else
                        {
                            stockLedger.Qty = -DataParse.GetDecimal(PurchaseDetail.Qty + PurchaseDetail.FreeQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                            stockLedger.freeQty = -DataParse.GetDecimal(PurchaseDetail.FreeQty);
                            stockLedger.ttlAmt = -DataParse.GetDecimal(PurchaseDetail.TTLAmt);
                        }
                        stockLedger.TransTime = SysConfig.CurrentDateTimeString;
                        stockLedger.TransItemId = PurchaseDetail.Id;

                        list.Add(this.StockLedgerBLL.Add(stockLedger));
                    }

                    // Retail lines run this step for PR and RO alike, after any cost recalculation
                    // above.
                    if (string.Compare(TradeType, TradeTypeEnum.Retail.ToString(), true) == 0)
                    {
                        // 是否含有移动加权成本
                        if (!costMethod && SysConfig.GetInstance().G_BaseParamConfig.CostType != "201902" && isUpdatePurchase)
                        {
                            // Line price overwrites the item purchase price only when no CostType
                            // entry set costMethod, CostType is not the single code used above,
                            // and the caller asked for it.
                            list.Add(this.PurchaseHBLL.UpateItemPurchasePrice(PurchaseDetail.ItemId, PurchaseDetail.Price.ToString()));
                        }
                        if (isUpdateVendor)
                        {
                            // Sets the item's vendor to the header's VendorId when the caller
                            // asked for it.
                            list.Add(PurchaseHBLL.UpateItemVendorId(PurchaseDetail.ItemId, purchaseCommMaster.PurchaseHMaster.VendorId.ToString()));
                        }
                    }


                }
                //SKU
                foreach (var sku in skuList)
                {
                    // The SPU's stock is fetched again here, replacing the beforeQty stored when
                    // the entry was created.
                    sku.Qty = ItemCommealBLL.GetInstance().GetItemQty(sku.SpuCode);
                    decimal summsdeqty = sku.SUMDeqty;
                    // Example: two sizes of one SPU give value 310 + 465 = 775 and quantity 2 + 3
                    // = 5. With GetItemQty returning 10, the total is 15 and 775/15 ≈ 51.67 at 2
                    // places.
                    decimal ssumpqty = sku.SUMPqty + sku.Qty;
                    // The average is used only when stock, value and total quantity are all
                    // positive. Otherwise the stored fallback price is used.
                    decimal purchasePrice = (sku.Qty > 0 && summsdeqty > 0 && ssumpqty > 0) ? (DataParse.GetDecimal(summsdeqty / ssumpqty, 2)) : (sku.Qty < 0 ? sku.price : sku.price);

                    // SKU and SPU prices get the same value, and these commands come after all
                    // per-line commands in the batch.
                    list.Add(this.PurchaseHBLL.UpateItemSKUPurchasePrice(sku.SpuCode, purchasePrice.ToString()));
                    list.Add(this.PurchaseHBLL.UpateItemSPUPurchasePrice(sku.SpuCode, purchasePrice.ToString()));
                }
            }
            // All approval, price and ledger commands run together, so IsSuccess reflects the
            // whole batch. No Data value is set.
            retmodel.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(list);

            return retmodel;
        }


        /// <summary>
        /// 删除订单
        /// </summary>
        /// <param name="PurchaseCode"></param>
        /// <returns></returns>
        public ResultModel<string> DeletePurchase(string PurchaseCode)
        {
            // Deletes the header and its details by PurchaseCode in one batch; the header command
            // comes first.
            ResultModel<string> retmodel = new ResultModel<string>();
            List<DBSQLCommand> list = new List<DBSQLCommand>();

            list.Add(this.PurchaseHBLL.Delete(PurchaseCode));
            list.Add(this.PurchaseDetailBLL.DeletePurchase(PurchaseCode));
            retmodel.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(list);

            return retmodel;
        }

        /// <summary>
        /// Marks the original order through OrigId and writes ledger rows for each non-deleted line
        /// of the cancelling document. TransType is supplied by the caller, not taken from the
        /// header.
        /// </summary>
        public ResultModel<string> CancelOrder(PurchaseCommMaster purchaseCommMaster, string TransType, string OrigId, string OrigCode, string applyId)
        {
            ResultModel<string> retmodel = new ResultModel<string>();
            List<DBSQLCommand> list = new List<DBSQLCommand>();

            // The original order update goes into the same batch as the ledger rows, so both are
            // run by one ExecuteSqlTran call.
            list.Add(this.PurchaseHBLL.UpateType(OrigId));

            var purchaseDetailList = purchaseCommMaster.PurchaseDetailList.FindAll(p => p.ObjectState != DataState.Deleted);
            foreach (var temp in purchaseDetailList)
            {
                StockLedgerMaster stockLedger = new StockLedgerMaster();

                // As in approval, combo lines write rows only for their "N" components, scaled by
                // each component's ItemQty.
                if (string.Compare(temp.ItemType, ItemsType.G.ToString(), true) == 0)
                {
                    var itemCommeals = ItemCommealBLL.GetInstance().ItemCommeal(temp.ItemId);
                    for (int i = 0; itemCommeals != null && i < itemCommeals.Count; i++)
                    {
                        var itemCommeal = itemCommeals[i];
                        if (itemCommeal.ItemType.ToUpper() == "N")
                        {
                            stockLedger.Id = DrasaRia.Common.Utils.GuidToStringID();
                            stockLedger.ItemCode = itemCommeal.ItemCode;
                            stockLedger.ItemId = itemCommeal.ItemId;
                            stockLedger.StoreId = temp.StoreId;
                            stockLedger.TransDate = purchaseCommMaster.PurchaseHMaster.PurchaseDate;
                            stockLedger.CreatedBy = temp.CreatedBy;
                            stockLedger.CreatedTime = temp.CreatedTime;
                            stockLedger.GitQty = 0;
                            stockLedger.TransId = purchaseCommMaster.PurchaseHMaster.Id;
                            stockLedger.TransNo = purchaseCommMaster.PurchaseHMaster.PurchaseCode;
                            stockLedger.TransType = TransType;
                            // A PR TransType gives positive quantities and any other value gives
                            // negative ones. The remark names OrigCode as the cancelled order.
                            if (TransType == EnumOrder.PR.ToString())
                            {
                                stockLedger.Qty = DataParse.GetDecimal((temp.Qty + temp.FreeQty) * itemCommeal.ItemQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                                stockLedger.Remark = string.Format("收货取消单,该单据是收货订单[{0}]的取消单，组合商品{1}*{2},转换库存{2}*{3}", OrigCode, temp.ItemCode, (temp.Qty + temp.FreeQty), itemCommeal.ItemQty);

                            }
                            else
                            {
                                stockLedger.Qty = -DataParse.GetDecimal((temp.Qty + temp.FreeQty) * itemCommeal.ItemQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                                stockLedger.Remark = string.Format("退货取消单,该单据是退货订单[{0}]的取消单，组合商品{1}*{2},转换库存{2}*{3}", OrigCode, temp.ItemCode, (temp.Qty + temp.FreeQty), itemCommeal.ItemQty);
                            }
                            stockLedger.TransTime = SysConfig.CurrentDateTimeString;
                            stockLedger.TransItemId = temp.Id;
                            stockLedger.BrandName = itemCommeal.BrandName;
                            stockLedger.CateName = itemCommeal.CateName;
                            stockLedger.UnitName = itemCommeal.UnitName;
                            stockLedger.ItemName = itemCommeal.ItemName;
                            stockLedger.StoreName = temp.StoreName;
                            stockLedger.ItemCostPrice = itemCommeal.PurchasePrice;
                            stockLedger.ItemSalesPrice = itemCommeal.RetailPrice;
                            list.Add(this.StockLedgerBLL.Add(stockLedger));
                        }
                    }
                }
                else
                {
                    stockLedger.Id = DrasaRia.Common.Utils.GuidToStringID();
                    stockLedger.ItemCode = temp.ItemCode;
                    stockLedger.ItemId = temp.ItemId;
                    stockLedger.StoreId = temp.StoreId;
                    stockLedger.TransDate = purchaseCommMaster.PurchaseHMaster.PurchaseDate;
                    stockLedger.CreatedBy = temp.CreatedBy;
                    stockLedger.CreatedTime = temp.CreatedTime;
                    stockLedger.GitQty = 0;
                    stockLedger.TransId = purchaseCommMaster.PurchaseHMaster.Id;
                    stockLedger.TransNo = purchaseCommMaster.PurchaseHMaster.PurchaseCode;
                    stockLedger.TransType = TransType;

                    stockLedger.BrandName = temp.BrandName;
                    stockLedger.CateName = temp.CateName;
                    stockLedger.UnitName = temp.UnitName;
                    stockLedger.StoreName = temp.StoreName;
                    stockLedger.ItemName = temp.ItemName;
                    // Cancellation rows use the line's PurchasePrice as cost, and unlike approval
                    // they set no free quantity or amount.
                    stockLedger.ItemCostPrice = temp.PurchasePrice;
                    stockLedger.ItemSalesPrice = temp.RetailPrice;
                    if (TransType == EnumOrder.PR.ToString())
                    {
                        stockLedger.Qty = DataParse.GetDecimal((temp.Qty + temp.FreeQty), SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                        stockLedger.Remark = string.Format("收货取消单,该单据是收货订单[{0}]的取消单", OrigCode);
                    }
                    else
                    {
                        stockLedger.Qty = -DataParse.GetDecimal((temp.Qty + temp.FreeQty), SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                        stockLedger.Remark = string.Format("退货取消单,该单据是退货订单[{0}]的取消单", OrigCode);
                    }
                    stockLedger.TransTime = SysConfig.CurrentDateTimeString;
                    stockLedger.TransItemId = temp.Id;

                    list.Add(this.StockLedgerBLL.Add(stockLedger));
                }
            }
            // IsSuccess reflects the one-batch execution; Data is not set.
            retmodel.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(list);
            return retmodel;
        }


        /// <summary>
        /// 收货下载
        /// </summary>
        public void MianPushItem()
        {
            // Upload runs only when the store system code is present and the store is the
            // professional version; otherwise nothing happens.
            if (!SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                if (SysConfig.GetInstance().G_StoreInfo.StoreVersion == StoreVersionInfo.professional)
                {
                    // Table names handed to UploadCustData: purchase header and detail plus the
                    // two vendor settlement tables.
                    List<string> poslist = new List<string>()
                    {
                        "POS_PurchaseH","POS_PurchaseDetail","POS_VendorSettleDetail","POS_VendorSettleH"
                    };
                    DataSwap.GetInstance().UploadCustData(poslist);
                }
            }
        }
        /// <summary>
        /// Uploads only the stock ledger table, with the same store checks as MianPushItem.
        /// </summary>
        public void MianPushItemStockLedger()
        {
            if (!SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                if (SysConfig.GetInstance().G_StoreInfo.StoreVersion == StoreVersionInfo.professional)
                {
                    List<string> poslist = new List<string>()
                    {
                        "POS_StockLedger"
                    };
                    DataSwap.GetInstance().UploadCustData(poslist);
                }
            }

        }
        /// <summary>
        /// 更换日期重新上传
        /// </summary>
        public void AnewUploading()
        {
            if (!SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                if (SysConfig.GetInstance().G_StoreInfo.StoreVersion == StoreVersionInfo.professional)
                {
                    // Re-uploads purchase header, detail and ledger tables in one call, without
                    // the vendor settlement tables.
                    List<string> poslist = new List<string>()
                    {
                        "POS_PurchaseH","POS_PurchaseDetail"
                    };
                    poslist.Add("POS_StockLedger");
                    DataSwap.GetInstance().UploadCustData(poslist);
                }
            }
        }
    }
}
