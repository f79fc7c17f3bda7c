/*
 * Builds the extra rows a sale, return or void writes beside its main detail lines, and turns each
 * row into a DBSQLCommand that it appends to a list owned by the caller, so the caller can run
 * them all in one transaction. Reversal records for salesman bonus, detail bonus and customer
 * points are copied from DataSet rows with their quantity and money fields negated. Combo parts
 * are expanded from a parent detail line, and the parent's amounts are split among the parts by
 * each part's retail value. Addition items, service items, stock updates, bonus rows and
 * shift-handover rows are then queued the same way, using the dalDetail and dalH data-access
 * objects and the CommonParam singleton. A few public members call the data layer or run a
 * transaction directly.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Linq.Expressions;
using DrasaRia.ItemManage.DAL;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.DAL;

namespace DrasaRia.ItemManage.BLL
{
    public partial class SalesCommonBLL 
    {
        #region 私有方法

        /// <summary>
        /// 销售业绩提成
        /// </summary>
        /// <param name="dsBonus"></param>
        /// <param name="Id"></param>
        /// <param name="salesNo"></param>
        /// <param name="transDate"></param>
        private List<SalesManBonusMaster> GetSalesManBonus(DataSet dsBonus, string Id, string salesNo,
            string transDate)
        {
            // Makes one new record per row of the first table. Each record gets a fresh id and the
            // fixed TransType "V", and the caller's Id, salesNo and transDate are stamped on every
            // record. An empty table gives an empty list.
            List<SalesManBonusMaster> lstSMB = new List<SalesManBonusMaster>();
            for (int i = 0; i < dsBonus.Tables[0].Rows.Count; i++)
            {
                SalesManBonusMaster objSalesManBonus = new SalesManBonusMaster();
                objSalesManBonus.Id = Utils.GuidToStringID();
                objSalesManBonus.StoreId = dsBonus.Tables[0].Rows[i]["StoreId"].ToString();
                objSalesManBonus.ItemId = dsBonus.Tables[0].Rows[i]["ItemId"].ToString();
                objSalesManBonus.ItemName = dsBonus.Tables[0].Rows[i]["ItemName"].ToString();
                objSalesManBonus.TransType = "V";
                objSalesManBonus.CostPrice = DataParse.GetDecimal(dsBonus.Tables[0].Rows[i]["CostPrice"]);
                objSalesManBonus.RetailAmt = DataParse.GetDecimal(dsBonus.Tables[0].Rows[i]["RetailAmt"]);
                // RealSalesAmt, DeductAmt, SalesQty, GainAmt and performanceAmt are negated so
                // that each record cancels the row it copies. CostPrice, RetailAmt and DeductValue
                // keep their sign.
                objSalesManBonus.RealSalesAmt = -DataParse.GetDecimal(dsBonus.Tables[0].Rows[i]["RealSalesAmt"]);
                objSalesManBonus.DeductAmt = -DataParse.GetDecimal(dsBonus.Tables[0].Rows[i]["DeductAmt"]);
                objSalesManBonus.DeductType = dsBonus.Tables[0].Rows[i]["DeductType"].ToString();
                objSalesManBonus.DeductValue = DataParse.GetDecimal(dsBonus.Tables[0].Rows[i]["DeductValue"]);
                objSalesManBonus.TransId = Id;

                objSalesManBonus.TransCode = salesNo;

                objSalesManBonus.TransDate = transDate;
                objSalesManBonus.SalesQty = -DataParse.GetDecimal(dsBonus.Tables[0].Rows[i]["SalesQty"]);
                objSalesManBonus.SalesmanId = dsBonus.Tables[0].Rows[i]["SalesmanId"].ToString();
                objSalesManBonus.SalesmanCode = dsBonus.Tables[0].Rows[i]["SalesmanCode"].ToString();
                objSalesManBonus.SalesmanName = dsBonus.Tables[0].Rows[i]["SalesmanName"].ToString();
                objSalesManBonus.IsUpload = 0;
                objSalesManBonus.IsDelete = 0;
                objSalesManBonus.GainAmt = -DataParse.GetDecimal(dsBonus.Tables[0].Rows[i]["GainAmt"]);
                // DeductFormula is text, so it is reversed by prefixing "-" instead of negating
                // it. For example, "0.05*200" becomes "-0.05*200".
                objSalesManBonus.DeductFormula = "-" + dsBonus.Tables[0].Rows[i]["DeductFormula"].ToString();
                objSalesManBonus.DeductTypeName = dsBonus.Tables[0].Rows[i]["DeductTypeName"].ToString();
                objSalesManBonus.TransDetailId = dsBonus.Tables[0].Rows[i]["TransDetailId"].ToString();
                objSalesManBonus.Remark = dsBonus.Tables[0].Rows[i]["Remark"].ToString();
                // This field is parsed from its string form, while the other decimals here are
                // parsed straight from the cell object.
                objSalesManBonus.performanceAmt = -DataParse.GetDecimal(dsBonus.Tables[0].Rows[i]["performanceAmt"].ToString());
                lstSMB.Add(objSalesManBonus);
            }

            return lstSMB;
        }

        /// <param name="dsBonus"></param>
        /// <param name="Id"></param>
        /// <param name="salesNo"></param>
        /// <param name="transDate"></param>
        private List<SalesDetailBonusMaster> GetSalesDetailBonus(DataSet dsBonus, string Id, string salesNo,
            string transDate)
        {
            // Does the same job as GetSalesManBonus for the per-detail bonus table. Each row
            // becomes a record with the fixed transType "S", isUpload and status set to 0, and a
            // fixed remark, and the transaction id, code and time come from the arguments.
            List<SalesDetailBonusMaster> lstSMB = new List<SalesDetailBonusMaster>();
            for (int i = 0; i < dsBonus.Tables[0].Rows.Count; i++)
            {
                DataRow dtRow = dsBonus.Tables[0].Rows[i];
                // The source id must contain an underscore. Only the part after the first
                // underscore is kept, and it is appended to a fresh GUID id. For example, "x_3"
                // becomes "<new id>_3". An id with no underscore makes tranType[1] throw.
                string[] tranType = dtRow["id"].ToString().Split('_');
                SalesDetailBonusMaster objSalesDetailBonus = new SalesDetailBonusMaster();
                objSalesDetailBonus.id = string.Format("{0}_{1}", Utils.GuidToStringID(), tranType[1]);
                objSalesDetailBonus.storeId = dtRow["storeId"].ToString();
                objSalesDetailBonus.storeSysCode = dtRow["storeSysCode"].ToString();
                objSalesDetailBonus.businessCode = dtRow["businessCode"].ToString();
                objSalesDetailBonus.itemId = dtRow["itemId"].ToString();
                objSalesDetailBonus.itemName = dtRow["itemName"].ToString();
                objSalesDetailBonus.categoryId = dtRow["categoryId"].ToString();
                objSalesDetailBonus.categoryCode = dtRow["categoryCode"].ToString();
                objSalesDetailBonus.categoryName = dtRow["categoryName"].ToString();
                objSalesDetailBonus.brandId = dtRow["brandId"].ToString();
                objSalesDetailBonus.brandName = dtRow["brandName"].ToString();
                objSalesDetailBonus.custId = dtRow["custId"].ToString();
                objSalesDetailBonus.custCode = dtRow["custCode"].ToString();
                objSalesDetailBonus.custName = dtRow["custName"].ToString();
                // salesQty, realSalesAmt, costAmt, performanceAmt and royaltyAmt are negated.
                // Prices, ratios, retailAmt and campaignAmt are copied with their original sign.
                objSalesDetailBonus.salesQty = -DataParse.GetDecimal(dtRow["salesQty"].ToString());
                objSalesDetailBonus.salesPrice = DataParse.GetDecimal(dtRow["salesPrice"].ToString());
                objSalesDetailBonus.retailAmt = DataParse.GetDecimal(dtRow["retailAmt"].ToString());
                objSalesDetailBonus.realSalesAmt = -DataParse.GetDecimal(dtRow["realSalesAmt"].ToString());
                objSalesDetailBonus.costPrice = DataParse.GetDecimal(dtRow["costPrice"].ToString());
                objSalesDetailBonus.costAmt = -DataParse.GetDecimal(dtRow["costAmt"].ToString());
                objSalesDetailBonus.salesmanId = dtRow["salesmanId"].ToString();
                objSalesDetailBonus.salesmanCode = dtRow["salesmanCode"].ToString();
                objSalesDetailBonus.salesmanName = dtRow["salesmanName"].ToString();
                objSalesDetailBonus.transDetailId = dtRow["transDetailId"].ToString();
                objSalesDetailBonus.transType = "S";
                objSalesDetailBonus.transTime = transDate;
                objSalesDetailBonus.transId = Id;
                objSalesDetailBonus.transCode = salesNo;
                objSalesDetailBonus.isUpload = 0;
                objSalesDetailBonus.status = 0;
                objSalesDetailBonus.custBelongManId = dtRow["custBelongManId"].ToString();
                objSalesDetailBonus.custBelongManCode = dtRow["custBelongManCode"].ToString();
                objSalesDetailBonus.custBelongManName = dtRow["custBelongManName"].ToString();

                objSalesDetailBonus.staffWorkId = dtRow["staffWorkId"].ToString();
                objSalesDetailBonus.staffWorkName = dtRow["staffWorkName"].ToString();
                objSalesDetailBonus.workType = DataParse.GetInt(dtRow["workType"].ToString());

                objSalesDetailBonus.performanceRatio = DataParse.GetDecimal(dtRow["performanceRatio"].ToString());
                objSalesDetailBonus.performanceAmt = -DataParse.GetDecimal(dtRow["performanceAmt"].ToString());
                objSalesDetailBonus.royaltyRatio = DataParse.GetDecimal(dtRow["royaltyRatio"].ToString());
                objSalesDetailBonus.royaltyAmt = -DataParse.GetDecimal(dtRow["royaltyAmt"].ToString());
                objSalesDetailBonus.campaignAmt = DataParse.GetDecimal(dtRow["campaignAmt"].ToString());
                objSalesDetailBonus.payType = dtRow["payType"].ToString();
                objSalesDetailBonus.workTtlQty = DataParse.GetInt(dtRow["workTtlQty"].ToString());
                objSalesDetailBonus.workSortNo = DataParse.GetInt(dtRow["workSortNo"].ToString());
                objSalesDetailBonus.switchGuest = DataParse.GetInt(dtRow["switchGuest"].ToString());
                objSalesDetailBonus.switchMr = DataParse.GetInt(dtRow["switchMr"].ToString());
                objSalesDetailBonus.processTime = dtRow["processTime"].ToString();
                objSalesDetailBonus.remark = "取消单据后减提成";
                objSalesDetailBonus.batchId = dtRow["batchId"].ToString();

                lstSMB.Add(objSalesDetailBonus);
            }

            return lstSMB;
        }

        /// <summary>
        /// 积分
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="Id"></param>
        /// <param name="salesNo"></param>
        /// <param name="transDate"></param>
        private PointLedgerMaster GetPointLedgerMaster(DataSet dt, string Id, string salesNo, string transDate)
        {
            // Reads only row 0 of the first table, so an empty table throws here. The result is a
            // single point-ledger entry of type "V" that carries the transaction id, code and date
            // passed in.
            PointLedgerMaster objPointLedgerMaster = new PointLedgerMaster();
            objPointLedgerMaster.id = Utils.GuidToStringID();
            objPointLedgerMaster.storeId = dt.Tables[0].Rows[0]["StoreId"].ToString();
            objPointLedgerMaster.transId = Id;
            objPointLedgerMaster.transCode = salesNo;
            objPointLedgerMaster.transDate = transDate;
            // The point value is negated so that the entry offsets the points of the original
            // record.
            objPointLedgerMaster.pointValue = -DataParse.GetDecimal(dt.Tables[0].Rows[0]["PointValue"]);
            objPointLedgerMaster.custId = dt.Tables[0].Rows[0]["CustId"].ToString();
            objPointLedgerMaster.custCode = dt.Tables[0].Rows[0]["CustCode"].ToString();
            objPointLedgerMaster.custName = dt.Tables[0].Rows[0]["CustName"].ToString();
            objPointLedgerMaster.pointType = "V";
            objPointLedgerMaster.isUpload = 0;
            objPointLedgerMaster.isDelete = 0;
            objPointLedgerMaster.createdTime = dt.Tables[0].Rows[0]["CreatedTime"].ToString();
            objPointLedgerMaster.createdBy = dt.Tables[0].Rows[0]["CreatedBy"].ToString();
            objPointLedgerMaster.define1 = dt.Tables[0].Rows[0]["Define1"].ToString();
            objPointLedgerMaster.define2 = dt.Tables[0].Rows[0]["Define2"].ToString();
            objPointLedgerMaster.PointTypeName = "取消积分";
            objPointLedgerMaster.StoreName = dt.Tables[0].Rows[0]["StoreName"].ToString();
            return objPointLedgerMaster;
        }

        /// <summary>
        /// 保存触摸屏组合商品
        /// </summary>
        /// <param name="lstCommand"></param>
        /// <param name="objCommon"></param>
        /// <param name="objDetail"></param>
        /// <param name="tradeType"></param>
        /// <param name="InsertStock"></param>
        private void SaveComboSalesDetail(List<DBSQLCommand> lstCommand, SalesCommonMaster objCommon,
            SalesDetailMaster objDetail, TradeTypeEnum tradeType, bool InsertStock)
        {
            // Queues nothing unless the list and master are non-null, the parent has at least one
            // combo part, and the trade type is Sale. objDetail itself must not be null, because
            // its members are read without a check.
            if (lstCommand != null && objCommon != null && objDetail.LstComboSales != null &&
                objDetail.LstComboSales.Count > 0 && tradeType == TradeTypeEnum.Sale) //只有销售配送时加如明细捆绑销售单
            {
                // The weight total is the sum of RetailPrice × SalesQty over all parts, using the
                // per-combo quantities. Example: part A at 10 × 1 and part B at 5 × 2 give 20.
                // With a parent SalesAmt of 18, A gets 18×10×1/20 = 9.00 and B gets 18×5×2/20 =
                // 9.00.
                decimal ttlCommealAmt = objDetail.LstComboSales.Sum(p => p.RetailPrice * p.SalesQty);
                decimal nPQty = 0;
                objDetail.LstComboSales.ForEach(delegate (SalesDetailMaster addition)
                {
                    //objDetail.LstComboSales中捆绑明细中主商品数量
                    decimal ttlSalesQty = objDetail.SalesQty * addition.SalesQty;

                    // A zero weight total gives every part zero amounts, which avoids dividing by
                    // zero. Each share is rounded to 2 places on its own, so the shares may not
                    // add up exactly to the parent's amount.
                    decimal ttlSalesAmt = ttlCommealAmt == 0
                        ? 0
                        : decimal.Round(objDetail.SalesAmt * addition.RetailPrice * addition.SalesQty / ttlCommealAmt, 2);

                    decimal ttlShopAmt = ttlCommealAmt == 0
                        ? 0
                        : decimal.Round(objDetail.ShopAmt * addition.RetailPrice * addition.SalesQty / ttlCommealAmt, 2);

                    // Each part takes the parent's discount price, shop price and measure flag.
                    addition.SingleDiscPrice = objDetail.SingleDiscPrice;
                    addition.ShopPrice = objDetail.ShopPrice;
                    addition.SalesAmt = ttlSalesAmt;
                    addition.ShopAmt = ttlShopAmt;
                    addition.MeasureFlag = objDetail.MeasureFlag;
                    // SalesQty is overwritten only after both shares are computed. The share
                    // formulas need the per-combo quantity, so moving this assignment up would
                    // change the amounts.
                    addition.SalesQty = ttlSalesQty;
                    addition.StatusMark = 0;

                    nPQty += ttlSalesAmt;
                    // dalDetail.Add only builds a command that goes into the caller's list. Stock
                    // commands for the part follow it when InsertStock is set.
                    lstCommand.Add(dalDetail.Add(addition));
                    if (InsertStock)
                        lstCommand.AddRange(HandleRealStock(addition, true));
                });
            }
        }

        /// <summary>
        /// 退货创建捆绑销售
        /// </summary>
        /// <param name="lstCommand"></param>
        /// <param name="objSalesH"></param>
        /// <param name="objDetail"></param>
        /// <param name="tradeType"></param>
        /// <param name="InsertStock"></param>
        /// <param name="isYun"></param>
        private void SaveReturnComboSales(List<DBSQLCommand> lstCommand, SalesHMaster objSalesH,
            SalesDetailMaster objDetail, TradeTypeEnum tradeType, bool InsertStock, bool isYun)
        {
            // Has the same guard as the sale path, but objSalesH is used below without a null
            // check.
            if (lstCommand != null && objDetail.LstComboSales != null && objDetail.LstComboSales.Count > 0 &&
                tradeType == TradeTypeEnum.Sale) //只有销售配送时加如明细捆绑销售单
            {
                decimal ttlCommealAmt = objDetail.LstComboSales.Sum(p => p.RetailPrice * p.SalesQty);
                decimal nPQty = 0;
                // For each part, the quantity to return starts as the unreturned quantity that
                // dalH reports for the original sale (ReturnSalesNo), looked up by the part's
                // barcode and retail price.
                objDetail.LstComboSales.ForEach(delegate (SalesDetailMaster addition)
                {
                    //可以退货数量
                    decimal unReturnQty =
                        dalH.GetUnReturnQty(objDetail.ReturnSalesNo, addition.barCode, null, addition.RetailPrice);

                    //单笔退货数量
                    SalesDetailMaster returnItem;
                    // Finds the line of the return that matches the part. The cloud path (isYun)
                    // matches posSaleitem on item code and sales price and converts the match to a
                    // detail model. The local path matches salesDetailMasterslist on barcode, with
                    // SalesPrice equal to the part's RetailPrice.
                    if (isYun)
                    {
                        var item = objDetail.YunSalesDetail.posSaleitem.FirstOrDefault(p =>
                            p.Code == addition.ItemCode && p.Price == addition.SalesPrice);
                        returnItem = SalesHBLL.GetInstance().ConvertYunModelToSalesModel(item);
                    }
                    else
                    {
                        returnItem = objSalesH.salesDetailMasterslist.FirstOrDefault(p => p.barCode == addition.barCode && p.SalesPrice == addition.RetailPrice);
                    }
                    // When no line matches, the quantity from the data layer is kept unchanged.
                    if (returnItem != null)
                    {
                        if (isYun)
                        {
                            // On the cloud path, the first posSaleitem's Qty picks the formula.
                            // When it is 1, the part's per-combo quantity is multiplied by the
                            // matched line's quantity. Otherwise it is multiplied by the smaller
                            // of the two. Example: per-combo 2 and matched 3 give 2×min(2,3) = 4.
                            if (objDetail.YunSalesDetail.posSaleitem[0].Qty == 1)
                            {
                                unReturnQty = returnItem.SalesQty * addition.SalesQty;
                            }
                            else
                            {
                                unReturnQty = addition.SalesQty * (addition.SalesQty > returnItem.SalesQty ? returnItem.SalesQty : addition.SalesQty);
                            }
                        }
                        else
                        {
                            // On the local path, a matched line with ElecBarItem set multiplies
                            // fully. Example: 2 × 1.35 gives 2.70. Other lines use the capped
                            // product shown above.
                            if (returnItem.ElecBarItem)
                            {
                                unReturnQty = addition.SalesQty * returnItem.SalesQty;
                            }
                            else
                            {
                                unReturnQty = addition.SalesQty * (addition.SalesQty > returnItem.SalesQty ? returnItem.SalesQty : addition.SalesQty);
                            }
                        }
                    }

                    //总退货数量
                    decimal ttlSalesQty = decimal.Round(objDetail.SalesQty * unReturnQty, 3);

                    // As in the sale path, this share is weighted by the part's RetailPrice times
                    // its per-combo quantity.
                    decimal ttlSalesAmt = ttlCommealAmt == 0
                        ? 0
                        : decimal.Round(objDetail.SalesAmt * addition.RetailPrice * addition.SalesQty / ttlCommealAmt, 2);

                    // The total returned quantity is computed as parent SalesQty × unReturnQty
                    // rounded to 3 places, and it replaces SalesQty only at the assignment below.
                    // Until then, SalesQty still holds the per-combo quantity these shares use.
                    decimal ttlShopAmt = ttlCommealAmt == 0
                        ? 0
                        : decimal.Round(objDetail.ShopAmt * addition.RetailPrice * addition.SalesQty / ttlCommealAmt, 2);

                    addition.SingleDiscPrice = addition.SingleDiscPrice;
                    addition.ShopPrice = addition.ShopPrice;
                    addition.SalesAmt = ttlSalesAmt;
                    addition.ShopAmt = ttlShopAmt;
                    addition.MeasureFlag = objDetail.MeasureFlag;
                    addition.SalesQty = ttlSalesQty;

                    // The part takes the parent's ElecBarItem flag, replacing its own.
                    addition.ElecBarItem = objDetail.ElecBarItem;
        
                    //处理退货商品价格
                    switch (objSalesH.SalesType)
                    {
                        // The header SalesType decides the flag passed to CheckReturnSales. "R"
                        // and "S" pass true, and "IC", "OC" and every other type pass false.
                        // addition is passed by ref, so the call may change it before it is
                        // queued.
                        case "IC":
                        case "OC":
                            addition.ShopPrice = addition.ShopPrice == 0 ? 0 : -Math.Abs(unReturnQty);
                            addition.SingleDiscPrice = addition.SingleDiscPrice == 0 ? 0 : -Math.Abs(unReturnQty);
                            SalesHBLL.GetInstance().CheckReturnSales(ref addition, false, unReturnQty);
                            break;

                        case "R":
                        case "S":
                            SalesHBLL.GetInstance().CheckReturnSales(ref addition, true, unReturnQty);
                            break;
                        default:
                            SalesHBLL.GetInstance().CheckReturnSales(ref addition, false, unReturnQty);
                            break;
                    }

                    // The command is built after the switch, so the stored row holds whatever
                    // CheckReturnSales left in addition.
                    nPQty += addition.SalesAmt;
                    lstCommand.Add(dalDetail.Add(addition));
                    if (InsertStock)
                        lstCommand.AddRange(HandleRealStock(addition, true));
                    
                });
            }
        }

        /// <summary>
        /// 作废捆绑销售
        /// </summary>
        /// <param name="lstCommand"></param>
        /// <param name="objSalesH"></param>
        /// <param name="objDetail"></param>
        /// <param name="lstComboSales"></param>
        /// <param name="tradeType"></param>
        /// <param name="InsertStock"></param>
        /// <param name="isYun"></param>
        private void SaveVoidComboSales(List<DBSQLCommand> lstCommand, SalesHMaster objSalesH,
            SalesDetailMaster objDetail, List<SalesDetailMaster> lstComboSales, TradeTypeEnum tradeType,
            bool InsertStock, bool isYun)
        {
            // Uses the part list given by the caller and makes no data-layer lookup. The guard
            // does not check objDetail or objSalesH, and both are read below.
            if (lstCommand != null && lstComboSales != null && lstComboSales.Count > 0 &&
                tradeType == TradeTypeEnum.Sale) //只有销售配送时加如明细捆绑销售单
            {
                decimal ttlCommealAmt = lstComboSales.Sum(p => p.RetailPrice * p.SalesQty);
                decimal nPQty = 0;
                lstComboSales.ForEach(delegate (SalesDetailMaster addition)
                {
                    //可以退货数量
                    decimal unReturnQty = addition.SalesQty;

                    //总退货数量
                    decimal ttlSalesQty = decimal.Round(objDetail.SalesQty * unReturnQty, 3);

                    // The weighting matches the sale path because unReturnQty equals the per-combo
                    // quantity. Unlike the sale path, the parent's prices are not copied onto the
                    // part.
                    decimal ttlSalesAmt = ttlCommealAmt == 0
                        ? 0
                        : decimal.Round(objDetail.SalesAmt * addition.RetailPrice * unReturnQty / ttlCommealAmt, 2);

                    decimal ttlShopAmt = ttlCommealAmt == 0
                        ? 0
                        : decimal.Round(objDetail.ShopAmt * addition.RetailPrice * unReturnQty / ttlCommealAmt, 2);

                    addition.SalesAmt = ttlSalesAmt;
                    addition.ShopAmt = ttlShopAmt;
                    addition.MeasureFlag = objDetail.MeasureFlag;
                    addition.SalesQty = ttlSalesQty;

                    //处理退货商品价格
                    switch (objSalesH.SalesType)
                    {
                        // Runs the same SalesType switch as the return path: "R" and "S" pass true
                        // to CheckReturnSales, and all other types pass false.
                        case "IC":
                        case "OC":
                            addition.ShopPrice = addition.ShopPrice == 0 ? 0 : -Math.Abs(unReturnQty);
                            addition.SingleDiscPrice = addition.SingleDiscPrice == 0 ? 0 : -Math.Abs(unReturnQty);
                            SalesHBLL.GetInstance().CheckReturnSales(ref addition, false, unReturnQty);
                            break;

                        case "R":
                        case "S":
                            SalesHBLL.GetInstance().CheckReturnSales(ref addition, true, unReturnQty);
                            break;
                        default:
                            SalesHBLL.GetInstance().CheckReturnSales(ref addition, false, unReturnQty);
                            break;
                    }

                    nPQty += addition.SalesAmt;
                    lstCommand.Add(dalDetail.Add(addition));
                    if (InsertStock)
                        lstCommand.AddRange(HandleRealStock(addition, true));
                });
            }
        }

        //更新实时库存
        private List<DBSQLCommand> HandleRealStock(SalesDetailMaster objDetail, bool isOut)
        {
            // Returns an empty list unless the item is stock-tracked (IsStock == 1). Every call in
            // this file passes isOut = true.
            List<DBSQLCommand> lstStock = new List<DBSQLCommand>();
            if (objDetail.IsStock == 1)
            {
                // Going out, a sold quantity lowers stock and a return or void quantity, which
                // is negative, raises it again.
                StockLedgerMaster objStock = new StockLedgerMaster();
                objStock.StoreId = objDetail.StoreId;
                objStock.ItemId = objDetail.ItemId;
                objStock.ItemCode = objDetail.ItemCode;
                objStock.Qty = isOut ? -objDetail.SalesQty : objDetail.SalesQty;
                // Sends a single ledger entry to StockLedgerBLL. The commands it returns are
                // handed back for the caller to queue, not run.
                lstStock = StockLedgerBLL.GetInstance().UpStockByLedger(new List<StockLedgerMaster> { objStock });
            }
            return lstStock;
        }

        /// <summary>
        /// 保存附加商品信息
        /// </summary>
        /// <param name="lstCommand"></param>
        /// <param name="objCommon"></param>
        /// <param name="objDetail"></param>
        /// <param name="tradeType"></param>
        private void SaveLstAdditionSalesDetail(List<DBSQLCommand> lstCommand, SalesCommonMaster objCommon, SalesDetailMaster objDetail, TradeTypeEnum tradeType)
        {
            // Runs only for the Sale trade type. The header fields of each addition item are
            // copied from objCommon.objSalesH, which is not null-checked.
            if (lstCommand != null && objCommon != null && objDetail.LstAdditionSales != null && objDetail.LstAdditionSales.Count > 0 &&
                tradeType == TradeTypeEnum.Sale) //附加商品销售单
            {
                objDetail.LstAdditionSales.ForEach(delegate (SalesDetailMaster addition)
                {
                    addition.SalesId = objCommon.objSalesH.Id;
                    addition.SalesNo = objCommon.objSalesH.SalesNo;
                    addition.SalesType = objCommon.objSalesH.SalesType;
                    addition.StoreName = objCommon.objSalesH.StoreName;
                    addition.HandoverId = objCommon.objSalesH.HandoverId;
                    addition.StoreId = objCommon.objSalesH.StoreId;
                    addition.ShopPrice = addition.SalesPrice;
                    // With the Multiply flag, the per-unit addition quantity is scaled by the
                    // parent quantity and rounded to the parent's QtyNumber digits. Example: 2 per
                    // unit × 3 parents gives 6. With any other flag, the quantity is kept.
                    if (objDetail.FlagType == MeasureFlagType.Multiply)
                    {
                        addition.SalesQty = decimal.Round(addition.SalesQty * objDetail.SalesQty, objDetail.QtyNumber);
                    }
                    //商品总额按照加菜商品售价*加菜数量计算
                    addition.SalesAmt = decimal.Round(addition.SalesPrice * addition.SalesQty, 2);
                    // ShopPrice was set to SalesPrice and ShopAmt equals SalesAmt, so no discount
                    // is recorded on these rows. SalesAmt is SalesPrice × SalesQty rounded to 2
                    // places, for example 4.5 × 6 = 27.00.
                    addition.ShopAmt = addition.SalesAmt;
                    addition.CreatedBy = objCommon.objSalesH.CreatedBy;
                    addition.CreatedTime = objCommon.objSalesH.CreatedTime;
                    addition.SalesDate = objCommon.objSalesH.SalesDate;
                    //加菜状态0：退加菜,1:销售加菜，2，配送加菜，3配送退单
                    addition.itemStatus = "1";
                    addition.returnReason = "";
                    //主ID

                    addition.mPid = objDetail.id;
                    // mPid ties the row to the parent's id, so objDetail.id must already be set
                    // when this method is called.
                    lstCommand.Add(dalDetail.Add(addition));
                });
            }
        }

        /// <summary>
        /// 保存服务商品信息
        /// </summary>
        /// <param name="lstCommand"></param>
        /// <param name="objCommon"></param>
        /// <param name="objDetail"></param>
        /// <param name="tradeType"></param>
        private void SaveLstDicItemSalesDetail(List<DBSQLCommand> lstCommand, SalesCommonMaster objCommon, SalesDetailMaster objDetail, TradeTypeEnum tradeType)
        {
            // Works like the addition-item path but runs only for the DishSales trade type. The
            // quantity is never multiplied by the parent quantity, only rounded to the parent's
            // QtyNumber digits.
            if (lstCommand != null && objCommon != null && objDetail.LstDicItemSales != null && objDetail.LstDicItemSales.Count > 0 &&
                tradeType == TradeTypeEnum.DishSales) //附加商品销售单
            {
                objDetail.LstDicItemSales.ForEach(delegate (SalesDetailMaster addition)
                {

                    addition.SalesId = objCommon.objSalesH.Id;
                    addition.SalesNo = objCommon.objSalesH.SalesNo;
                    addition.SalesType = objCommon.objSalesH.SalesType;
                    addition.StoreName = objCommon.objSalesH.StoreName;
                    addition.HandoverId = objCommon.objSalesH.HandoverId;
                    addition.StoreId = objCommon.objSalesH.StoreId;
                    addition.ShopPrice = addition.SalesPrice;
                    // Example: a quantity of 1.2345 with QtyNumber 2 becomes 1.23 (decimal.Round
                    // uses banker's rounding at a midpoint).
                    addition.SalesQty = decimal.Round(addition.SalesQty,
                                                 objDetail.QtyNumber);
                    //商品总额按照加菜商品售价*加菜数量计算
                    addition.SalesAmt = decimal.Round(addition.SalesPrice * addition.SalesQty, 2);
                    addition.ShopAmt = addition.SalesAmt;
                    addition.CreatedBy = objCommon.objSalesH.CreatedBy;
                    addition.CreatedTime = objCommon.objSalesH.CreatedTime;
                    addition.SalesDate = objCommon.objSalesH.SalesDate;
                    //加菜状态0：退加菜,1:销售加菜，2，配送加菜，3配送退单
                    addition.itemStatus = "1";
                    addition.returnReason = "";
                    //主ID
               
                    addition.mPid = objDetail.id;
                    lstCommand.Add(dalDetail.Add(addition));
                });
            }
        }

        #endregion 私有方法

        public bool TransactionInfoAdd(TransactionInfo info)
        {
            // Goes straight to the data layer rather than through a command list.
            return dalDetail.TransactionInfoAdd(info);
        }

        public bool TransactionInfoUpdate(string id)
        {
            return dalDetail.TransactionInfoUpdate(id);
        }

        /// <summary>
        /// Returns true as soon as any coupon in pCouponHList qualifies. It returns false for a
        /// null master, an empty coupon list, no qualifying coupon, or any exception, which the
        /// empty catch swallows.
        /// </summary>
        public static bool IsPosCouponApi(SalesCommonMaster objSalesMaster)
        {

            try
            {
                if (objSalesMaster != null)
                {
                    SalesHMaster objSalesH = objSalesMaster.objSalesH;

                    decimal payAmount = 0;
                    List<CouponH> lstCouponH = new List<CouponH>();
                    List<CouponH> listCouponHData = objSalesMaster.pCouponHList;
                    if (listCouponHData != null && listCouponHData.Count > 0)
                    {
                        for (int i = 0; i < listCouponHData.Count; i++)
                        {
                            CouponH modelH = listCouponHData[i];

                            string excludePatyJson = modelH.excludePayJson;
                            if (!string.IsNullOrEmpty(excludePatyJson))
                            {
                                // The pay amount is recomputed for each coupon. When the coupon
                                // lists excluded payments, GetSalesAmt works it out from
                                // excludePayJson and the payments. Otherwise it is the sum of
                                // every PayAmt.
                                payAmount = GetSalesAmt(excludePatyJson, objSalesMaster.lstSalesPay);
                            }
                            else
                            {
                                payAmount = objSalesMaster.lstSalesPay.Sum(p => p.PayAmt);
                            }

                            // Only coupons with posSendCoupon "1" or "3" are checked, and all
                            // others are skipped.
                            if (modelH.posSendCoupon == "1" || modelH.posSendCoupon == "3")
                            {
                                // With posSupportCust "1", the sale needs a customer id. In both
                                // branches, posCheckAmt "1" adds a minimum: with posSalesAmt at
                                // 100, a payAmount of 99.99 moves on to the next coupon and 100
                                // returns true.
                                if (modelH.posSupportCust == "1")
                                {
                                    // A null objSalesH throws here, inside the try, and the method
                                    // ends with false.
                                    if (string.IsNullOrEmpty(objSalesH.CustId)) continue;
                                    if (modelH.posCheckAmt == "1")
                                    {
                                        if (payAmount >= modelH.posSalesAmt)
                                        {
                                            return true;
                                        }
                                        continue;
                                    }
                                    return true;
                                }
                                else
                                {
                                    if (modelH.posCheckAmt == "1")
                                    {
                                        if (payAmount >= modelH.posSalesAmt)
                                        {
                                            return true;
                                        }
                                        continue;
                                    }
                                    return true;
                                }
                            }
                        }
                        return false;
                    }
                    return false;
                }
            }
            catch { }
            return false;
        }

        //美容师信息保存
        public bool SaveBeauty(BeautyMaster beauty)
        {
            // DelBeautyById is called directly, not queued in lstCommand, so it is not part of the
            // transaction run below.
            dalH.DelBeautyById(beauty.id);
       
            List<DBSQLCommand> lstCommand = new List<DBSQLCommand>();
            lstCommand.Add(dalH.AddBeauty(beauty));
            // The transaction contains only the insert. Its boolean result is the method's result.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstCommand);
        }

        //获取本地记录的美容师
        public List<BeautyMaster> GetListBeautys()
        {
            return dalH.GetListBeauty();
        }

        //删除美容师
        public void DeleteBeauty(string id)
        {
            dalH.DelBeautyById(id);
        }

        //批量删除美容师
        public void DeleteBeautyByIds(List<string> ids)
        {
            dalH.DelBeautyByIds(ids);
        }

        //保存销售提成信息
        private void SaveSalesDetailBonus(SalesCommonMaster objCommon, List<DBSQLCommand> lstCommand, SalesDetailMaster objDetail)
        {
            // Rewrites every bonus row of the detail from the header and the detail line before
            // queuing it. Nothing is queued when the detail has no bonus rows.
            if (objDetail.LstDetailBonus != null && objDetail.LstDetailBonus.Count > 0)
            {
                bool isPayTime = false;
                // payType becomes "0" when any payment has code "RB" and "1" otherwise.
                // lstSalesPay must not be null, and every PayCode must be non-null, because Equals
                // is called on it.
                if (objCommon.lstSalesPay.Find(p => p.PayCode.Equals("RB")) != null)
                {
                    isPayTime = true;
                }
                foreach (SalesDetailBonusMaster info in objDetail.LstDetailBonus)
                {
                    info.transId = objCommon.objSalesH.Id;
                    info.transCode = objCommon.objSalesH.SalesNo;
                    info.payType = isPayTime ? "0" : "1";
                    info.salesQty = objDetail.SalesQty;
                    info.salesPrice = objDetail.RetailPrice;
                    // Example: RetailPrice 12.5 × SalesQty 3 gives 37.50, while realSalesAmt takes
                    // the detail's discounted SalesAmt.
                    info.retailAmt = decimal.Round(objDetail.RetailPrice * objDetail.SalesQty, 2);
                    info.realSalesAmt = objDetail.SalesAmt;
                    // campaignAmt is the sum of the "SingleDiscAmt" and "FullDiscAmt" entries, and
                    // a missing key counts as 0. Example: 2 and 3.5 give 5.5. When DisKeyValues is
                    // null, the row keeps its existing campaignAmt.
                    if (objDetail.DisKeyValues != null)
                    {
                        Dictionary<string, decimal> dict = objDetail.DisKeyValues;

                        decimal itemdisc_amt = 0.00M;
                        decimal grandtotal_amt = 0.00M;
                        decimal campaignAmt = 0.00M;
                        foreach (KeyValuePair<string, decimal> kvp in dict)
                        {
                            switch (kvp.Key.ToString())
                            {
                                case "SingleDiscAmt":
                                    itemdisc_amt = kvp.Value;
                                    break;
                                case "FullDiscAmt":
                                    grandtotal_amt = kvp.Value;
                                    break;
                            }
                        }
                        campaignAmt += itemdisc_amt + grandtotal_amt;
                        info.campaignAmt = campaignAmt;
                    }
                    lstCommand.Add(dalH.AddSalesDetailBonus(info));
                }
            }
        }

        private void SaveReturnSalesDetailBonus(List<SalesPayMaster> lstSalesPay, List<DBSQLCommand> lstCommand, SalesDetailMaster objDetail)
        {
            // Matches SaveSalesDetailBonus, except that the transaction id and code come from the
            // detail line and the payments come from the list passed in.
            if (objDetail.LstDetailBonus != null && objDetail.LstDetailBonus.Count > 0)
            {
                bool isPayTime = false;
                if (lstSalesPay.Find(p => p.PayCode.Equals("RB")) != null)
                {
                    isPayTime = true;
                }
                foreach (SalesDetailBonusMaster info in objDetail.LstDetailBonus)
                {
                    info.transId = objDetail.SalesId;
                    info.transCode = objDetail.SalesNo;
                    info.payType = isPayTime ? "0" : "1";
                    info.salesQty = objDetail.SalesQty;
                    info.salesPrice = objDetail.RetailPrice;
                    info.retailAmt = decimal.Round(objDetail.RetailPrice * objDetail.SalesQty, 2);
                    info.realSalesAmt = objDetail.SalesAmt;

                    if (objDetail.DisKeyValues != null)
                    {
                        Dictionary<string, decimal> dict = objDetail.DisKeyValues;

                        decimal itemdisc_amt = 0.00M;
                        decimal grandtotal_amt = 0.00M;
                        decimal campaignAmt = 0.00M;
                        foreach (KeyValuePair<string, decimal> kvp in dict)
                        {
                            switch (kvp.Key.ToString())
                            {
                                case "SingleDiscAmt":
                                    itemdisc_amt = kvp.Value;
                                    break;
                                case "FullDiscAmt":
                                    grandtotal_amt = kvp.Value;
                                    break;
                            }
                        }
                        campaignAmt += itemdisc_amt + grandtotal_amt;
                        info.campaignAmt = campaignAmt;
                    }
                    // The remark stores the number of the original sale being returned.
                    info.remark = objDetail.ReturnSalesNo;
                    lstCommand.Add(dalH.AddSalesDetailBonus(info));
                }
            }
        }

        /// <summary>
        /// 保存到交班表中
        /// </summary>
        /// <param name="objCommon"></param>
        /// <param name="returnObjCommon"></param>
        /// <param name="returnYun"></param>
        /// <param name="lstCommand"></param>
        /// <param name="listOtherPay">特殊情况如：开钱箱等</param>
        /// <param name="salesAmt">如果是退货要传入SalesHMaster，金额应该是该笔单据金额；VO：单据金额，R：退货单金额（特殊单据--开钱箱等小于10分钱的单据也要操作）</param>
        public void SaveHandoverDetail(SalesCommonMaster objCommon, ReturnSaveMethodModel returnObjCommon, YunReturnPrintMaster returnYun, List<DBSQLCommand> lstCommand, List<SalesPayMaster> listOtherPay = null, decimal salesAmt = 0.000M)
        {
            // Chooses one payment list and document amount. Later sources override earlier ones in
            // this order: objCommon, returnObjCommon, returnYun, then listOtherPay with salesAmt.
            // For example, passing both objCommon and listOtherPay records listOtherPay with
            // salesAmt.
            List<SalesPayMaster> lstPay = null;
            decimal examAmt = 0.000M;
            if (objCommon != null && objCommon.lstSalesPay != null && objCommon.objSalesH != null)
            {
                lstPay = objCommon.lstSalesPay;
                examAmt = objCommon.objSalesH.SalesAmt;
            }
            if (returnObjCommon != null && returnObjCommon.LstSalesPay != null && returnObjCommon.objReturnSalesH != null)
            {
                lstPay = returnObjCommon.LstSalesPay;
                examAmt = returnObjCommon.objReturnSalesH.SalesAmt;
            }

            if (returnYun != null && returnYun.posSalespay != null && returnYun.posSalesh != null)
            {
                lstPay = returnYun.posSalespay;
                examAmt = returnYun.posSalesh.SalesAmt;
            }

            if (listOtherPay != null && listOtherPay.Count > 0)
            {
                lstPay = listOtherPay;
                examAmt = salesAmt;
            }

            if (lstPay != null && lstPay.Count > 0)
            {
                foreach (SalesPayMaster payInfo in lstPay)
                {
                    HandoverDetailMater objHDInfo = new HandoverDetailMater();
                    objHDInfo.DocNo = payInfo.SalesNo;
                    objHDInfo.DocType = payInfo.SalesType;
                    // Document types in the first set get TAType "T", and those in the second set
                    // get "A". Any other type, or an empty one, leaves TAType unset.
                    if (!string.IsNullOrEmpty(objHDInfo.DocType))
                    {
                        string docType = objHDInfo.DocType;
                        if (docType == "S" || docType == "R" || docType == "RCU" || docType == "V" || docType == "IC" ||
                            docType == "OC" || docType == "CP" || docType == "SZHK" || docType == "TU")
                        {
                            objHDInfo.TAType = "T";
                        }
                        if (docType == "FIN" || docType == "FOUT" || docType == "TP" || docType == "TR" || docType == "PRECP" ||
                            docType == "YDS" || docType == "YDR" || docType == "PCP" || docType == "SCP")
                        {
                            objHDInfo.TAType = "A";
                        }
                    }
                    // When a payment has no Id, a fresh GUID becomes the DocId. The row Id joins
                    // DocId and PayCode, for example "P01" + "CASH" gives "P01CASH".
                    objHDInfo.DocId = string.IsNullOrEmpty(payInfo.Id) ? Utils.GuidToStringID() : payInfo.Id;
                    objHDInfo.PayDate = payInfo.PayDate;
                    objHDInfo.PayAmt = payInfo.PayAmt;
                    // DocAmt is the whole document amount and is repeated on every payment row,
                    // while PayAmt is that payment's share.
                    objHDInfo.DocAmt = examAmt;
                    objHDInfo.PayCode = payInfo.PayCode;
                    objHDInfo.PayName = payInfo.PayName;
                    objHDInfo.PayTime = payInfo.CreatedTime;
                    objHDInfo.Id = objHDInfo.DocId + objHDInfo.PayCode;
                    // The handover code and id come from the CommonParam singleton, so they must
                    // be set for the current shift before this runs.
                    objHDInfo.HandoverCode = CommonParam.GetInstance().HandoverCode;
                    objHDInfo.CreatedBy = payInfo.CreatedBy;
                    objHDInfo.CreatedTime = payInfo.CreatedTime;
                    objHDInfo.HandoverId = CommonParam.GetInstance().HandoverHId;
                    objHDInfo.POSId = payInfo.POSId;
                    objHDInfo.StoreId = payInfo.StoreId;
                    objHDInfo.StoreName = payInfo.StoreName;
                    lstCommand.Add(HandoverDetailBLL.GetInstance().Add(objHDInfo));
                }
            }
        }

        /// <summary>
        /// 批量新增收银单据支付方式
        /// </summary>
        /// <param name="lstCommand"></param>
        /// <param name="listOtherPay"></param>
        public void SaveHandoverDetailExtend(List<DBSQLCommand> lstCommand, List<SalesPayMaster> listOtherPay = null)
        {
            // Records each payment in listOtherPay as its own handover row and queues nothing when
            // the list is null or empty.
            List<SalesPayMaster> lstPay = null;
            if (listOtherPay != null && listOtherPay.Count > 0)
            {
                lstPay = listOtherPay;
            }

            if (lstPay != null && lstPay.Count > 0)
            {
                foreach (SalesPayMaster payInfo in lstPay)
                {
                    HandoverDetailMater objHDInfo = new HandoverDetailMater();
                    objHDInfo.DocNo = payInfo.SalesNo;
                    objHDInfo.DocType = payInfo.SalesType;
                    if (!string.IsNullOrEmpty(objHDInfo.DocType))
                    {
                        string docType = objHDInfo.DocType;
                        if (docType == "S" || docType == "R" || docType == "RCU" || docType == "V" || docType == "IC" ||
                            docType == "OC" || docType == "CP" || docType == "SZHK" || docType == "TU")
                        {
                            objHDInfo.TAType = "T";
                        }
                        if (docType == "FIN" || docType == "FOUT" || docType == "TP" || docType == "TR" || docType == "PRECP" ||
                            docType == "YDS" || docType == "YDR" || docType == "PCP" || docType == "SCP")
                        {
                            objHDInfo.TAType = "A";
                        }
                    }
                    objHDInfo.DocId = string.IsNullOrEmpty(payInfo.Id) ? Utils.GuidToStringID() : payInfo.Id;
                    objHDInfo.PayDate = payInfo.PayDate;
                    objHDInfo.PayAmt = payInfo.PayAmt;
                    // There is no document total here, so each row's DocAmt equals its own PayAmt.
                    objHDInfo.DocAmt = payInfo.PayAmt;
                    objHDInfo.PayCode = payInfo.PayCode;
                    objHDInfo.PayName = payInfo.PayName;
                    objHDInfo.PayTime = payInfo.CreatedTime;
                    objHDInfo.Id = objHDInfo.DocId + objHDInfo.PayCode;
                    objHDInfo.HandoverCode = CommonParam.GetInstance().HandoverCode;
                    objHDInfo.CreatedBy = payInfo.CreatedBy;
                    objHDInfo.CreatedTime = payInfo.CreatedTime;
                    objHDInfo.HandoverId = CommonParam.GetInstance().HandoverHId;
                    objHDInfo.POSId = payInfo.POSId;
                    objHDInfo.StoreId = payInfo.StoreId;
                    objHDInfo.StoreName = payInfo.StoreName;
                    lstCommand.Add(HandoverDetailBLL.GetInstance().Add(objHDInfo));
                }
            }
        }
    }
}
