/*
 * Builds commission records and stock-ledger rows for the lines of a sale, and queues each one as
 * a DBSQLCommand in the caller's lstCommand rather than writing it directly. SaveNBonus reads the
 * sale header and one detail line, works out the salesperson's bonus from the line's deduct type,
 * the gross profit and objCommon.bonusRatio, and queues at most one bonus record.
 * CreateStockLedger builds and returns one stock-out row for a component of a combo item.
 * StockBatchManage takes a base ledger row of that type and queues it either whole or split across
 * the detail's stock batches. Both SaveNBonus and StockBatchManage change objDetail (salesperson
 * fields, returnReason, CostAmt, CostPrice), and later steps on the same line see those changes.
 */
using DrasaRia.Common;
using static DrasaRia.Common.CommonClone;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
namespace DrasaRia.ItemManage.BLL
{
    /// <summary>
    /// 销售通用业务处理
    /// </summary>
    public partial class SalesCommonBLL
    {
        /// <summary>
        /// 保存销售员提成
        /// </summary>
        /// <param name="salesType">销售类型</param>
        /// <param name="objDetail">销售详情</param>
        private static void SaveNBonus(SalesCommonMaster objCommon, string strPayName, List<DBSQLCommand> lstCommand,
            ServiceType salesType, SalesDetailMaster objDetail)
        {
            //销售单级业绩提成员工赋值到详情
            if (!string.IsNullOrEmpty(objCommon.objSalesH.SalesmanId1) &&
                string.IsNullOrEmpty(objDetail.SalespersonId))
            {
                // The header's salesman fills the line only when the line has no salesperson of
                // its own, so a salesperson already on the line wins. The rate is copied as well,
                // which means types "0" and "1" below then use the header's SalesDeductRate. The
                // change is made on objDetail itself.
                objDetail.SalespersonId = objCommon.objSalesH.SalesmanId1;
                objDetail.SalespersonCode = objCommon.objSalesH.SalesmanCode1;
                objDetail.SalespersonName = objCommon.objSalesH.SalesmanName1;
                objDetail.SalesDeductRate = objCommon.objSalesH.SalesDeductRate;
            }
            // A line that still has no salesperson after the header fallback gets no bonus and
            // queues no command.
            if (!string.IsNullOrEmpty(objDetail.SalespersonId))
            {
                // Only deduct types R, M, 0, 1 and 2 are handled, and they are compared
                // case-insensitively. Any other value, including null, skips the line with no
                // record.
                if (string.Compare(objDetail.DeductType, "R", true) == 0
                    || string.Compare(objDetail.DeductType, "M", true) == 0
                    || string.Compare(objDetail.DeductType, "0", true) == 0
                    || string.Compare(objDetail.DeductType, "1", true) == 0
                    || string.Compare(objDetail.DeductType, "2", true) == 0)
                {

                    // gp is the line's gross profit: SalesAmt minus unit cost times quantity. For
                    // example, SalesAmt 100, CostPrice 15 and SalesQty 4 give gp 40. It is the
                    // base for types "1" and "2" and for GainAmt.
                    var gp = objDetail.SalesAmt - objDetail.CostPrice * objDetail.SalesQty;
                    bool IsNgp = objCommon.IsBaseBounsNegGp;
                    // Because && binds tighter than ||, this reads as (line not free AND (gp > 0
                    // OR negative-profit bonus allowed)) OR exchange. Exchanges skip both the
                    // free-item check and the profit check. With IsBaseBounsNegGp set, a non-free
                    // line with zero or negative gp still qualifies.
                    if (objDetail.IsFree == "0" && ((gp > decimal.Zero && !IsNgp) || IsNgp) || salesType == ServiceType.SaveExchange)
                    {
                        // By the same precedence, this returns when an exchange line has no
                        // positive EcMoreAmt, or when bonusRatio is zero for any sales type. In
                        // both cases no record is built.
                        if (salesType == ServiceType.SaveExchange && objDetail.EcMoreAmt <= 0 ||
                         objCommon.bonusRatio == 0)
                        {
                            return;
                        }
                        // At most one bonus record is built per detail line. The fields common to
                        // every deduct type are set first; the formula text, type name,
                        // performance amount and deduct amount are set per type below.
                        SalesManBonusMaster objBonus = new SalesManBonusMaster();
                        objBonus.DeductType = objDetail.DeductType;
                        objBonus.DeductValue = objDetail.DeductValue;
                        objBonus.Id = Utils.GuidToStringID();
                        objBonus.ItemId = objDetail.ItemId;
                        objBonus.ItemName = objDetail.ItemName;
                        // RetailAmt is list price times quantity at 3 decimals, so it ignores
                        // discounts. RealSalesAmt keeps the actual line amount.
                        objBonus.RetailAmt = decimal.Round(objDetail.RetailPrice * objDetail.SalesQty, 3);
                        objBonus.RealSalesAmt = objDetail.SalesAmt;
                        objBonus.StoreId = objDetail.StoreId;
                        objBonus.SalesQty = objDetail.SalesQty;
                        objBonus.TransId = objCommon.objSalesH.Id;
                        objBonus.TransDate = objCommon.objSalesH.SalesDate;
                        objBonus.TransCode = objCommon.objSalesH.SalesNo;
                        objBonus.SalesmanId = objDetail.SalespersonId;
                        objBonus.SalesmanCode = objDetail.SalespersonCode;
                        objBonus.SalesmanName = objDetail.SalespersonName;
                        objBonus.TransType = objCommon.objSalesH.SalesType;
                        objBonus.TransDetailId = objDetail.id;
                        // Trim removes only leading and trailing semicolons from the payment names
                        // passed in. The exchange branch replaces Remark later.
                        objBonus.Remark = strPayName.Trim(';');
                        objBonus.CostPrice = objDetail.CostPrice;
                        objBonus.transTime = objCommon.objSalesH.SalesTime;
                        // The Salesman type computes from the full sale line. Every other sales
                        // type that gets this far goes to the else branch, which uses EcMoreAmt.
                        if (salesType == ServiceType.Salesman)
                        {
                            if (string.Compare(objDetail.DeductType, "R", true) == 0)
                            {
                                // R takes DeductValue as a percentage of SalesAmt. For example,
                                // DeductValue 5, SalesAmt 200 and bonusRatio 0.8 give DeductAmt
                                // 200×5×0.01×0.8 = 8.00 and performanceAmt 160.00.
                                objBonus.DeductFormula = string.Format("{0}%×{1}", objDetail.DeductValue, objDetail.SalesAmt);
                                objBonus.DeductTypeName = "按商品售价比率";
                                objBonus.performanceAmt = objDetail.SalesAmt;
                                // A bonusRatio of exactly 1 keeps the short formula text and the
                                // unscaled performance amount. Any other value switches the text
                                // and type name to the ratio form, which also shows allowBonusAmt
                                // over the header SalesAmt.
                                if (objCommon.bonusRatio != decimal.One)
                                {
                                    objBonus.DeductFormula = string.Format("{0}%×{1}×{2}(可提成支付金额{3}/总金额{4})", objDetail.DeductValue, objDetail.SalesAmt, objCommon.bonusRatio, objCommon.allowBonusAmt, objCommon.objSalesH.SalesAmt);
                                    objBonus.DeductTypeName = "按商品售价比率*可提成支付金额比率";
                                    objBonus.performanceAmt = decimal.Round(objDetail.SalesAmt * objCommon.bonusRatio, 2);
                                }
                                // The whole product is computed first and rounded once to 2
                                // decimals, so the ratio never acts on a rounded intermediate.
                                objBonus.DeductAmt = decimal.Round(objDetail.SalesAmt * objDetail.DeductValue * 0.01M * objCommon.bonusRatio, 2);
                            }
                            else if (string.Compare(objDetail.DeductType, "M", true) == 0)
                            {
                                // M is a fixed amount per unit: DeductValue × SalesQty ×
                                // bonusRatio, so 3 units at 2 with ratio 0.5 give 3.00.
                                // performanceAmt stays the full SalesAmt even when the ratio is
                                // not 1.
                                objBonus.DeductFormula = string.Format("{0}×{1}", objDetail.DeductValue, objDetail.SalesQty);
                                objBonus.DeductTypeName = "按固定金额";
                                objBonus.performanceAmt = objDetail.SalesAmt;
                                if (objCommon.bonusRatio != decimal.One)
                                {
                                    objBonus.DeductFormula = string.Format("{0}×{1}×{2}(可提成支付金额{3}/总金额{4})", objDetail.DeductValue, objDetail.SalesQty, objCommon.bonusRatio, objCommon.allowBonusAmt, objCommon.objSalesH.SalesAmt);
                                    objBonus.DeductTypeName = "按固定金额*可提成支付金额比率";


                                }

                                objBonus.DeductAmt = decimal.Round(objDetail.SalesQty * objDetail.DeductValue * 1.0M * objCommon.bonusRatio, 2);
                            }
                            else if (string.Compare(objDetail.DeductType, "0", true) == 0)
                            {
                                // Type "0" uses the salesperson's SalesDeductRate (possibly taken
                                // from the header above) instead of the item's DeductValue.
                                // Otherwise the arithmetic matches R.
                                objBonus.DeductFormula = string.Format("{0}%×{1}", objDetail.SalesDeductRate, objDetail.SalesAmt);
                                objBonus.DeductTypeName = "按员工提成比例*销售价";
                                objBonus.performanceAmt = objDetail.SalesAmt;
                                if (objCommon.bonusRatio != decimal.One)
                                {
                                    objBonus.DeductFormula = string.Format("{0}%×{1}×{2}(可提成支付金额{3}/总金额{4})", objDetail.SalesDeductRate, objDetail.SalesAmt, objCommon.bonusRatio, objCommon.allowBonusAmt, objCommon.objSalesH.SalesAmt);
                                    objBonus.DeductTypeName = "按员工提成比例*销售价*可提成支付金额比率";
                                    objBonus.performanceAmt = decimal.Round(objDetail.SalesAmt * objCommon.bonusRatio, 2);
                                }


                                objBonus.DeductAmt = decimal.Round(objDetail.SalesAmt * objDetail.SalesDeductRate * 0.01M * objCommon.bonusRatio, 2);
                            }
                            else if (string.Compare(objDetail.DeductType, "1", true) == 0)
                            {
                                // Type "1" first computes the unscaled bonus only to test its
                                // sign. Zero or below, from gp ≤ 0 (reachable when
                                // IsBaseBounsNegGp is set), a zero rate, or rounding, returns with
                                // no record.
                                objBonus.DeductAmt = decimal.Round(gp * objDetail.SalesDeductRate * 0.01M, 2);
                                if (objBonus.DeductAmt <= decimal.Zero)
                                {
                                    return;
                                }
                                // Recomputed with the ratio for storage. For example, gp 40, rate
                                // 10 and ratio 0.5 pass the check at 4.00 and store 2.00.
                                objBonus.DeductAmt = decimal.Round(gp * objDetail.SalesDeductRate * 0.01M * objCommon.bonusRatio, 2);
                                objBonus.DeductFormula = string.Format("{0}%×{1}", objDetail.SalesDeductRate, gp);
                                objBonus.DeductTypeName = "按员工提成比例*利润";
                                // For profit-based types, performanceAmt is gp and is not scaled
                                // by bonusRatio, even in the ratio form.
                                objBonus.performanceAmt = gp;
                                if (objCommon.bonusRatio != decimal.One)
                                {
                                    objBonus.DeductFormula = string.Format("{0}%×{1}×{2}(可提成支付金额{3}/总金额{4})", objDetail.SalesDeductRate, gp, objCommon.bonusRatio, objCommon.allowBonusAmt, objCommon.objSalesH.SalesAmt);
                                    objBonus.DeductTypeName = "按员工提成比例*利润*可提成支付金额";
                                }
                            }
                            else if (string.Compare(objDetail.DeductType, "2", true) == 0)
                            {
                                // Type "2" follows the same two-step sign check and ratio
                                // recompute as "1", but uses the item's DeductValue as the
                                // percentage of gp.
                                objBonus.DeductAmt = decimal.Round(gp * objDetail.DeductValue * 0.01M, 2);
                                if (objBonus.DeductAmt <= decimal.Zero)
                                {
                                    return;
                                }
                                objBonus.DeductAmt = decimal.Round(gp * objDetail.DeductValue * 0.01M * objCommon.bonusRatio, 2);
                                objBonus.DeductFormula = string.Format("{0}%×{1}", objDetail.DeductValue, gp);
                                objBonus.DeductTypeName = "按商品利润比率";
                                objBonus.performanceAmt = gp;
                                if (objCommon.bonusRatio != decimal.One)
                                {
                                    objBonus.DeductFormula = string.Format("{0}%×{1}×{2}(可提成支付金额{3}/总金额{4})", objDetail.DeductValue, gp, objCommon.bonusRatio, objCommon.allowBonusAmt, objCommon.objSalesH.SalesAmt);
                                    objBonus.DeductTypeName = "按商品利润比率*可提成支付金额";
                                }
                            }
                            // GainAmt is the profit left after the bonus. For example, gp 40 minus
                            // DeductAmt 8 gives 32. It can be negative when a loss-making R, M or
                            // 0 line was let through by IsBaseBounsNegGp.
                            objBonus.GainAmt = decimal.Round(gp - objBonus.DeductAmt, 2);
                        }
                        else
                        {
                            //解决换货单收取服务费后提成不改变的问题
                            if (string.Compare(objDetail.DeductType, "R", true) == 0)
                            {
                                // The base here is EcMoreAmt, the extra amount on the exchanged
                                // line, instead of SalesAmt. For example, EcMoreAmt 50,
                                // DeductValue 4 and ratio 1 give 2.00.
                                objBonus.DeductFormula = string.Format("{0}%×{1}", objDetail.DeductValue, objDetail.EcMoreAmt);
                                objBonus.DeductTypeName = "按商品销售价比率";
                                objBonus.performanceAmt = objDetail.EcMoreAmt;
                                if (objCommon.bonusRatio != decimal.One)
                                {
                                    objBonus.DeductFormula = string.Format("{0}%×{1}×{2}(可提成支付金额{3}/总金额{4})", objDetail.DeductValue, objDetail.EcMoreAmt, objCommon.bonusRatio, objCommon.allowBonusAmt, objCommon.objSalesH.SalesAmt);
                                    objBonus.DeductTypeName = "按商品销售价比率*可提成支付金额";
                                    objBonus.performanceAmt = decimal.Round(objDetail.EcMoreAmt * objCommon.bonusRatio, 2);
                                }
                                objBonus.DeductAmt = decimal.Round(objDetail.EcMoreAmt * objDetail.DeductValue * 0.01M * objCommon.bonusRatio, 2);
                            }
                            else if (string.Compare(objDetail.DeductType, "0", true) == 0)
                            {
                                // Type "0" here takes SalesDeductRate as a percentage of
                                // EcMoreAmt, with the same ratio handling as R.
                                objBonus.DeductFormula = string.Format("{0}%×{1}", objDetail.SalesDeductRate, objDetail.EcMoreAmt);
                                objBonus.DeductTypeName = "按员工提成比例*销售价";
                                objBonus.performanceAmt = objDetail.EcMoreAmt;

                                if (objCommon.bonusRatio != decimal.One)
                                {
                                    objBonus.DeductFormula = string.Format("{0}%×{1}×{2}(可提成支付金额{3}/总金额{4})", objDetail.SalesDeductRate, objDetail.EcMoreAmt, objCommon.bonusRatio, objCommon.allowBonusAmt, objCommon.objSalesH.SalesAmt);
                                    objBonus.DeductTypeName = "按员工提成比例*销售价*可提成支付金额";
                                    objBonus.performanceAmt = decimal.Round(objDetail.EcMoreAmt * objCommon.bonusRatio, 2);
                                }
                                objBonus.DeductAmt = decimal.Round(objDetail.EcMoreAmt * objDetail.SalesDeductRate * 0.01M * objCommon.bonusRatio, 2);
                            }
                            else
                            {
                                // Types M, 1 and 2 produce no record outside the Salesman type,
                                // because no unit or profit basis is computed in this branch.
                                return;
                            }
                            // GainAmt is fixed at 0, and Remark is replaced with fixed text,
                            // dropping the payment names set earlier.
                            objBonus.GainAmt = 0;
                            objBonus.Remark = string.Format("换货商品提成");
                        }
                        // Nothing is written here. SalesManBonusBLL builds a command that is
                        // appended to lstCommand, so the record exists only once that list is run.
                        lstCommand.Add(SalesManBonusBLL.GetInstance().Add(objBonus));
                    }
                }
            }
        }

