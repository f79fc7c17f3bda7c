/*
 * Reverses a completed sale by building a new "V" ticket that mirrors the original with negated
 * amounts and quantities, and by marking the original as cancelled. The original header, detail
 * and pay objects are loaded once and then reused in place: each is given a new Id, the void
 * ticket's number and negated values, and a SQL command for it is appended to one shared list.
 * Stock is put back through ledger rows whose form depends on the line: plain stock items, combo
 * items and formula or raw-material items each take their own branch, and batch numbers are
 * matched against the original ticket's ledger rows. Points, sales-staff bonus and, for VTPOS, the
 * header extension are reversed the same way. Only at the end is the whole list executed together,
 * and after success the handover detail is written in a separate call.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DrasaRia.ItemManage.BLL
{
    public partial class SalesCommonBLL
    {
        /// <summary>
        /// Returns a model whose Data is the new void ticket Id and Data2 the original sale status.
        /// strId is the original ticket Id and qtynumber is passed straight to GetModelById.
        /// isDisorderSalesNo goes to GetMaxSalesNo, and InsertStock is forwarded to every
        /// StockLedgerBLL Add call. custTTLPoint becomes the header's BeforeTTLPoint and the point
        /// ledger's beforePointValue. Each early return happens before any queued command runs, so
        /// the database is only written by the ExecuteSqlTran calls near the end.
        /// </summary>
        public ResultModel<string> SaveVoidSalesTicke(string strId, string posId, string staffId, string staffCode, string staffName, bool InsertStock, string HandoverId, StaffMaster staffMaster, string transDate, TradeTypeEnum tradeType, bool isDisorderSalesNo, string baseGroupCost, decimal custTTLPoint, decimal CustBalance, params int[] qtynumber)
        {
            // Every insert or update for the void is appended here in build order and handed to
            // ExecuteSqlTran in a single call at the end.
            var sqlCmdList = new List<DBSQLCommand>();
            ResultModel<string> model = new ResultModel<string>();

            //取得销售单及明细
            SalesCommonMaster SalesCommonMaster = this.GetModelById(strId, false, qtynumber);

            // A missing ticket or a ticket without a header stops here, before anything is queued.
            if (SalesCommonMaster == null || SalesCommonMaster.objSalesH == null)
            {
                model.ErrorMessage = "单据未找到.";

                return model;
            }

            //退货批次用到
            string salesHNo = SalesCommonMaster.objSalesH.SalesNo;
            // Only the exact string "1" turns on GroupSalesCost, which the formula branch later
            // reads to recompute component cost from PurchasePrice.
            SalesCommonMaster.GroupSalesCost = baseGroupCost == "1";
            SalesCommonMaster.objSalesH.CustBalance = CustBalance;
            //销售单主表
            SalesHMaster salesH = SalesCommonMaster.objSalesH;

            //销售单明细
            List<SalesDetailMaster> salesDList = SalesCommonMaster.lstSalesDetail;

            //销售单付款方式
            List<SalesPayMaster> salesPayList = SalesCommonMaster.lstSalesPay;
            if (salesH == null)
            {
                model.ErrorMessage = "主单据未找到.";

                return model;
            }

            // GetAllowVoidSalesDoc is asked about the original Id. When it refuses, the error
            // names the original ticket number, because salesH has not yet been renumbered.
            if (!SalesHBLL.GetInstance().GetAllowVoidSalesDoc(strId))
            {
                model.ErrorMessage = string.Format("单据[{0}]已经取消，不允许操作.", salesH.SalesNo);

                return model;
            }

            // A null detail list is rejected. An empty list passes, and then no detail or stock
            // rows are queued.
            if (salesDList == null)
            {
                model.ErrorMessage = "销售明细未找到.";

                return model;
            }

            // The original Id, number and status are captured here because the header object is
            // about to be overwritten in place and reused as the void header.
            string strOrgSalesHId = salesH.Id;
            string strOrgSalesNo = salesH.SalesNo;
            string strOrgSaleStatus = salesH.SaleStatus;

            string[] strPayType = new string[20];
            //如果付款方式中除了折扣所有都要为负

            string strPayInfo = "";
            // PayInfo is treated as "code:amount;" segments. For "A:10;B:5;" Split gives
            // ["A:10","B:5",""]; the loop rewrites the first two as "A:-10;" and "B:-5;" and
            // leaves the final element as is. Segments containing 总赊账 are then dropped, so the
            // result here is "A:-10;B:-5;".
            if (salesH.PayInfo != null && salesH.PayInfo != "")
            {
                strPayType = salesH.PayInfo.Split(';');
                for (int j = 0; j < strPayType.Length - 1; j++)
                {
                    strPayType[j] = strPayType[j].Split(':')[0] + ":" + (-1 * DataParse.GetDecimal(strPayType[j].Split(':')[1])) + ";";
                }
                foreach (string str in strPayType)
                {
                    if (!str.Contains("总赊账"))
                    {
                        strPayInfo += str;
                    }
                }
                salesH.PayInfo = strPayInfo;
            }
            // From here the same header object becomes the void ticket. Fields not reassigned
            // below, such as StoreId, CustId and CreatedBy, carry over from the original.
            salesH.Id = Utils.GuidToStringID();
            // The new number is "V" followed by the next number GetMaxSalesNo gives for this POS.
            salesH.SalesNo = "V" + SalesHBLL.GetInstance().GetMaxSalesNo(posId, isDisorderSalesNo);
            salesH.SalesTime = Utils.CurrentDateTimeToString;
            salesH.SalesDate = Utils.CurrentDateToString;
            salesH.SalesType = "V";
            // The void keeps the original sale status, and that status is what the method returns
            // in Data2.
            salesH.SaleStatus = strOrgSaleStatus;
            salesH.VoidSalesNo = strOrgSalesNo;
            salesH.VoidSalesId = strOrgSalesHId;
            salesH.VoidSalesBy = staffId;
            salesH.VoidSalesTime = salesH.SalesTime;

            salesH.SalesAmt = -salesH.SalesAmt;
            salesH.PayAmt = -salesH.PayAmt;
            // A void gives no change, so ChangeAmt is zeroed instead of negated.
            salesH.ChangeAmt = 0m;
            salesH.DiscountAmt = -salesH.DiscountAmt;
            salesH.TTLDiscAmt = -salesH.TTLDiscAmt;
            salesH.VIPDiscAmt = -salesH.VIPDiscAmt;
            salesH.FullMarkdownAmt = -salesH.FullMarkdownAmt;
            salesH.SingleTTLDiscAmt = -salesH.SingleTTLDiscAmt;
            salesH.FullOrderTTLDiscAmt = -salesH.FullOrderTTLDiscAmt;
            salesH.RoundAmt = -salesH.RoundAmt;
            salesH.CashierId = staffId;
            salesH.CashierName = staffName;
            salesH.CashierCode = staffCode;
            salesH.POSId = posId;
            salesH.SalesQty = -salesH.SalesQty;
            // Negating the absolute value makes the points always negative, whatever sign the
            // original stored. For example, both 50 and -50 become -50.
            salesH.TTLPointValue = -Math.Abs(salesH.TTLPointValue);
            salesH.BeforeTTLPoint = custTTLPoint;
            salesH.HandoverId = HandoverId;
            salesH.RetailAmt = -salesH.RetailAmt;
            salesH.profitAmt = -salesH.profitAmt;

            salesH.unTaxCostAmt = -salesH.unTaxCostAmt;
            salesH.unTaxSalesAmt = -salesH.unTaxSalesAmt;
            salesH.CreatedTime = salesH.SalesTime;
            // IsInventory and SourceGoodsId are refreshed from the current item master, and these
            // two fields decide later which stock branch a line takes. A line whose item is not
            // found keeps the values it was loaded with.
            foreach (SalesDetailMaster detail in salesDList)
            {
                ItemMaster item = ItemBLL.getInstance().GetItemInfo(detail.ItemId);
                if (item != null)
                {
                    detail.IsInventory = item.IsInventory;
                    detail.SourceGoodsId = item.SourceGoodsId;
                }
            }

            //负收银总额(覆盖原SP保存的值)
            salesH.CostAmt = -Decimal.Round(salesDList.Sum(p => p.CostPrice * p.SalesQty), 2);

            // For VTPOS only two kinds of line count toward cost: "M" lines with no parentSpuId
            // and "G" lines that do have a parentSpuId. Each line is rounded to 2 places and
            // negated. A total of zero leaves the value computed above in place.
            if (tradeType == TradeTypeEnum.VTPOS)
            {
                decimal costAmt = 0.00M;
                salesDList.ForEach(p =>
                {
                    if (!string.IsNullOrEmpty(p.relatedType) && p.relatedType.Equals("M") && string.IsNullOrEmpty(p.parentSpuId))
                        costAmt += -(decimal.Round(p.CostPrice * p.SalesQty, 2));

                    if (!string.IsNullOrEmpty(p.relatedType) && p.relatedType.Equals("G") && !string.IsNullOrEmpty(p.parentSpuId))
                        costAmt += -(decimal.Round(p.CostPrice * p.SalesQty, 2));
                });
                //VTPOS替换主单的成本金额为真实的成本金额(主要是由于可能存在异步的情况出现)
                if (costAmt != 0m)
                {
                    salesH.CostAmt = costAmt;
                }
            }

            #region 插入原销售单中


            // A separate header carrying only the original Id, number and cancelStatus "1" is
            // queued. The original is flagged as cancelled only when the whole list is executed.
            SalesHMaster cancelSalesH = new SalesHMaster();
            cancelSalesH.SalesNo = strOrgSalesNo;
            cancelSalesH.Id = strOrgSalesHId;
            cancelSalesH.cancelStatus = "1";
            sqlCmdList.Add(SalesHBLL.GetInstance().UpdateCancelStatus(cancelSalesH));
            #endregion

            //目前只有V棒确认单需要这么处理
            List<SalesDetailMaster> salesDList2 = salesDList;
            if (tradeType == TradeTypeEnum.VTPOS)
            {
                // For VTPOS the loop takes only lines with no relatedType or with "M" or "A". "G"
                // child lines stay in salesDList and are reached only through the combo branch
                // below by their mPid.
                salesDList2 = salesDList.FindAll(p => string.IsNullOrEmpty(p.relatedType) || (!string.IsNullOrEmpty(p.relatedType) && (p.relatedType.Equals("M") || p.relatedType.Equals("A"))));
            }
            // Line numbers are reassigned from 1 over the lines actually copied, so a VTPOS void
            // has no gaps where child lines were skipped.
            int lineNo = 1;
            #region 销售单明细
            foreach (SalesDetailMaster objDetail in salesDList2)
            {
                #region 取消销售单新增的单据明细
                // The old detail Id is needed after the Id is replaced: VTPOS child lines point to
                // it through mPid, and the non-VTPOS combo branch uses it to look up the original
                // ledger rows.
                string strOrgDetailId = objDetail.id; //老的销售明细ID

                objDetail.id = Utils.GuidToStringID();
                objDetail.SalesId = salesH.Id;
                objDetail.SalesNo = salesH.SalesNo;
                // From here on SalesQty is negative. Later ledger rows negate it again, so stock
                // quantities come out positive.
                objDetail.SalesQty = -objDetail.SalesQty;
                objDetail.SalesAmt = -objDetail.SalesAmt;
                objDetail.FullMarkdownAmt = -objDetail.FullMarkdownAmt;
                objDetail.SingleDiscAmt = -objDetail.SingleDiscAmt;
                objDetail.DiscountAmt = -objDetail.DiscountAmt;

                objDetail.VIPDiscAmt = -objDetail.VIPDiscAmt;
                objDetail.TTLDiscAmt = -objDetail.TTLDiscAmt;
                objDetail.ShopAmt = -objDetail.ShopAmt;
                objDetail.SingleTTLDiscAmt = -objDetail.SingleTTLDiscAmt;
                objDetail.FullOrderTTLDiscAmt = -objDetail.FullOrderTTLDiscAmt;
                objDetail.RoundAmt = -objDetail.RoundAmt;
                objDetail.CreatedBy = salesH.CreatedBy;
                objDetail.CreatedTime = salesH.CreatedTime;
                objDetail.SalesType = salesH.SalesType;
                objDetail.HandoverId = HandoverId;
                objDetail.SalesDate = salesH.SalesDate;

                if (!string.IsNullOrEmpty(objDetail.shoppeId))
                {
                    objDetail.shoppeId = objDetail.shoppeId;
                    objDetail.shoppeNo = objDetail.shoppeNo;
                    objDetail.shoppeName = objDetail.shoppeName;
                    objDetail.lyRate = objDetail.lyRate;
                }
                objDetail.LineNo = lineNo;
                // The cost is recomputed from the already negated quantity and rounded to 4
                // places. For example, 2.5 × -3 gives -7.5. The final header CostAmt is the sum of
                // these values.
                objDetail.CostAmt = Decimal.Round(objDetail.CostPrice * objDetail.SalesQty, 4);
                objDetail.profitAmt = -objDetail.profitAmt;
                sqlCmdList.Add(SalesDetailBLL.GetInstance().Add(objDetail));
                lineNo++;
                #endregion

                #region 插入库存变更（原有的重新更改为正数,这里更换ID）

                // A stock line takes this plain-item path when it is not inventory-type, or when
                // it is inventory-type with SourceGoodsId "0". That path ends in continue, so such
                // lines never reach the combo or formula sections. Any other line, including
                // non-stock lines, falls through to the ItemType check.
                if (objDetail.IsStock == 1)
                {
                    StockLedgerMaster stockledger;

                    #region 插入库存收银商品的变更
                    if (objDetail.IsInventory != "1" || (objDetail.SourceGoodsId == "0" && objDetail.IsInventory == "1"))
                    {
                        stockledger = new StockLedgerMaster();
                        stockledger.Id = Utils.GuidToStringID();
                        stockledger.ItemCode = objDetail.ItemCode;
                        stockledger.externCode = objDetail.externCode;
                        stockledger.ItemId = objDetail.ItemId;
                        stockledger.StoreId = objDetail.StoreId;
                        stockledger.TransDate = salesH.SalesDate;
                        stockledger.CreatedBy = objDetail.CreatedBy;
                        stockledger.CreatedTime = objDetail.CreatedTime;
                        stockledger.GitQty = 0;
                        stockledger.TransId = salesH.Id;
                        stockledger.TransNo = salesH.SalesNo;
                        stockledger.TransType = salesH.SalesType;
                        stockledger.TransTime = salesH.SalesTime;
                        stockledger.TransItemId = objDetail.id;
                        // SalesQty was negated above, so this puts the original quantity back into
                        // stock. For example, a sale of 2 has SalesQty -2 here and gives Qty 2.
                        stockledger.Qty = -objDetail.SalesQty;
                        stockledger.ItemCostPrice = objDetail.CostPrice;
                        stockledger.ItemSalesPrice = objDetail.SalesPrice;
                        stockledger.BrandName = objDetail.BrandName;
                        stockledger.ItemName = objDetail.ItemName;
                        stockledger.CateName = objDetail.CategoryName;
                        stockledger.StoreName = objDetail.StoreName;
                        stockledger.UnitName = objDetail.UnitName;
                        stockledger.SelfNum = objDetail.SelfNum;
                        stockledger.SalesAmt = objDetail.SalesAmt;
                        // The batch number for a return is read from the line's returnReason
                        // field, and a comma separates several batches.
                        stockledger.batchStockNo = objDetail.returnReason;
                        string batchStockNo = stockledger.batchStockNo;
                        string[] arrStockno = null;
                        if (!string.IsNullOrEmpty(batchStockNo))
                        {
                            // The original ledger rows are fetched by salesHNo, the original
                            // number saved before the header was renumbered. The new "V" number
                            // would match nothing.
                            List<StockLedgerMaster> stockLedgerMasters = StockLedgerBLL.GetInstance().GetModelListBySalesNo(salesHNo);
                            //如果有逗号的话就分批退货
                            if (batchStockNo.Contains(','))
                            {
                                // For each batch number in the list, the same ledger object gets
                                // that batch's Id, cost and batch number, plus the absolute
                                // quantity of the original batch row, and a new Id. It is then
                                // queued, so one line yields one ledger row per batch. When the
                                // original ticket has no ledger rows, nothing is queued for this
                                // line.
                                arrStockno = batchStockNo.Split(',');
                                if (arrStockno != null && arrStockno.Length > 1)
                                {
                                    //批次退货记录批次编号，便于之后更新批次信息
                                    for (int i = 0; i < arrStockno.Length; i++)
                                    {
                                        string stockNo = arrStockno[i];
                                        if (stockLedgerMasters != null && stockLedgerMasters.Count > 0)
                                        {
                                            // This takes the first original ledger row with this
                                            // batch number, or null when none matches.
                                            StockLedgerMaster stockm = stockLedgerMasters.Where(p => p.batchStockNo == stockNo) == null || stockLedgerMasters.Where(p => p.batchStockNo == stockNo).ToList().Count == 0 ? null : stockLedgerMasters.Where(p => p.batchStockNo == stockNo).ToList()[0];
                                            if (stockm != null)
                                            {
                                                stockledger.batchStockId = stockm.batchStockId;
                                                stockledger.ItemCostPrice = stockm.ItemCostPrice;
                                                stockledger.batchStockNo = stockm.batchStockNo;
                                                stockledger.Qty = Math.Abs(stockm.Qty);
                                                Log.SaveLogByBusiness("退货单:"+SalesCommonMaster.objSalesH.SalesNo +",执行退货批次,批次号为:"+ stockNo+"批次Id为:"+stockledger.batchStockId);
                                            }
                                            else
                                            {
                                                Log.SaveLogByBusiness("退货单:"+SalesCommonMaster.objSalesH.SalesNo +",在原单中没有找到该批次号:"+ stockNo);
                                                // The result model is returned here with an error
                                                // message. Nothing has been executed yet, so the
                                                // original ticket stays unchanged. This path is
                                                // reached only when a comma-separated batch number
                                                // cannot be found among the original ticket's
                                                // ledger rows.
                                                model.ErrorMessage = string.Format("在原单中没有找到该批次号[{0}].", stockNo);
                                                return model;
                                            }
                                            stockledger.Id = Utils.GuidToStringID();
                                            // The amount is the absolute quantity times the batch
                                            // cost. For example, 4 × 1.25 gives 5.
                                            stockledger.ttlAmt = ConvertData.GetDecimalValue(Math.Abs(stockledger.Qty) * stockledger.ItemCostPrice);
                                            sqlCmdList.Add(StockLedgerBLL.GetInstance().Add(stockledger, InsertStock));
                                        }
                                    }
                                }
                                else
                                {
                                    StockLedgerMaster stockm = stockLedgerMasters.Where(p => p.batchStockNo == batchStockNo) == null || stockLedgerMasters.Where(p => p.batchStockNo == batchStockNo).ToList().Count == 0 ? null : stockLedgerMasters.Where(p => p.batchStockNo == batchStockNo).ToList()[0];
                                    if (stockm != null)
                                    {
                                        stockledger.batchStockId = stockm.batchStockId;
                                        stockledger.ItemCostPrice = stockm.ItemCostPrice;
                                        Log.SaveLogByBusiness("退货单:"+SalesCommonMaster.objSalesH.SalesNo +",执行退货批次,批次号为:"+ batchStockNo+"批次Id为:"+stockledger.batchStockId);
                                    }
                                    else
                                    {
                                        Log.SaveLogByBusiness("退货单:"+SalesCommonMaster.objSalesH.SalesNo +",在原单中没有找到该批次号:"+ batchStockNo);
                                    }
                                    stockledger.ttlAmt = ConvertData.GetDecimalValue((stockledger.Qty) * stockledger.ItemCostPrice);
                                    sqlCmdList.Add(StockLedgerBLL.GetInstance().Add(stockledger, InsertStock));
                                }
                            }
                            else
                            {
                                // With a single batch number, the line keeps its own quantity and
                                // takes only the batch Id and cost from the matching original row.
                                // With no match it only logs and still queues the row at the
                                // detail's cost price.
                                StockLedgerMaster stockm = stockLedgerMasters.Where(p => p.batchStockNo == batchStockNo) == null || stockLedgerMasters.Where(p => p.batchStockNo == batchStockNo).ToList().Count == 0 ? null : stockLedgerMasters.Where(p => p.batchStockNo == batchStockNo).ToList()[0];
                                if (stockm != null)
                                {
                                    stockledger.batchStockId = stockm.batchStockId;
                                    stockledger.ItemCostPrice = stockm.ItemCostPrice;
                                    Log.SaveLogByBusiness("退货单:"+SalesCommonMaster.objSalesH.SalesNo +",执行退货批次,批次号为:"+ batchStockNo+"批次Id为:"+stockledger.batchStockId);
                                }
                                else
                                {
                                    Log.SaveLogByBusiness("退货单:"+SalesCommonMaster.objSalesH.SalesNo +",在原单中没有找到该批次号:"+ batchStockNo);
                                }
                                stockledger.ttlAmt = ConvertData.GetDecimalValue((stockledger.Qty) * stockledger.ItemCostPrice);
                                sqlCmdList.Add(StockLedgerBLL.GetInstance().Add(stockledger, InsertStock));
                            }
                            // A line with a batch number has already been queued inside the batch
                            // branches, so it skips the unbatched insert below.
                            continue;
                        }

                        // With no batch number, the amount is quantity times the detail cost
                        // price. For example, 2 × 3.5 gives 7.
                        stockledger.ttlAmt = ConvertData.GetDecimalValue((stockledger.Qty) * stockledger.ItemCostPrice);
                        sqlCmdList.Add(StockLedgerBLL.GetInstance().Add(stockledger, InsertStock));
                        continue;
                    }
                    #endregion
                }

                #region 插入库存组合商品的变更
                // Combo lines are handled here whether or not they passed the stock check above.
                // An inventory-type line with SourceGoodsId "1" instead goes to the formula
                // branch.
                if (objDetail.ItemType.ToUpper() == "G")
                {
                        if (tradeType == TradeTypeEnum.VTPOS)//取消V棒确认单订单中体现出来
                        {
                            // The child lines of this VTPOS combo are those of type "G" that share
                            // its parentSpuId and whose mPid equals the old detail Id. They and
                            // the shared command list are passed to SaveVoidComboSales. A combo
                            // with no matching children queues nothing here.
                            List<SalesDetailMaster> salesDList1 = salesDList.FindAll(p => !string.IsNullOrEmpty(p.relatedType) && p.relatedType.Equals("G") && !string.IsNullOrEmpty(p.parentSpuId) && p.parentSpuId.Equals(objDetail.parentSpuId) && !string.IsNullOrEmpty(p.mPid) && p.mPid.Equals(strOrgDetailId));
                            if (salesDList1 != null && salesDList1.Count > 0)
                            {
                                SaveVoidComboSales(sqlCmdList, salesH, objDetail, salesDList1, tradeType, InsertStock, false);
                            }
                        }
                        else
                        {
                            // Outside VTPOS, the component movements are rebuilt from the ledger
                            // rows the original ticket wrote for this detail. Each row is mirrored
                            // with its quantity negated and tied to the new ticket and detail Ids.
                            List<StockLedgerMaster> stockLedgerList = StockLedgerBLL.GetInstance().GetModelListBySalesItemId(strOrgSalesHId, strOrgDetailId);
                            int index = 0;
                            for (int i = 0; stockLedgerList != null && i < stockLedgerList.Count; i++)
                            {
                                StockLedgerMaster stockOldDetail = stockLedgerList[i];
                                StockLedgerMaster stockledger = new StockLedgerMaster();
                                stockledger.Id = Utils.GuidToStringID();
                                stockledger.ItemCode = stockOldDetail.ItemCode;
                                stockledger.externCode = objDetail.externCode;
                                stockledger.ItemId = stockOldDetail.ItemId;
                                stockledger.StoreId = stockOldDetail.StoreId;
                                stockledger.TransDate = salesH.SalesDate;
                                stockledger.CreatedBy = objDetail.CreatedBy;
                                stockledger.CreatedTime = objDetail.CreatedTime;
                                stockledger.GitQty = 0;
                                stockledger.TransId = salesH.Id;
                                stockledger.TransNo = salesH.SalesNo;
                                stockledger.TransType = salesH.SalesType;
                                stockledger.TransTime = salesH.SalesTime;
                                stockledger.TransItemId = objDetail.id;
                                stockledger.Qty = -stockOldDetail.Qty;
                                stockledger.ItemCostPrice = stockOldDetail.ItemCostPrice;
                                stockledger.ItemSalesPrice = stockOldDetail.ItemSalesPrice;
                                stockledger.ItemName = stockOldDetail.ItemName;
                                stockledger.StoreName = objDetail.StoreName;
                                stockledger.UnitName = stockOldDetail.UnitName;
                                stockledger.CateName = stockOldDetail.CateName;
                                stockledger.BrandName = stockOldDetail.BrandName;
                                stockledger.Remark = string.Format("取消单据组合商品{0}*{1},转换库存{2}.", objDetail.ItemCode, -objDetail.SalesQty, -stockOldDetail.Qty);
                                stockledger.SelfNum = objDetail.SelfNum;

                                stockledger.pItemId = objDetail.ItemId;
                                stockledger.pItemCode = objDetail.ItemCode;
                                stockledger.pItemName = objDetail.ItemName;

                                // The parent quantity goes only on the first component row, so
                                // summing pQty over the rows counts the combo once.
                                if (index == 0)
                                {
                                    stockledger.pQty = -objDetail.SalesQty;
                                }
                                stockledger.batchStockNo = objDetail.returnReason;
                                string batchStockNo = stockledger.batchStockNo;
                                string[] arrStockno = null;
                                if (!string.IsNullOrEmpty(batchStockNo))
                                {
                                    List<StockLedgerMaster> stockLedgerMasters = StockLedgerBLL.GetInstance().GetModelListBySalesNo(salesHNo);
                                    if (batchStockNo.Contains(','))
                                    {
                                        // As in the plain-item branch, each batch number
                                        // overwrites the same object's batch fields, quantity,
                                        // cost and Id before it is queued. A batch number that is
                                        // not found returns with an error before anything is
                                        // executed.
                                        arrStockno = batchStockNo.Split(',');
                                        if (arrStockno != null && arrStockno.Length > 1)
                                        {
                                            for (int j = 0; j < arrStockno.Length; j++)
                                            {
                                                string stockNo = arrStockno[j];
                                                if (stockLedgerMasters != null && stockLedgerMasters.Count > 0)
                                                {
                                                    // On a miss, this branch returns with an error
                                                    // message, like the plain-item branch above.
                                                    StockLedgerMaster stockm = stockLedgerMasters.Where(p => p.batchStockNo == stockNo) == null || stockLedgerMasters.Where(p => p.batchStockNo == stockNo).ToList().Count == 0 ? null : stockLedgerMasters.Where(p => p.batchStockNo == stockNo).ToList()[0];
                                                    if (stockm != null)
                                                    {
                                                        stockledger.batchStockId = stockm.batchStockId;
                                                        stockledger.ItemCostPrice = stockm.ItemCostPrice;
                                                        stockledger.batchStockNo = stockm.batchStockNo;
                                                        stockledger.Qty = Math.Abs(stockm.Qty);
                                                        Log.SaveLogByBusiness("取消单据:"+SalesCommonMaster.objSalesH.SalesNo +",执行退货批次,批次号为:"+ stockNo+"批次Id为:"+stockledger.batchStockId);
                                                    }
                                                    else
                                                    {
                                                        Log.SaveLogByBusiness("取消单据:"+SalesCommonMaster.objSalesH.SalesNo +",在原单中没有找到该批次号:"+ stockNo);
                                                        model.ErrorMessage = string.Format("在原单中没有找到该批次号[{0}].", stockNo);
                                                        return model;
                                                    }
                                                    stockledger.Id = Utils.GuidToStringID();
                                                    stockledger.ttlAmt = ConvertData.GetDecimalValue((Math.Abs(stockledger.Qty)) * stockledger.ItemCostPrice);
                                                    sqlCmdList.Add(StockLedgerBLL.GetInstance().Add(stockledger, InsertStock));
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // With a single batch number, the mirrored quantity is
                                            // kept and only the batch Id and cost are taken from
                                            // the match. A miss is only logged.
                                            StockLedgerMaster stockm = stockLedgerMasters.Where(p => p.batchStockNo == batchStockNo) == null || stockLedgerMasters.Where(p => p.batchStockNo == batchStockNo).ToList().Count == 0 ? null : stockLedgerMasters.Where(p => p.batchStockNo == batchStockNo).ToList()[0];
                                            if (stockm != null)
                                            {
                                                stockledger.batchStockId = stockm.batchStockId;
                                                stockledger.ItemCostPrice = stockm.ItemCostPrice;
                                                Log.SaveLogByBusiness("取消单据:"+SalesCommonMaster.objSalesH.SalesNo +",执行取消单据批次,批次号为:"+ batchStockNo+"批次Id为:"+stockledger.batchStockId);
                                            }
                                            else
                                            {
                                                Log.SaveLogByBusiness("取消单据:"+SalesCommonMaster.objSalesH.SalesNo +",在原单中没有找到该批次号:"+ batchStockNo);

                                            }
                                            stockledger.ttlAmt = ConvertData.GetDecimalValue((stockledger.Qty) * stockledger.ItemCostPrice);
                                            sqlCmdList.Add(StockLedgerBLL.GetInstance().Add(stockledger, InsertStock));
                                        }

                                    }
                                    else
                                    {
                                        StockLedgerMaster stockm = stockLedgerMasters.Where(p => p.batchStockNo == batchStockNo) == null || stockLedgerMasters.Where(p => p.batchStockNo == batchStockNo).ToList().Count == 0 ? null : stockLedgerMasters.Where(p => p.batchStockNo == batchStockNo).ToList()[0];
                                        if (stockm != null)
                                        {
                                            stockledger.batchStockId = stockm.batchStockId;
                                            stockledger.ItemCostPrice = stockm.ItemCostPrice;
                                            Log.SaveLogByBusiness("取消单据:"+SalesCommonMaster.objSalesH.SalesNo +",执行取消单据批次,批次号为:"+ batchStockNo+"批次Id为:"+stockledger.batchStockId);
                                        }
                                        else
                                        {
                                            Log.SaveLogByBusiness("取消单据:"+SalesCommonMaster.objSalesH.SalesNo +",在原单中没有找到该批次号:"+ batchStockNo);
                                        }
                                        stockledger.ttlAmt = ConvertData.GetDecimalValue((stockledger.Qty) * stockledger.ItemCostPrice);
                                        sqlCmdList.Add(StockLedgerBLL.GetInstance().Add(stockledger, InsertStock));
                                    }
                                }
                                else
                                {
                                    //集团刷新组合商品时增加
                                    stockledger.SalesAmt = -stockOldDetail.SalesAmt;
                                    stockledger.ttlAmt = -stockOldDetail.ttlAmt;
                                    sqlCmdList.Add(StockLedgerBLL.GetInstance().Add(stockledger, InsertStock));
                                }
                                index++;
                            }
                        }
                }
                #endregion

                #region 插入库存原料商品的变更
                //原料变更
                else if (objDetail.SourceGoodsId == "1" && objDetail.IsInventory == "1" && string.Compare(salesH.SalesType, "V", true) == 0)
                {
                    // The formula components of the sold item are listed, and the retail sum of
                    // price × quantity over all components is used to split the line's sales and
                    // cost amounts among them.
                    List<ItemformulaMaster> itemfList = ItemformulaBLL.getInstance().GetListByPItemId(objDetail.ItemId);

                    decimal itemfRetailSum = 0;
                    if (itemfList != null)
                    {
                        itemfRetailSum = itemfList.Sum(p => (p.RetailPrice * p.itemQty));
                        //是否根据组合商品重算原材料成本
                        if (SalesCommonMaster.GroupSalesCost)
                        {
                            objDetail.CostPrice = Decimal.Round(itemfList.Sum(p => p.PurchasePrice * p.itemQty), 2);
                            objDetail.CostAmt = Decimal.Round(objDetail.CostPrice * objDetail.SalesQty, 4);
                        }
                    }
                    int index = 0;
                    if (itemfList != null)
                    {
                        // Only components with a nonzero IsStock get a ledger row. Components that
                        // are not stock are skipped, but they still count in the retail sum used
                        // for the shares.
                        for (int i = 0; itemfList != null && i < itemfList.Count; i++)
                        {
                            ItemformulaMaster itemf = itemfList[i];
                            //是否库存类型
                            if (itemf.IsStock != 0)
                            {
                                StockLedgerMaster stockledger = new StockLedgerMaster();
                                stockledger.Id = Utils.GuidToStringID();
                                stockledger.ItemCode = itemf.itemCode;
                                stockledger.externCode = objDetail.externCode;
                                stockledger.ItemId = itemf.itemId;
                                stockledger.StoreId = objDetail.StoreId;
                                stockledger.TransDate = salesH.SalesDate;
                                stockledger.CreatedBy = objDetail.CreatedBy;
                                stockledger.CreatedTime = objDetail.CreatedTime;
                                stockledger.GitQty = 0;
                                stockledger.TransId = salesH.Id;
                                stockledger.TransNo = salesH.SalesNo;
                                stockledger.TransType = salesH.SalesType;
                                stockledger.TransTime = salesH.SalesTime;
                                stockledger.TransItemId = objDetail.id;
                                stockledger.ItemCostPrice = itemf.PurchasePrice;
                                stockledger.ItemName = itemf.itemName;
                                stockledger.StoreName = objDetail.StoreName;
                                stockledger.UnitName = itemf.UnitName;
                                stockledger.CateName = itemf.CateName;
                                stockledger.BrandName = itemf.BrandName;
                                stockledger.VendorName = itemf.VendorName;
                                stockledger.Remark = string.Format("配方/原料商品{0}*{1},转换库存-{1}*{2}", objDetail.ItemCode, objDetail.SalesQty.ToString("N3"), itemf.itemQty);
                                stockledger.SelfNum = itemf.SelfNum;
                                stockledger.SalesAmt = objDetail.SalesAmt;
                                stockledger.pItemId = objDetail.ItemId;
                                stockledger.pItemCode = objDetail.ItemCode;
                                stockledger.pItemName = objDetail.ItemName;
                                if (index == 0)
                                {
                                    stockledger.pQty = -objDetail.SalesQty;
                                }
                                index++;
                                // The line quantity is negative, so the component quantity comes
                                // out positive. For example, SalesQty -2 with itemQty 0.25 gives
                                // 0.5.
                                stockledger.Qty = -Decimal.Round(objDetail.SalesQty * itemf.itemQty, 3);
                                if (itemfRetailSum != 0)
                                {
                                    decimal itemRetail = itemf.itemQty * itemf.RetailPrice;
                                    // Each component's share is its retail value over the retail
                                    // sum. With components worth 3 and 1 (sum 4) and a line
                                    // SalesAmt of -8, the first gets 8 × 3/4 = 6. Its unit price
                                    // is |6 / (1 × -2)| = 3 and its SalesAmt is -6. Cost is split
                                    // the same way: a line CostAmt of -4 gives ttlAmt 3 and cost
                                    // price 1.5.
                                    decimal itemSalesAmt = Decimal.Round(Math.Abs(objDetail.SalesAmt) * (itemRetail / itemfRetailSum), 4);
                                    if (itemf.itemQty != 0)
                                    {
                                        stockledger.ItemSalesPrice = Math.Abs(Decimal.Round(itemSalesAmt / (itemf.itemQty * objDetail.SalesQty), 2));
                                    }
                                    stockledger.SalesAmt = -itemSalesAmt;
                                    decimal itemCostAmt = Decimal.Round(Math.Abs(objDetail.CostAmt) * (itemRetail / itemfRetailSum), 4);
                                    if (itemf.itemQty != 0)
                                    {
                                        stockledger.ItemCostPrice = Math.Abs(Decimal.Round(itemCostAmt / (itemf.itemQty * objDetail.SalesQty), 2));
                                    }
                                    stockledger.ttlAmt = itemCostAmt;
                                }
                                else
                                {
                                    // When the retail sum is zero, no split is possible, so the
                                    // amount falls back to quantity times the purchase price.
                                    stockledger.ttlAmt = ConvertData.GetDecimalValue((stockledger.Qty) * stockledger.ItemCostPrice);
                                }

                                //批次退货成本
                                stockledger.batchStockNo = objDetail.returnReason;
                                // When a batch matches, its cost replaces the allocated cost and
                                // ttlAmt becomes quantity times that cost, which overrides the
                                // share computed above. When the original ticket has no ledger
                                // rows, the allocated values stay.
                                if (!string.IsNullOrEmpty(objDetail.returnReason))
                                {
                                    List<StockLedgerMaster> stockLedgerMasters = StockLedgerBLL.GetInstance().GetModelListBySalesNo(salesHNo);
                                    if (stockLedgerMasters != null && stockLedgerMasters.Count > 0)
                                    {

                                        StockLedgerMaster stockm = stockLedgerMasters.Where(p => p.batchStockNo == objDetail.returnReason) != null && stockLedgerMasters.Where(p => p.batchStockNo == objDetail.returnReason).ToList().Count != 0 ? stockLedgerMasters.Where(p => p.batchStockNo == objDetail.returnReason).ToList()[0] : null;
                                        if (stockm != null)
                                        {
                                            stockledger.batchStockId = stockm.batchStockId;
                                            stockledger.batchStockNo = stockm.batchStockNo;
                                            stockledger.ItemCostPrice = stockm.ItemCostPrice;
                                            Log.SaveLogByBusiness("取消单:"+SalesCommonMaster.objSalesH.SalesNo +",执行退货批次,批次号为:"+ objDetail.returnReason+"批次Id为:"+stockledger.batchStockId);
                                        }
                                        else
                                        {
                                            Log.SaveLogByBusiness("取消单:"+SalesCommonMaster.objSalesH.SalesNo +",在原单中没有找到该批次号:"+ objDetail.returnReason);
                                        }
                                        stockledger.ttlAmt = ConvertData.GetDecimalValue((stockledger.Qty) * stockledger.ItemCostPrice);
                                    }
                                }

                                sqlCmdList.Add(StockLedgerBLL.GetInstance().Add(stockledger, InsertStock));
                            }
                        }
                    }
                }
                #endregion
                #endregion
            }
            #endregion

            #region 插入销售收款方式
            // The pay loop stops at the first pay code equal to ZFB or WX, ignoring case. Rows
            // before that one have already been rewritten and queued, but the check after the loop
            // returns before anything executes.
            bool hasKLPayType = false;       //作废单据时是否有支付单验证
            List<SalesPayMaster> newSalesPayList = new List<SalesPayMaster>();
            if (salesPayList != null)
            {
                foreach (SalesPayMaster objSalesPay in salesPayList)
                {
                    if (string.Compare(objSalesPay.PayCode, "ZFB", true) == 0 || string.Compare(objSalesPay.PayCode, "WX", true) == 0)
                    {
                        hasKLPayType = true;
                        break;
                    }

                    objSalesPay.Id = Utils.GuidToStringID();
                    objSalesPay.CreatedBy = staffId;
                    objSalesPay.CreatedTime = Utils.CurrentDateTimeToString;
                    objSalesPay.POSId = posId;
                    objSalesPay.PayDate = salesH.SalesDate;
                    // Pay rows get new Ids and negated amounts. The cashier fields come from
                    // staffMaster, not from the staffId, staffCode and staffName parameters used
                    // on the header.
                    objSalesPay.PayAmt = -objSalesPay.PayAmt;
                    objSalesPay.SalesId = salesH.Id;
                    objSalesPay.SalesNo = salesH.SalesNo;
                    objSalesPay.SalesType = salesH.SalesType;
                    objSalesPay.HandoverId = HandoverId;
                    objSalesPay.CashierId = staffMaster.Id;
                    objSalesPay.CashierCode = staffMaster.StaffCode;
                    objSalesPay.CashierName = staffMaster.StaffName;
                    objSalesPay.SalesTypeName = "取消单据";
                    // On "RB" rows a remark containing 找零 is cleared, and any other remark is
                    // kept.
                    if (objSalesPay.PayCode.Equals("RB"))
                    {
                        if (objSalesPay.Remark != null && objSalesPay.Remark.Contains("找零"))
                        {
                            objSalesPay.Remark = "";
                        }
                    }
                    // The rewritten pay rows are kept so the handover detail below can be built
                    // from the void's payments instead of the original's.
                    newSalesPayList.Add(objSalesPay);
                    sqlCmdList.Add(SalesPayBLL.GetInstance().Add(objSalesPay));
                }
            }
            #endregion

            // Because of this check, a ticket paid even partly through ZFB or WX cannot be voided,
            // and nothing queued so far is executed.
            if (hasKLPayType)    //如果有支付宝微信，不允许取消
            {
                model.ErrorMessage = "支付宝和微信支付不允许取消单据.";
                return model;
            }

            #region 写会员积分
            // Point reversal happens only when the original ticket Id has point ledger rows.
            // GetPointLedgerMaster builds one ledger row for the void's Id and number, and its
            // before-value is the custTTLPoint passed in.
            if (PointLedgerBLL.GetInstance().IsExistTransId(strId))
            {
                DataSet ds = PointLedgerBLL.GetInstance().GetPointList(strId);
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    PointLedgerMaster pointMasterLedger = new PointLedgerMaster();

                    pointMasterLedger = GetPointLedgerMaster(ds, salesH.Id, salesH.SalesNo, transDate);
                    if (pointMasterLedger != null)
                    {
                        pointMasterLedger.beforePointValue = salesH.BeforeTTLPoint;
                        sqlCmdList.Add(this.dalPointLedger.Add(pointMasterLedger));

                        // The customer's point balance is updated directly only when
                        // YunVersionData is off. Otherwise only the ledger row is queued.
                        if (!CommonParam.GetInstance().YunVersionData)
                        {
                            sqlCmdList.Add(dalH.UpdateCustPoint(salesH.StoreId,salesH.CustId, pointMasterLedger.pointValue));
                        }
                    }
                }
            }
            #endregion

            #region 写导购提成
            // The bonus rows to reverse come from GetVoidDeductResult for the original Id. CYPOS
            // writes per-detail bonus rows through dalH, and every other trade type writes
            // SalesManBonus rows.
            var resultModel = SalesManBonusBLL.GetInstance().GetVoidDeductResult(strId);
            if (resultModel != null && resultModel.Data.Tables[0].Rows.Count > 0)
            {
                if (CommonParam.GetInstance().TradeType != TradeTypeEnum.CYPOS)
                {
                    List<SalesManBonusMaster> lstSalesManBonus = new List<SalesManBonusMaster>();
                    lstSalesManBonus = GetSalesManBonus(resultModel.Data, salesH.Id, salesH.SalesNo, transDate);

                    for (int i = 0; i < lstSalesManBonus.Count; i++)
                    {
                        // Bonus rows without a transaction time take the void's sales time.
                        if (string.IsNullOrEmpty(lstSalesManBonus[i].transTime))
                            lstSalesManBonus[i].transTime = salesH.SalesTime;

                        sqlCmdList.Add(SalesManBonusBLL.GetInstance().Add(lstSalesManBonus[i]));
                    }
                }
                else
                {
                    List<SalesDetailBonusMaster> lstDetailManBonus = GetSalesDetailBonus(resultModel.Data, salesH.Id, salesH.SalesNo, salesH.SalesTime);

                    for (int i = 0; i < lstDetailManBonus.Count; i++)
                    {
                        sqlCmdList.Add(dalH.AddSalesDetailBonus(lstDetailManBonus[i]));
                    }
                }
            }
            #endregion


            //负收银总额(覆盖原SP保存的值)
            if (salesDList2 != null && salesDList2.Count > 0)
            {
                // Here the header cost becomes the sum of the rewritten detail costs, rounded to 4
                // places. This replaces the earlier header estimates whenever at least one line
                // was copied.
                salesH.CostAmt = Decimal.Round(salesDList2.Sum(p => p.CostAmt), 4);
            }
            // The void header is queued after its details, stock, pay, point and bonus commands,
            // and before the VTPOS extension row.
            sqlCmdList.Add(SalesHBLL.GetInstance().Add(salesH));

            SalesHExtMaster extModel = null;
            if (tradeType == TradeTypeEnum.VTPOS)
            {
                // For VTPOS, the original's extension row is copied to the void with table and
                // area data kept, fees negated and printNum set to 1. No extension row is added
                // when the original has none.
                SalesHExtMaster extOldModel = GetInstance().GetSalesHextById(strOrgSalesHId);
                if (extOldModel != null)
                {
                    extModel = new SalesHExtMaster
                    {
                        id = salesH.Id,
                        storeId = salesH.StoreId,
                        storeSysCode = salesH.storeSysCode,
                        printNum = 1,
                        printTime = Utils.CurrentDateTimeToString,
                        ttlTeaAmt = -extOldModel.ttlTeaAmt,
                        teaAmt = -extOldModel.teaAmt,
                        personNum = extOldModel.personNum,
                        tableId = extOldModel.tableId,
                        tableCode = extOldModel.tableCode,
                        tableName = extOldModel.tableName,
                        areaId = extOldModel.areaId,
                        areaCode = extOldModel.areaCode,
                        areaName = extOldModel.areaName,
                        boxFee = -extOldModel.boxFee,
                        serviceFee = -extOldModel.serviceFee,
                        selfAddrId = "",
                    };
                }
                if (extModel != null)
                {
                    sqlCmdList.Add(dalH.AddHext(extModel));
                }
            }

            // The whole command list runs in one ExecuteSqlTran call. YunVersionData chooses
            // between the SQLHelper and SalesHelper executors, and the returned flag becomes
            // IsSuccess.
            if (!CommonParam.GetInstance().YunVersionData)
            {
                model.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(sqlCmdList);
            }
            else
            {
                string connstr;
                Utils.GetDefaultSalesConnect(out connstr);
                model.IsSuccess = SalesHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(sqlCmdList);
            }

            // Handover detail is written only after the main save succeeded and only when
            // NeedHandover is set. It runs as a second ExecuteSqlTran whose result is only logged
            // and does not change IsSuccess.
            if (model.IsSuccess && CommonParam.GetInstance().NeedHandover)
            {
                List<DBSQLCommand> sqlCmds = null;
                //写交班明细
                SalesCommonMaster.lstSalesPay = newSalesPayList;
                sqlCmds = new List<DBSQLCommand>();
                this.SaveHandoverDetail(SalesCommonMaster, null, null, sqlCmds, null, 0);

                if (sqlCmds != null && sqlCmds.Count > 0)
                {
                    bool isSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(sqlCmds);
                    Log.SaveLogByBusiness(string.Format("销售本地取消单{0}写入交班明细{1}", SalesCommonMaster.objSalesH.SalesNo, isSuccess));
                }
            }

            // Data and Data2 are filled even when the save failed, so callers should read
            // IsSuccess first.
            model.Data = salesH.Id;
            model.Data2 = salesH.SaleStatus;

            return model;
        }
    }
}