        /// <summary>
        /// 创建组合原材料库存变动账
        /// </summary>
        /// <param name="objCommon">销售公用对象</param>
        /// <param name="objDetail">销售商品详情</param>
        /// <param name="objCommeal">组合原材料</param>
        private StockLedgerMaster CreateStockLedger(SalesCommonMaster objCommon, SalesDetailMaster objDetail,
            ItemCommealMaster objCommeal, decimal ttlCommealAmt, int nPQty)
        {
            // Builds one stock-out row for one component of the combo item sold on objDetail. The
            // row is returned and is not added to any command list.
            StockLedgerMaster stockLedgerMaster = new StockLedgerMaster();
            stockLedgerMaster.Id = Utils.GuidToStringID();
            stockLedgerMaster.ItemCode = objCommeal.ItemCode;
            stockLedgerMaster.externCode = objCommeal.externCode;
            stockLedgerMaster.ItemId = objCommeal.ItemId;
            stockLedgerMaster.StoreId = objDetail.StoreId;
            stockLedgerMaster.TransDate = objCommon.objSalesH.SalesDate;
            stockLedgerMaster.CreatedBy = objDetail.CreatedBy;
            stockLedgerMaster.CreatedTime = objDetail.CreatedTime;
            // GitQty is always 0 on these rows. TransId, TransNo and TransItemId tie the row to
            // the sale header and to its detail line.
            stockLedgerMaster.GitQty = 0;
            stockLedgerMaster.TransId = objCommon.objSalesH.Id;
            stockLedgerMaster.TransNo = objCommon.objSalesH.SalesNo;
            stockLedgerMaster.TransType = objCommon.objSalesH.SalesType;
            stockLedgerMaster.TransTime = objCommon.objSalesH.SalesTime;
            stockLedgerMaster.TransItemId = objDetail.id;
            // GroupSalesCost chooses between the component's own purchase price and the parent
            // line's unit cost. This price later feeds ttlAmt in StockBatchManage.
            stockLedgerMaster.ItemCostPrice = objCommon.GroupSalesCost ? objCommeal.PurchasePrice : objDetail.CostPrice;
            stockLedgerMaster.SalesAmt = objDetail.SalesAmt;
            stockLedgerMaster.ItemName = objCommeal.ItemName;
            stockLedgerMaster.StoreName = objDetail.StoreName;
            stockLedgerMaster.UnitName = objCommeal.UnitName;
            stockLedgerMaster.CateName = objCommeal.CateName;
            stockLedgerMaster.BrandName = objCommeal.BrandName;
            stockLedgerMaster.VendorName = objDetail.VendorName;
            // The remark shows the parent item code, the sold quantity formatted with N3, and the
            // component quantity per parent unit.
            stockLedgerMaster.Remark = string.Format("销售组合商品{0}*{1},转换库存-{1}*{2}"
                , objDetail.ItemCode, objDetail.SalesQty.ToString("N3"), objCommeal.ItemQty);
            stockLedgerMaster.SelfNum = objCommeal.SelfNum;
            // The pItem fields record the parent combo item, so the component movement can be
            // traced back to what was actually sold.
            stockLedgerMaster.pItemId = objDetail.ItemId;
            stockLedgerMaster.pItemCode = objDetail.ItemCode;
            stockLedgerMaster.pItemName = objDetail.ItemName;
            // pQty is set only when nPQty is 0 and otherwise keeps the value it was constructed
            // with. The parent quantity therefore sits on a component row only when the caller
            // passes 0 for it.
            if (nPQty == 0)
            {
                stockLedgerMaster.pQty = -objDetail.SalesQty;
            }

            // A zero ttlCommealAmt skips the price allocation, which avoids dividing by zero, and
            // leaves ItemSalesPrice as constructed.
            if (ttlCommealAmt != 0)
            {
                // The line's sales amount is shared out in proportion to each component's retail
                // value. For example, ItemQty 2, RetailPrice 5 and SalesQty 3 give 30; against a
                // total of 100 and a SalesAmt of 80, aa is 24.0000 and the unit price is 24/(2×3)
                // = 4.00.
                var salesAmt = objCommeal.ItemQty * objCommeal.RetailPrice * objDetail.SalesQty;
                var aa = decimal.Round(Math.Abs(objDetail.SalesAmt) * (salesAmt / ttlCommealAmt), 4);
                stockLedgerMaster.ItemSalesPrice = Math.Abs(decimal.Round(aa / (objCommeal.ItemQty * objDetail.SalesQty), 2));
            }

            // Qty is in component units and is negative for a sale: SalesQty 3 × ItemQty 2 gives
            // -6.00. A negative SalesQty gives a positive Qty.
            stockLedgerMaster.Qty = -decimal.Round(objDetail.SalesQty * objCommeal.ItemQty, 2);
            return stockLedgerMaster;
        }
        /// <summary>
        /// 库存批次管理
        /// </summary>
        /// <param name="objCommon">销售公用对象</param>
        /// <param name="objDetail">销售详情</param>
        /// <param name="stockLedgerMaster">库存账目</param>
        /// <param name="InsertStock">库存对象</param>
        /// <param name="lstCommand">执行OperateName.DBSQLCommand集合</param>
        /// <param name="itemcommeal">商品组合对象</param>
        /// <param name="itemformula">商品配方对象</param>
        /// <param name="ttlCommealAmt">商品组合总金额</param>
        /// <param name="costAmt">成本金额</param>
        private void StockBatchManage(SalesCommonMaster objCommon, SalesDetailMaster objDetail, StockLedgerMaster stockLedgerMaster,
            bool InsertStock, List<DBSQLCommand> lstCommand, ItemCommealMaster itemcommeal
            , ItemformulaMaster itemformula, decimal ttlCommealAmt, ref decimal costAmt)
        {
            // The batch path is chosen here. Without batch management it is None. With batch cost
            // pricing it is BatchCostBills if the line lists batches, else BatchCost. Without
            // batch cost pricing it is BatchBills or DelStock. A null LstBatchs counts as empty.
            BatchType batchType = BatchType.None;
            if (objCommon.IsBatchManage)
            {
                if (objCommon.IsBatchCostPrice)
                {
                    if (objDetail.LstBatchs != null && objDetail.LstBatchs.Count > 0)
                    {
                        batchType = BatchType.BatchCostBills;
                    }
                    else
                    {
                        batchType = BatchType.BatchCost;
                    }
                }
                else
                {
                    if (objDetail.LstBatchs != null && objDetail.LstBatchs.Count > 0)
                    {
                        batchType = BatchType.BatchBills;
                    }
                    else
                    {
                        batchType = BatchType.DelStock;
                    }
                }
            }
            // None and BatchCost queue the base row unchanged as a single row.
            if (batchType == BatchType.None || batchType == BatchType.BatchCost)
            {
                if (batchType == BatchType.BatchCost)
                {
                    // BatchCost and DelStock both write the same "NB@@" marker into the row's
                    // batch fields and into objDetail.returnReason.
                    stockLedgerMaster.batchStockId = "NB@@";
                    stockLedgerMaster.batchStockNo = "NB@@";
                    objDetail.returnReason = "NB@@";
                }

                // With GroupSalesCost, ttlAmt uses the row's Qty (component units), e.g. -6 × 2 =
                // -12. Otherwise it uses the parent quantity, so SalesQty 3 at cost 2 gives -6.
                stockLedgerMaster.ttlAmt = objCommon.GroupSalesCost ? ConvertData.GetDecimalValue(stockLedgerMaster.Qty * stockLedgerMaster.ItemCostPrice) : -objDetail.SalesQty * stockLedgerMaster.ItemCostPrice;
                // InsertStock is passed straight through to StockLedgerBLL's Add, and the
                // resulting command is queued.
                lstCommand.Add(StockLedgerBLL.GetInstance().Add(stockLedgerMaster, InsertStock));
            }
            else if (batchType == BatchType.BatchCostBills)
            {
                // BatchCostBills splits the base row into one row per listed batch, each priced at
                // that batch's cost, and writes the cost total back to the detail line.
                var lstBatchs = objDetail.LstBatchs;
                // stockQty is the absolute quantity of the base row that no batch row has covered
                // yet.
                decimal stockQty = Math.Abs(stockLedgerMaster.Qty);
                decimal salesQty = objDetail.SalesQty;
                decimal batchTtlQty = 0.000M;
                decimal commealTtlQty = 0.000M;

                // Sums BatchQty over every listed batch. Each Value is cast to BatchDetailMaster.
                objDetail.LstBatchs.ForEach(p =>
                {
                    batchTtlQty += (p.Value as BatchDetailMaster).BatchQty;
                }
                );
                // commealTtlQty is the parent quantity not covered by batches. For example,
                // SalesQty 10 with batches of 4 and 3 gives 3. It stays 0 when the batch total is
                // not positive.
                if (batchTtlQty > decimal.Zero)
                {
                    commealTtlQty = salesQty - batchTtlQty;
                }
                decimal cAmt = 0.00M;
                int pQty = 0;
                lstBatchs.ForEach(p =>
                {
                    // Each batch row is cloned from the base row before the remainder step changes
                    // that row, so the remainder step must stay after this loop. Each clone gets
                    // its own Id.
                    StockLedgerMaster cStockLedgerMaster = ObjClone<StockLedgerMaster>.DeepClone(stockLedgerMaster);
                    cStockLedgerMaster.Id = Utils.GuidToStringID();
                    BatchDetailMaster batchDetailMaster = p.Value as BatchDetailMaster;
                    // The batch quantity takes the sign of the base row's Qty: negative for a
                    // sale, positive otherwise.
                    decimal detailQty = stockLedgerMaster.Qty < decimal.Zero ? -batchDetailMaster.BatchQty : batchDetailMaster.BatchQty;
                    cStockLedgerMaster.Qty = detailQty;
                    // Only the first batch row carries the full signed parent quantity; later rows
                    // get null, so the parent quantity is counted once across the batch rows.
                    if (pQty == 0)
                    {
                        cStockLedgerMaster.pQty = stockLedgerMaster.Qty < decimal.Zero ? -salesQty : salesQty;
                    }
                    else
                    {
                        cStockLedgerMaster.pQty = null;
                    }
                    // For a combo component, the batch quantity is in parent units and is
                    // multiplied by ItemQty. The sales amount is shared out by retail value as in
                    // CreateStockLedger, and SalesAmt takes the sign of objDetail.SalesAmt.
                    if (itemcommeal != null)
                    {
                        cStockLedgerMaster.Qty = decimal.Round(detailQty * itemcommeal.ItemQty, 2);
                        cStockLedgerMaster.externCode = itemcommeal.externCode;
                        if (ttlCommealAmt != decimal.Zero)
                        {
                            var salesAmt = Math.Abs(itemcommeal.ItemQty * itemcommeal.RetailPrice * detailQty);
                            var aa = Math.Abs(decimal.Round(Math.Abs(objDetail.SalesAmt) * (salesAmt / ttlCommealAmt), 4));
                            cStockLedgerMaster.ItemSalesPrice = Math.Abs(decimal.Round(aa / (itemcommeal.ItemQty * detailQty), 2));
                            cStockLedgerMaster.Remark = string.Format("销售组合商品{0}*{1},转换库存-{1}*{2}"
                , objDetail.ItemCode, detailQty, itemcommeal.ItemQty);
                            cStockLedgerMaster.SalesAmt = objDetail.SalesAmt < 0 ? -aa : aa;
                        }
                    }
                    pQty++;
                    // Reduces the uncovered quantity by this row's quantity in the row's own
                    // units, which are component units for a combo.
                    stockQty = stockQty - Math.Abs(cStockLedgerMaster.Qty);
                    // The batch number and id are looked up in DicBatchs under the same key: the
                    // Key becomes batchStockNo and the Value becomes batchStockId. With no match,
                    // both are empty strings.
                    var dic = objDetail.DicBatchs
                            .ToList().FindAll(b => b.Key.Equals(p.Key));
                    cStockLedgerMaster.batchStockId = dic?.Count > 0 ? dic[0].Value ?? "" : "";
                    cStockLedgerMaster.batchStockNo = dic?.Count > 0 ? dic[0].Key ?? "" : "";
                    // The batch's own cost price replaces the base row's price; a null cost
                    // becomes 0.
                    cStockLedgerMaster.ItemCostPrice = batchDetailMaster.batchMaster.costPrice.GetValueOrDefault();
                    cStockLedgerMaster.ttlAmt = objCommon.GroupSalesCost ? ConvertData.GetDecimalValue(cStockLedgerMaster.ItemCostPrice * cStockLedgerMaster.Qty) : detailQty * cStockLedgerMaster.ItemCostPrice;
                    cStockLedgerMaster.VendorName = batchDetailMaster.batchMaster.vendorName;
                    lstCommand.Add(StockLedgerBLL.GetInstance().Add(cStockLedgerMaster, InsertStock));
                    // cAmt adds absolute costs, so the sign of the sale does not affect the totals
                    // written to the detail line.
                    cAmt += Math.Abs(cStockLedgerMaster.ttlAmt.GetValueOrDefault());
                }
                );
                // If the batches cover less than the base quantity, the base row is reused with a
                // new Id for the rest. For example, base -10 with batches 4 and 3 leaves a -3 row
                // with pQty -3. When the batches cover all of it, no remainder row is written.
                if (stockQty > decimal.Zero)
                {
                    stockLedgerMaster.Id = Utils.GuidToStringID();
                    stockLedgerMaster.Qty = stockLedgerMaster.Qty < decimal.Zero ? -stockQty : stockQty;
                    decimal lItemCostPrice = stockLedgerMaster.ItemCostPrice;
                    stockLedgerMaster.pQty = stockLedgerMaster.Qty < decimal.Zero ? -commealTtlQty : commealTtlQty;
                    decimal hQty = stockLedgerMaster.Qty;
                    // For a combo, the remainder uses the component's retail price for the sales
                    // share and its purchase price for cost. This requires itemcommeal to be
                    // non-null whenever ttlCommealAmt is non-zero.
                    if (ttlCommealAmt != decimal.Zero)
                    {
                        decimal salesSum = decimal.Zero;
                        decimal hQty1 = Math.Abs(stockLedgerMaster.Qty);
                        salesSum = itemcommeal.RetailPrice * hQty1;
                        lItemCostPrice = itemcommeal.PurchasePrice;
                        stockLedgerMaster.Remark = string.Format("销售组合商品{0}*{1},转换库存-{1}*{2}"
            , objDetail.ItemCode, commealTtlQty, itemcommeal.ItemQty);
                        var cc = Math.Abs(decimal.Round(Math.Abs(objDetail.SalesAmt) * (salesSum / ttlCommealAmt), 4));
                        stockLedgerMaster.ItemSalesPrice = Math.Abs(decimal.Round(cc / (hQty1), 2));
                        stockLedgerMaster.externCode = itemcommeal.externCode;
                        stockLedgerMaster.SalesAmt = objDetail.SalesAmt < 0 ? -cc : cc;
                    }
                    // The remainder's cost uses lItemCostPrice, which is either the base row's
                    // price or the component's purchase price set above.
                    stockLedgerMaster.ttlAmt = objCommon.GroupSalesCost ? ConvertData.GetDecimalValue(stockLedgerMaster.Qty * lItemCostPrice) : hQty * lItemCostPrice;
                    cAmt += Math.Abs(stockLedgerMaster.ttlAmt.GetValueOrDefault());
                    lstCommand.Add(StockLedgerBLL.GetInstance().Add(stockLedgerMaster, InsertStock));
                }
                // The detail line's cost is replaced by the batch-based total, and CostPrice
                // becomes cAmt / SalesQty passed with 3 to DataParse.GetDecimal. For example, cAmt
                // 25 over SalesQty 10 gives 2.5. The ref costAmt returns the same total.
                objDetail.CostAmt = cAmt;

                objDetail.CostPrice = DataParse.GetDecimal(cAmt / objDetail.SalesQty, 3);
                costAmt = cAmt;
            }
            else if (batchType == BatchType.BatchBills)
            {
                // BatchBills splits the row the same way, but the batches only supply quantities
                // and ids. Cost price and vendor stay as on the base row, and neither the detail's
                // cost nor costAmt is changed.
                var lstBatchs = objDetail.LstBatchs;
                decimal stockQty = Math.Abs(stockLedgerMaster.Qty);
                decimal salesQty = objDetail.SalesQty;
                decimal batchTtlQty = 0.000M;
                decimal commealTtlQty = 0.000M;

                objDetail.LstBatchs.ForEach(p =>
                {
                    batchTtlQty += (p.Value as BatchDetailMaster).BatchQty;
                }
                );
                if (batchTtlQty > decimal.Zero)
                {
                    commealTtlQty = salesQty - batchTtlQty;
                }


                int pQty = 0;
                lstBatchs.ForEach(p =>
                {
                    StockLedgerMaster cStockLedgerMaster = ObjClone<StockLedgerMaster>.DeepClone(stockLedgerMaster);
                    cStockLedgerMaster.Id = Utils.GuidToStringID();
                    BatchDetailMaster batchDetailMaster = p.Value as BatchDetailMaster;
                    decimal detailQty = stockLedgerMaster.Qty < decimal.Zero ? -batchDetailMaster.BatchQty : batchDetailMaster.BatchQty;
                    cStockLedgerMaster.Qty = detailQty;
                    if (pQty == 0)
                    {
                        cStockLedgerMaster.pQty = stockLedgerMaster.Qty < decimal.Zero ? -salesQty : salesQty;
                    }
                    else
                    {
                        cStockLedgerMaster.pQty = null;
                    }
                    if (itemcommeal != null)
                    {
                        cStockLedgerMaster.Qty = decimal.Round(detailQty * itemcommeal.ItemQty, 2);
                        cStockLedgerMaster.externCode = itemcommeal.externCode;
                        if (ttlCommealAmt != decimal.Zero)
                        {
                            var salesAmt = Math.Abs(itemcommeal.ItemQty * itemcommeal.RetailPrice * detailQty);
                            var aa = Math.Abs(decimal.Round(Math.Abs(objDetail.SalesAmt) * (salesAmt / ttlCommealAmt), 4));
                            cStockLedgerMaster.ItemSalesPrice = Math.Abs(decimal.Round(aa / (itemcommeal.ItemQty * detailQty), 2));
                            cStockLedgerMaster.Remark = string.Format("销售组合商品{0}*{1},转换库存-{1}*{2}"
                                , objDetail.ItemCode, detailQty, itemcommeal.ItemQty);
                            cStockLedgerMaster.SalesAmt = objDetail.SalesAmt < 0 ? -aa : aa;
                        }
                    }
                    pQty++;
                    stockQty = stockQty - Math.Abs(cStockLedgerMaster.Qty);
                    var dic = objDetail.DicBatchs
                             .ToList().FindAll(b => b.Key.Equals(p.Key));
                    cStockLedgerMaster.batchStockId = dic?.Count > 0 ? dic[0].Value ?? "" : "";
                    cStockLedgerMaster.batchStockNo = dic?.Count > 0 ? dic[0].Key ?? "" : "";
                    // Because the clone keeps the base row's ItemCostPrice, each batch row's cost
                    // is priced at the line's cost, not the batch's.
                    cStockLedgerMaster.ttlAmt = objCommon.GroupSalesCost ? ConvertData.GetDecimalValue(cStockLedgerMaster.Qty * cStockLedgerMaster.ItemCostPrice) : detailQty * cStockLedgerMaster.ItemCostPrice;
                    lstCommand.Add(StockLedgerBLL.GetInstance().Add(cStockLedgerMaster, InsertStock));
                }
                );
                // The remainder is handled as in the cost-price path, except that no cost total is
                // collected.
                if (stockQty > decimal.Zero)
                {
                    stockLedgerMaster.Id = Utils.GuidToStringID();
                    stockLedgerMaster.Qty = stockLedgerMaster.Qty < decimal.Zero ? -stockQty : stockQty;
                    decimal lItemCostPrice = stockLedgerMaster.ItemCostPrice;

                    stockLedgerMaster.pQty = stockLedgerMaster.Qty < decimal.Zero ? -commealTtlQty : commealTtlQty;
                    decimal hQty = stockLedgerMaster.Qty;
                    if (ttlCommealAmt != decimal.Zero)
                    {
                        decimal salesSum = decimal.Zero;
                        decimal hQty1 = Math.Abs(stockLedgerMaster.Qty);
                        salesSum = itemcommeal.RetailPrice * hQty1;
                        lItemCostPrice = itemcommeal.PurchasePrice;
                        stockLedgerMaster.Remark = string.Format("销售组合商品{0}*{1},转换库存-{1}*{2}"
                         , objDetail.ItemCode, commealTtlQty, itemcommeal.ItemQty);
                        var aa = Math.Abs(decimal.Round(Math.Abs(objDetail.SalesAmt) * (salesSum / ttlCommealAmt), 4));
                        stockLedgerMaster.ItemSalesPrice = Math.Abs(decimal.Round(aa / (hQty1), 2));
                        stockLedgerMaster.SalesAmt = objDetail.SalesAmt < 0 ? -aa : aa;
                    }
                    stockLedgerMaster.ttlAmt = objCommon.GroupSalesCost ? ConvertData.GetDecimalValue(stockLedgerMaster.Qty * lItemCostPrice) : hQty * lItemCostPrice;
                    lstCommand.Add(StockLedgerBLL.GetInstance().Add(stockLedgerMaster, InsertStock));
                }
            }
            else if (batchType == BatchType.DelStock)
            {
                // DelStock queues the single base row with the "NB@@" marker, the same way as
                // BatchCost.
                stockLedgerMaster.batchStockId = "NB@@";
                stockLedgerMaster.batchStockNo = "NB@@";
                objDetail.returnReason = "NB@@";
                stockLedgerMaster.ttlAmt = objCommon.GroupSalesCost ? ConvertData.GetDecimalValue(stockLedgerMaster.Qty * stockLedgerMaster.ItemCostPrice) : -objDetail.SalesQty * stockLedgerMaster.ItemCostPrice;
                lstCommand.Add(StockLedgerBLL.GetInstance().Add(stockLedgerMaster, InsertStock));
            }
        }
    }
}
