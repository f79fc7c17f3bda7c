/*
 * Records an online return of a sale, without refunding coupons, and posts it to the cloud before
 * anything is written locally. SaveReturnByPartTicketYun turns the request model into a negative
 * sales header numbered "R" plus the next sales number. It rewrites each returned detail in place
 * as a negative line and derives stock ledger rows, a point ledger row, pay lines and salesman
 * bonus rows from it. Each record is both queued as a DBSQLCommand and attached to a
 * YunReturnMaster payload, which is serialized to camelCase JSON and passed to
 * ItemBLL.PosYunReturn. The queued commands are handed back in listCommand only when that call
 * succeeds and its code is not "1"; none run inside the method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using DrasaRia.Common;
using DrasaRia.TLog;
using DrasaRia.ItemManage.DAL;
using DrasaRia.SysManage.BLL;
using DrasaRia.API;
using DrasaRia.ResultModel;

namespace DrasaRia.ItemManage.BLL
{
    /// <summary>
    /// 在线退货
    /// </summary>
    public partial class SalesCommonBLL
    {
        #region 分摊退款-退货，不退券
        /// <summary>
        /// [在线退货-不退优惠券-部分退/全部退][分摊退款]
        /// </summary>
        /// <returns></returns>
        public ResultModelReturn<string> SaveReturnByPartTicketYun(ReturnSaveMethodModel returnSaveMethodModel, bool isRefundAll, List<SalesPayMaster> lstSalesPays, bool bRefundAll)
        {
            // A null model yields null rather than a failed result, and the pay-line check near
            // the end also returns null, so callers must test for null as well as IsSuccess.
            if (returnSaveMethodModel != null)
            {
                ResultModelReturn<string> retModel = new ResultModelReturn<string>();
                // Cache of the original sale's stock ledger rows. SelectStockLedger loads it the
                // first time a returned line needs batch data, and later lines reuse it; if a load
                // comes back empty, it is tried again on the next line that needs it.
                List<StockLedgerMaster> lstSelectQty = new List<StockLedgerMaster>();
                // Cloud payload: salesNo is the original sale number from the request, while the
                // new header, details, ledger rows, pays and bonuses are attached to it as they
                // are built below.
                YunReturnMaster objPosData = new YunReturnMaster();
                objPosData.pcBatchNo = returnSaveMethodModel.strPcbatchNo;
                objPosData.salesNo = returnSaveMethodModel.strSalesNo;
                objPosData.orderType = "S";
                objPosData.posId = returnSaveMethodModel.objReturnSalesH.POSId;
                objPosData.posType = returnSaveMethodModel.objReturnSalesH.POSType;
                // Running total of the negative apportioned amounts given to every line except the
                // last in the apportioned-refund branch. The last line takes lastReturnAmt + sum,
                // so rounding leaves no gap between the line amounts and the refund.
                decimal sum;
                sum = 0;
                PaymentMaster pm = new PaymentMaster();
                // The refund payment type is looked up only when the refund is not mirrored from
                // the original pay lines. When isRefundAll is true and lstSalesPays has entries,
                // pm stays the empty instance created above, so later reads of pm.PayName and
                // pm.PayCode see its defaults.
                if (!isRefundAll || lstSalesPays == null || lstSalesPays.Count <= 0)
                {
                    //退货获取退货支付类别
                    pm = PaymentBLL.GetInstance().GetModelPayCode(returnSaveMethodModel.curPayment.PayCode);
                    // When GetModelPayCode finds nothing for the chosen pay code, the return stops
                    // here, before any id or number is assigned, with a message naming
                    // curPayment.PayName.
                    if (pm == null)
                    {
                        retModel.IsSuccess = false;
                        retModel.ErrorMessage = string.Format("未开启{0}退款支付方式!", returnSaveMethodModel.curPayment.PayName);
                        return retModel;
                    }
                }
                // Every insert and update built below is collected here in build order. The method
                // never executes them; the list reaches the caller only after the cloud call
                // accepts the payload.
                List<DBSQLCommand> lstDbSqlCommand = new List<DBSQLCommand>();

                // Id and number must be assigned first, because the point record, every detail,
                // every ledger row and every pay line copy objReturnSalesH.Id and SalesNo.
                // SalesType is fixed to "R" on the next line, which makes every later SalesType ==
                // "R" test in this method true.
                returnSaveMethodModel.objReturnSalesH.Id = Utils.GuidToStringID();
                returnSaveMethodModel.objReturnSalesH.SalesType = "R";
                // The number is "R" followed by whatever GetMaxSalesNo returns for this POS;
                // isDisorderSalesNo is passed through unchanged.
                returnSaveMethodModel.objReturnSalesH.SalesNo = "R" + SalesHBLL.GetInstance().GetMaxSalesNo(returnSaveMethodModel.objReturnSalesH.POSId, returnSaveMethodModel.isDisorderSalesNo);

                #region 处理积分信息
                // Links the point record to the new header id; its store fields and transCode are
                // filled later, in the point ledger section.
                if (returnSaveMethodModel.objPoint != null && returnSaveMethodModel.isReturnPoint)
                {
                    returnSaveMethodModel.objPoint.transId = returnSaveMethodModel.objReturnSalesH.Id;
                }
                #endregion
                #region 退款分摊处理
                // RetailAmt is always stored negative. With isBHDBAmt the header's own value is
                // kept and only its sign is forced. Otherwise it is rebuilt from the returned
                // lines, each rounded to two places before summing: 2 units at 9.99 plus 1 at 5.50
                // give 19.98 + 5.50 = 25.48, stored as -25.48.
                if (returnSaveMethodModel.isBHDBAmt)
                {
                    returnSaveMethodModel.objReturnSalesH.RetailAmt = -Math.Abs(returnSaveMethodModel.objReturnSalesH.RetailAmt);
                }
                else
                {
                    returnSaveMethodModel.objReturnSalesH.RetailAmt = -Math.Abs(returnSaveMethodModel.lstDetail.Sum(p => Math.Round((p.ReturnQty ?? 0) * p.RetailPrice, 2)));
                }
                // Set to the negated lastReturnAmt only when points were converted to cash. The
                // single pay line later uses it, so the point-cash part is kept out of the money
                // refunded.
                decimal ss = 0;
                // Header SalesAmt and PayAmt come from lastReturnAmt, the amount actually
                // refunded, not from the line totals. When part of the sale was paid with points
                // converted to cash, that amount is added back: lastReturnAmt 80 and
                // pointCashInAmt 5 give SalesAmt = PayAmt = -85 and ss = -80.
                if (returnSaveMethodModel.isFenTanReturnAmt)
                {
                    if (returnSaveMethodModel.pointCashInAmt != 0)
                    {
                        decimal returnAmt = -returnSaveMethodModel.lastReturnAmt;
                        ss = returnAmt;
                        // A stored-value card refund writes the literal card name into PayInfo
                        // instead of pm.PayName.
                        if (returnSaveMethodModel.returnPayTypeName == "储值卡")
                        {
                            returnSaveMethodModel.objReturnSalesH.PayInfo = string.Format("积分抵现:" + -returnSaveMethodModel.pointCashInAmt + ";{0}:{1};", "储值卡", returnAmt);
                        }
                        else
                        {
                            returnSaveMethodModel.objReturnSalesH.PayInfo = string.Format("积分抵现:" + -returnSaveMethodModel.pointCashInAmt + ";{0}:{1};", pm.PayName, returnAmt);
                        }
                        returnSaveMethodModel.objReturnSalesH.SalesAmt = -(returnSaveMethodModel.lastReturnAmt + DataParse.GetDecimal(returnSaveMethodModel.pointCashInAmt));
                        returnSaveMethodModel.objReturnSalesH.PayAmt = -(returnSaveMethodModel.lastReturnAmt + DataParse.GetDecimal(returnSaveMethodModel.pointCashInAmt));
                    }
                    else
                    {
                        returnSaveMethodModel.objReturnSalesH.SalesAmt = -returnSaveMethodModel.lastReturnAmt;
                        returnSaveMethodModel.objReturnSalesH.PayAmt = -returnSaveMethodModel.lastReturnAmt;
                        if (returnSaveMethodModel.returnPayTypeName == "储值卡")
                        {
                            returnSaveMethodModel.objReturnSalesH.PayInfo = string.Format("{0}:{1};", "储值卡", -returnSaveMethodModel.lastReturnAmt);
                        }
                        else
                        {
                            returnSaveMethodModel.objReturnSalesH.PayInfo = string.Format("{0}:{1};", pm.PayName, -returnSaveMethodModel.lastReturnAmt);
                        }
                    }
                }
                else
                {
                    // Without apportioning, the header amounts are computed the same way, but
                    // PayInfo always uses pm.PayName, with no separate stored-value-card case.
                    if (returnSaveMethodModel.pointCashInAmt != 0)
                    {
                        decimal returnAmt = -returnSaveMethodModel.lastReturnAmt;
                        ss = returnAmt;
                        returnSaveMethodModel.objReturnSalesH.PayInfo = string.Format("积分抵现:" + -returnSaveMethodModel.pointCashInAmt + ";{0}:{1};", pm.PayName, returnAmt);
                        returnSaveMethodModel.objReturnSalesH.SalesAmt = -(returnSaveMethodModel.lastReturnAmt + DataParse.GetDecimal(returnSaveMethodModel.pointCashInAmt));
                        returnSaveMethodModel.objReturnSalesH.PayAmt = -(returnSaveMethodModel.lastReturnAmt + DataParse.GetDecimal(returnSaveMethodModel.pointCashInAmt));
                    }
                    else
                    {
                        returnSaveMethodModel.objReturnSalesH.SalesAmt = -returnSaveMethodModel.lastReturnAmt;
                        returnSaveMethodModel.objReturnSalesH.PayAmt = -returnSaveMethodModel.lastReturnAmt;
                        returnSaveMethodModel.objReturnSalesH.PayInfo = string.Format("{0}:{1};", pm.PayName, returnSaveMethodModel.objReturnSalesH.PayAmt);
                    }
                }
                returnSaveMethodModel.objReturnSalesH.ChangeAmt = 0;
                // Remark is written by up to three checks in turn, and the last one that matches
                // wins: first the stored-value card note with the absolute PayAmt, then the "RB"
                // pay code together with boolCustCharge, then isJiZhang.
                if (returnSaveMethodModel.returnPayTypeName == "储值卡")
                {
                    returnSaveMethodModel.objReturnSalesH.Remark = "会员卡号:" + returnSaveMethodModel.objReturnSalesH.CustCode + "退货时退款到储值卡，金额为:"
                    + Math.Abs(returnSaveMethodModel.objReturnSalesH.PayAmt).ToString();
                }
                if (pm.PayCode == "RB" && returnSaveMethodModel.boolCustCharge)
                {
                    returnSaveMethodModel.objReturnSalesH.Remark = "现金方式对账-赊账退货";
                }

                //入账退货备注
                if (returnSaveMethodModel.isJiZhang)
                {
                    returnSaveMethodModel.objReturnSalesH.Remark = "记账方式退货(系统平账)";
                }
                //退货成本金额
                if (returnSaveMethodModel.lstDetail != null)
                {
                    // Provisional cost, -(round(Σ CostPrice × ReturnQty, 2)). Near the end it is
                    // replaced by the sum of the details' CostAmt, which can differ because
                    // formula lines may have their cost recalculated in the loop.
                    returnSaveMethodModel.objReturnSalesH.CostAmt = -(Math.Round(returnSaveMethodModel.lstDetail.Sum(p => p.CostPrice * (p.ReturnQty ?? 0)), 2));
                }
                //退货原单积分信息
                returnSaveMethodModel.objReturnSalesH.BeforeTTLPoint = returnSaveMethodModel.beforeTTLPoint;
                returnSaveMethodModel.objReturnSalesH.IsUpload = 1;

                //如果支付方式不允许获得积分，退货获得的积分为0
                if (returnSaveMethodModel.curPayment != null && returnSaveMethodModel.curPayment.IsAllowPoint == false)
                {
                    // When the refund payment does not allow points, the return carries no point
                    // value; a null curPayment leaves TTLPointValue as it came in.
                    returnSaveMethodModel.objReturnSalesH.TTLPointValue = 0;
                }

                //全部退款时保留表头折扣，否则折扣为0
                if (bRefundAll && returnSaveMethodModel.objReturnSalesH.SalesType == "R")
                {
                    // SalesType is already "R", so this choice depends only on bRefundAll. A full
                    // refund keeps the header's single-item and whole-order discount totals as
                    // received; any other refund clears both.
                    returnSaveMethodModel.objReturnSalesH.SingleTTLDiscAmt = returnSaveMethodModel.objReturnSalesH.SingleTTLDiscAmt;
                    returnSaveMethodModel.objReturnSalesH.FullOrderTTLDiscAmt = returnSaveMethodModel.objReturnSalesH.FullOrderTTLDiscAmt;
                }
                else
                {
                    returnSaveMethodModel.objReturnSalesH.SingleTTLDiscAmt = 0;
                    returnSaveMethodModel.objReturnSalesH.FullOrderTTLDiscAmt = 0;
                }

                #region 积分流水
                // A point ledger row is queued only when the refund payment allows points, points
                // are being returned and a point record exists. AddReturn gets 1 when points were
                // converted to cash and 0 otherwise, and only the 0 case puts the record into the
                // payload's posCustpointledger.
                if (returnSaveMethodModel.curPayment != null && returnSaveMethodModel.curPayment.IsAllowPoint && returnSaveMethodModel.isReturnPoint && returnSaveMethodModel.objPoint != null)
                {
                    returnSaveMethodModel.objPoint.beforePointValue = returnSaveMethodModel.objReturnSalesH.BeforeTTLPoint;

                    if (returnSaveMethodModel.pointCashInAmt != 0)
                    {
                        returnSaveMethodModel.objPoint.storeCode = returnSaveMethodModel.objReturnSalesH.StoreCode;
                        returnSaveMethodModel.objPoint.storeSysCode = returnSaveMethodModel.objReturnSalesH.storeSysCode;
                        returnSaveMethodModel.objPoint.isUpload = 1;
                        // transCode defaults to the new return number only when the caller left it
                        // empty.
                        if (string.IsNullOrEmpty(returnSaveMethodModel.objPoint.transCode))
                        {
                            returnSaveMethodModel.objPoint.transCode = returnSaveMethodModel.objReturnSalesH.SalesNo;
                        }
                        lstDbSqlCommand.Add(dalPointLedger.AddReturn(returnSaveMethodModel.objPoint, 1));

                        SalesPayMaster newsp = new SalesPayMaster();
                        PaymentMaster newpm = PaymentBLL.GetInstance().GetModelPayCode("PC");
                        if (newpm != null)
                        {
                            newsp.PayCode = newpm.PayCode;
                            newsp.PayId = newpm.Id;
                            newsp.PayName = newpm.PayName;
                            newsp.SalesType = returnSaveMethodModel.objReturnSalesH.SalesType;
                            newsp.AllowPoint = newpm.AllowPoint;
                            newsp.ChangeFlag = 0;
                            newsp.SalesNo = returnSaveMethodModel.objReturnSalesH.SalesNo;
                            newsp.SalesId = returnSaveMethodModel.objReturnSalesH.Id;
                            newsp.StoreId = returnSaveMethodModel.objReturnSalesH.StoreId;
                            newsp.StoreCode = returnSaveMethodModel.objReturnSalesH.StoreCode;
                            newsp.storeSysCode = returnSaveMethodModel.objReturnSalesH.storeSysCode;
                            newsp.CreatedBy = returnSaveMethodModel.objReturnSalesH.CreatedBy;//操作员
                            newsp.CreatedTime = Utils.CurrentDateTimeToString;
                            newsp.Id = Utils.GuidToStringID();
                            newsp.IsUpload = 0;
                            newsp.PayAmt = -DataParse.GetDecimal(returnSaveMethodModel.pointCashInAmt);
                            newsp.PayDate = returnSaveMethodModel.objReturnSalesH.SalesDate;

                            newsp.POSId = returnSaveMethodModel.objReturnSalesH.POSId;
                            newsp.LineNo = 1;
                            newsp.StoreName = returnSaveMethodModel.objReturnSalesH.StoreName;
                            newsp.HandoverId = returnSaveMethodModel.strHandoverId;
                            newsp.CashierId = returnSaveMethodModel.staffMaster.Id;
                            newsp.CashierCode = returnSaveMethodModel.staffMaster.StaffCode;
                            newsp.CashierName = returnSaveMethodModel.staffMaster.StaffName;
                            newsp.SalesTypeName = "退货单据";
                            newsp.PayTransId = "";
                        }
                    }
                    else
                    {
                        returnSaveMethodModel.objPoint.storeCode = returnSaveMethodModel.objReturnSalesH.StoreCode;
                        returnSaveMethodModel.objPoint.storeSysCode = returnSaveMethodModel.objReturnSalesH.storeSysCode;
                        returnSaveMethodModel.objPoint.isUpload = 1;
                        if (string.IsNullOrEmpty(returnSaveMethodModel.objPoint.transCode))
                        {
                            returnSaveMethodModel.objPoint.transCode = returnSaveMethodModel.objReturnSalesH.SalesNo;
                        }
                        lstDbSqlCommand.Add(dalPointLedger.AddReturn(returnSaveMethodModel.objPoint, 0));
                        objPosData.posCustpointledger = returnSaveMethodModel.objPoint;
                    }
                }
                #endregion
                #region 退货明细
                // These are class members, not locals, so they are reset on every call and keep
                // the last call's details and ledger rows afterwards. The loop fills them, and
                // they become the payload's posSalesdetail and posStockledger.
                salesDetailList = new List<SalesDetailMaster>();
                stockLedgerList = new List<StockLedgerMaster>();
                //退货明细行号
                int tiTemno = 1;
                // Each request detail is rewritten in place into its return line, so after the
                // loop lstDetail holds the new negative lines that the bonus mapping and header
                // totals read. Line numbers start at 1 and advance once per detail, however many
                // stock rows that detail produces.
                foreach (SalesDetailMaster objDetail in returnSaveMethodModel.lstDetail)
                {
                    // The original sale line id is captured before id is replaced with a new GUID,
                    // and salesDetailBackId takes precedence when present. This id becomes
                    // ReturnSalesItemId, drives the returnable-quantity update and matches mapped
                    // ledger rows.
                    string strOrgId = objDetail.id;
                    if (!string.IsNullOrEmpty(objDetail.salesDetailBackId))
                    {
                        if (strOrgId != objDetail.salesDetailBackId)
                        {
                            strOrgId = objDetail.salesDetailBackId;
                        }
                    }
                    objDetail.HandoverId = returnSaveMethodModel.objReturnSalesH.HandoverId;
                    objDetail.SalesType = returnSaveMethodModel.objReturnSalesH.SalesType;
                    objDetail.id = Utils.GuidToStringID();
                    objDetail.SalesId = returnSaveMethodModel.objReturnSalesH.Id;
                    objDetail.SalesNo = returnSaveMethodModel.objReturnSalesH.SalesNo;
                    objDetail.Define3 = objDetail.Define3;//原单会员卡号
                    // Contact info is appended to the member card number as "card,contact", or
                    // used alone when there is no card number. A result longer than 50 characters
                    // is cut to its first 49.
                    if (!string.IsNullOrEmpty(objDetail.Define4))//原单联系方式
                    {
                        if (!string.IsNullOrEmpty(objDetail.Define3))
                        {
                            objDetail.Define3 += "," + objDetail.Define4;
                        }
                        else
                        {
                            objDetail.Define3 = objDetail.Define4;
                        }
                    }
                    if (!string.IsNullOrEmpty(objDetail.Define3) && objDetail.Define3.Length > 50)
                    {
                        objDetail.Define3 = objDetail.Define3.Substring(0, 49);
                    }
                    // SalesAmt is negated by one of three rule sets, chosen first by
                    // isReturnDeduct and then by isFenTanReturnAmt. Every branch compares
                    // ReturnQty against the original SalesQty, which is why SalesQty is
                    // overwritten only after this block.
                    if (returnSaveMethodModel.isReturnDeduct)
                    {

                        // With apportioning, the incoming SalesAmt is simply negated. Otherwise a
                        // full-quantity line keeps its amount, rounded to two places unless
                        // isReturnAll is set. A partial line is repriced as ReturnQty ×
                        // SalesPrice: 2 of 5 units at 3.333 give -6.67, while isReturnAll keeps
                        // -|SalesAmt|.
                        if (returnSaveMethodModel.isFenTanReturnAmt)
                        {
                            objDetail.SalesAmt = -objDetail.SalesAmt;
                        }
                        else if (Math.Abs(objDetail.SalesQty) == Math.Abs(DataParse.GetDecimal(objDetail.ReturnQty, 3)))
                        {
                            objDetail.SalesAmt = returnSaveMethodModel.isReturnAll ? -Math.Abs(objDetail.SalesAmt) : -Math.Round(objDetail.SalesAmt, 2);
                        }
                        else
                        {
                            objDetail.SalesAmt = returnSaveMethodModel.isReturnAll ? -Math.Abs(objDetail.SalesAmt) : -decimal.Round((objDetail.ReturnQty ?? 0) * objDetail.SalesPrice, 2);
                        }
                    }
                    else if (returnSaveMethodModel.isFenTanReturnAmt)
                    {
                        // Apportioned refund: each line except the last gets its share of
                        // lastReturnAmt in proportion to its value within returnAmt, rounded to
                        // two places and added to sum. The line at the end of lstDetail takes what
                        // remains. With returnAmt 100, lastReturnAmt 90 and lines worth 60 and 40,
                        // the first gets -54 and sum becomes -54; the last gets -round(90 - 54) =
                        // -36, totalling -90.
                        if (objDetail == returnSaveMethodModel.lstDetail[returnSaveMethodModel.lstDetail.Count - 1])
                        {
                            objDetail.SalesAmt = -Math.Round(returnSaveMethodModel.lastReturnAmt + sum, 2);
                            // SalesPrice is derived again from the apportioned amount, so price
                            // times quantity matches the share: -36 over 2 returned units gives
                            // 18.00.
                            objDetail.SalesPrice = Math.Abs(Math.Round(DataParse.GetDecimal(objDetail.SalesAmt / objDetail.ReturnQty), 2));
                        }
                        else
                        {
                            // A full-quantity line is scaled from its recorded SalesAmt; a partial
                            // line is scaled from SalesPrice × ReturnQty.
                            if (Math.Abs(objDetail.SalesQty) == Math.Abs(DataParse.GetDecimal(objDetail.ReturnQty, 3)))
                            {
                                objDetail.SalesAmt = -Math.Round(DataParse.GetDecimal(objDetail.SalesAmt / returnSaveMethodModel.returnAmt * returnSaveMethodModel.lastReturnAmt), 2);
                            }
                            else
                            {
                                objDetail.SalesAmt = -Math.Round(DataParse.GetDecimal((objDetail.SalesPrice * objDetail.ReturnQty) / returnSaveMethodModel.returnAmt * returnSaveMethodModel.lastReturnAmt), 2);
                            }
                            objDetail.SalesPrice = Math.Abs(Math.Round(DataParse.GetDecimal(objDetail.SalesAmt / objDetail.ReturnQty), 2));
                            sum += objDetail.SalesAmt;
                        }
                    }
                    else
                    {
                        // Without deduction or apportioning, a full-quantity line keeps its own
                        // amount, negated. A partial line is repriced as ReturnQty × SalesPrice
                        // unless isReturnAll keeps the whole amount.
                        if (Math.Abs(objDetail.SalesQty) == Math.Abs((DataParse.GetDecimal(objDetail.ReturnQty, 3))))
                        {
                            objDetail.SalesAmt = -Math.Abs(objDetail.SalesAmt);
                        }
                        else
                        {
                            objDetail.SalesAmt = returnSaveMethodModel.isReturnAll ? -Math.Abs(objDetail.SalesAmt) : -decimal.Round((objDetail.ReturnQty ?? 0) * objDetail.SalesPrice, 2);
                        }
                    }
                    // From here on SalesQty is the negative returned quantity (3 returned gives
                    // -3), and the cost, profit and stock quantities below are derived from it.
                    // ShopPrice and ShopAmt mirror the final price and amount.
                    objDetail.SalesQty = -(objDetail.ReturnQty ?? 0);
                    objDetail.SalesDate = returnSaveMethodModel.objReturnSalesH.SalesDate;
                    objDetail.ShopPrice = objDetail.SalesPrice;
                    objDetail.ShopAmt = objDetail.SalesAmt;
                    // ReturnSalesItemId points at the original line; ReturnSalesId and
                    // ReturnSalesNo are copied from the header and identify the sale being
                    // returned, later used to update returnable quantities and find mapped ledger
                    // rows.
                    objDetail.ReturnSalesItemId = strOrgId;
                    objDetail.ReturnSalesId = returnSaveMethodModel.objReturnSalesH.ReturnSalesId;
                    objDetail.ReturnSalesNo = returnSaveMethodModel.objReturnSalesH.ReturnSalesNo;
                    // Per-line discount amounts and the single-discount source are cleared; the
                    // single-item and whole-order discount totals are decided just below.
                    objDetail.VIPDiscAmt = 0;
                    objDetail.TTLDiscAmt = 0;
                    objDetail.SingleDiscAmt = 0;
                    objDetail.SingleDiscByCode = null;
                    objDetail.SingleDiscById = null;
                    objDetail.FullMarkdownAmt = 0;
                    objDetail.DiscountAmt = 0;

                    objDetail.CreatedBy = returnSaveMethodModel.objReturnSalesH.CreatedBy;//操作员
                    objDetail.CreatedTime = Utils.CurrentDateTimeToString;
                    objDetail.LineNo = tiTemno;
                    objDetail.StoreName = returnSaveMethodModel.objReturnSalesH.StoreName;
                    objDetail.StoreId = returnSaveMethodModel.objReturnSalesH.StoreId;
                    objDetail.StoreCode = returnSaveMethodModel.objReturnSalesH.StoreCode;
                    objDetail.storeSysCode = returnSaveMethodModel.objReturnSalesH.storeSysCode;
                    
                     //判断是否存在全场折扣或单品折扣，有的话退的时候退回折扣(取反)，正常退的话折扣退回为0
                    if (returnSaveMethodModel.isReturnAll && returnSaveMethodModel.objReturnSalesH.SalesType == "R")
                    {
                        // With isReturnAll, the line's single-item and whole-order discount totals
                        // are kept but negated, so 3.00 becomes -3.00; otherwise both are zero.
                        // The header makes the same choice from bRefundAll, so header and lines
                        // match only when the two flags agree.
                        objDetail.SingleTTLDiscAmt = -objDetail.SingleTTLDiscAmt;
                        objDetail.FullOrderTTLDiscAmt = -objDetail.FullOrderTTLDiscAmt;
                    }
                    else
                    {
                        objDetail.SingleTTLDiscAmt = 0;
                        objDetail.FullOrderTTLDiscAmt = 0;
                    }

                    if (!string.IsNullOrEmpty(objDetail.shoppeId))
                    {
                        objDetail.shoppeId = objDetail.shoppeId;
                        objDetail.shoppeNo = objDetail.shoppeNo;
                        objDetail.shoppeName = objDetail.shoppeName;
                        objDetail.lyRate = objDetail.lyRate;
                    }
                    objDetail.IsUpload = 1;
                    // Cost and profit use the negative SalesQty: CostPrice 10, SalesQty -2 and
                    // SalesAmt -36 give CostAmt -20 and profitAmt -36 - (-20) = -16.
                    objDetail.CostAmt = decimal.Round(objDetail.CostPrice * objDetail.SalesQty, 4);
                    objDetail.ShopPrice = objDetail.SalesPrice;
                    //毛利
                    objDetail.profitAmt = objDetail.SalesAmt - objDetail.CostPrice * objDetail.SalesQty;
                    // When profitStatus is false and SingleDiscByName holds a value, that value is
                    // parsed as a decimal and profit is computed from it instead of from SalesAmt:
                    // 15 with CostPrice 10 and SalesQty -2 gives (15 - 10) × -2 = -10.
                    if (!returnSaveMethodModel.profitStatus && !string.IsNullOrEmpty(objDetail.SingleDiscByName))
                    {
                        decimal costPrice = DataParse.GetDecimal(objDetail.SingleDiscByName, 3);
                        objDetail.profitAmt = (costPrice - objDetail.CostPrice) * objDetail.SalesQty;
                    }
                    // The new detail is queued and kept for the payload. A separate model then
                    // carries the original sale id, number, line id (strOrgId) and the positive
                    // returned quantity, and updates how much of the original line can still be
                    // returned.
                    lstDbSqlCommand.Add(SalesDetailBLL.GetInstance().AddReturn(objDetail));
                    salesDetailList.Add(objDetail);
                    SalesDetailMaster model = new SalesDetailMaster();
                    model.SalesId = objDetail.ReturnSalesId;
                    model.SalesNo = objDetail.ReturnSalesNo;
                    model.ItemId = objDetail.ItemId;
                    model.id = strOrgId;
                    // The returned quantity is passed through DataParse.GetDecimal with the line's
                    // QtyNumber and made positive before the update.
                    model.ReturnQty = Math.Abs(DataParse.GetDecimal(objDetail.ReturnQty, objDetail.QtyNumber));
                    //更新可退货数量
                    lstDbSqlCommand.Add(SalesDetailBLL.GetInstance().UpdateAllReturnQty(model));
                    // The counter advances before stock handling, because the stock branches below
                    // may jump straight to the next detail.
                    tiTemno++;
                    /// 退货出库单
                    /// 先判断出库单的类型，配方和组合商品对衍生商品生成流水
                    if (objDetail.IsStock == 1)
                    {

                        //出库商品
                        //是商品
                        if ((objDetail.IsInventory != "1") || ((objDetail.SourceGoodsId == "0") && (objDetail.IsInventory == "1")))
                        {
                             
                            // Reached for stocked lines whose IsInventory is not "1", or is "1"
                            // with SourceGoodsId "0". Such a line gets its own ledger row or rows
                            // here and then moves to the next detail. Any other line falls through
                            // to the chain below: mapped item, combo (ItemType "G") or formula raw
                            // materials.
                            StockLedgerMaster objStockLedger = new StockLedgerMaster();
                            objStockLedger.Id = Utils.GuidToStringID();
                            objStockLedger.ItemCode = objDetail.ItemCode;
                            objStockLedger.externCode = objDetail.externCode;
                            objStockLedger.ItemId = objDetail.ItemId;
                            objStockLedger.StoreId = objDetail.StoreId;
                            objStockLedger.StoreCode = objDetail.StoreCode;
                            objStockLedger.storeSysCode = objDetail.storeSysCode;
                            objStockLedger.TransDate = returnSaveMethodModel.objReturnSalesH.SalesDate;
                            objStockLedger.CreatedBy = objDetail.CreatedBy;
                            objStockLedger.CreatedTime = objDetail.CreatedTime;
                            objStockLedger.GitQty = 0;
                            objStockLedger.TransId = returnSaveMethodModel.objReturnSalesH.Id;
                            objStockLedger.TransNo = returnSaveMethodModel.objReturnSalesH.SalesNo;
                            objStockLedger.TransType = "R";
                            objStockLedger.TransTime = returnSaveMethodModel.objReturnSalesH.SalesTime;
                            objStockLedger.TransItemId = objDetail.id;

                            // Qty is the returned quantity as a positive number (SalesQty -3 gives
                            // 3), so the row adds stock back.
                            objStockLedger.Qty = -(objDetail.SalesQty);
                            objStockLedger.ItemCostPrice = objDetail.CostPrice;
                            objStockLedger.ItemSalesPrice = objDetail.SalesPrice;
                            objStockLedger.ItemName = objDetail.ItemName;
                            objStockLedger.StoreName = objDetail.StoreName;
                            objStockLedger.UnitName = objDetail.UnitName;
                            objStockLedger.CateName = objDetail.CategoryName;
                            objStockLedger.BrandName = objDetail.BrandName;
                            objStockLedger.VendorName = objDetail.VendorName;
                            objStockLedger.SelfNum = objDetail.SelfNum;
                            objStockLedger.SalesAmt = objDetail.SalesAmt;
                            objStockLedger.Status = "0";
                            objStockLedger.IsUpload = 1;
                            // The query uses the original sale number and this line's store; the
                            // first non-empty result is reused for every later line.
                            if (lstSelectQty == null || lstSelectQty.Count <= 0)
                            {
                                lstSelectQty = SelectStockLedger(returnSaveMethodModel.strSalesNo, objDetail.StoreId, objDetail.storeSysCode);
                            }
                            //---------退货可以多商品多批次退货-----
                            objStockLedger.batchStockNo = objDetail.returnReason;
                            // Batch numbers for the line arrive in returnReason, comma-separated
                            // when the quantity came from several batches. With none, a single row
                            // is written at the detail's own cost.
                            string batchStockNo = objDetail.returnReason;
                            string[] batchStockNoArry = null;
                            if (!string.IsNullOrEmpty(batchStockNo))
                            {
                                if (batchStockNo.Contains(','))
                                {
                                    batchStockNoArry = batchStockNo.Split(',');
                                    if (batchStockNoArry != null && batchStockNoArry.Length > 1)
                                    {
                                        // One ledger row per listed batch. Each takes the batch
                                        // id, cost and number of the first original row with that
                                        // batch number, plus that row's quantity made positive,
                                        // and gets a fresh Id before it is queued. A batch with no
                                        // match is logged and written with the values left from
                                        // before. If the original rows could not be loaded, this
                                        // line gets no rows.
                                        for (int k = 0; k < batchStockNoArry.Length; k++)
                                        {
                                            string stockNo = batchStockNoArry[k];
                                            if (lstSelectQty != null && lstSelectQty.Count > 0)
                                            {
                                                //批次对应的原流水记录
                                                StockLedgerMaster lqty = lstSelectQty.Where(p => p.batchStockNo == stockNo) == null ? null : lstSelectQty.Where(p => p.batchStockNo == stockNo).Count() == 0 ? null : lstSelectQty.Where(p => p.batchStockNo == stockNo).ToList()[0];
                                                if (lqty != null)
                                                {
                                                    objStockLedger.batchStockId = lqty.batchStockId;
                                                    objStockLedger.ItemCostPrice = lqty.ItemCostPrice;
                                                    objStockLedger.batchStockNo = lqty.batchStockNo;
                                                    objStockLedger.Qty = Math.Abs(lqty.Qty);//退货补全负库存时源单负库存账面数
                                                    Log.SaveLogByBusiness($@"在线退货:" + returnSaveMethodModel.strSalesNo + ",执行在线退货批次,批次号为:" + stockNo + "批次Id为:" + objStockLedger.batchStockId);
                                                }
                                                else
                                                {
                                                    Log.SaveLogByBusiness($@"在线退货:" + returnSaveMethodModel.strSalesNo + ",在原单中没有找到该批次号:" + stockNo);
                                                }
                                                objStockLedger.Id = Utils.GuidToStringID();
                                                // The cost total uses the magnitude of the quantity:
                                                // 4 units at 2.50 give 10.00.
                                                objStockLedger.ttlAmt = ConvertData.GetDecimalValue(Math.Abs(objStockLedger.Qty) * objStockLedger.ItemCostPrice);
                                                lstDbSqlCommand.Add(StockLedgerBLL.GetInstance().Add(objStockLedger, returnSaveMethodModel.boolInsertStock));
                                                stockLedgerList.Add(objStockLedger);
                                            }
                                            else
                                            {
                                                Log.SaveLogByError($@"退货:根据销售单号没有找到批次号,所以生成库存流水失败!");
                                            }
                                        }
                                        // All batch rows are written, so the rest of this detail's
                                        // stock handling is skipped.
                                        continue;
                                    }
                                }
                                else//退货只有一个商品，一个批次
                                {
                                    // Single batch: the row keeps the returned quantity and takes
                                    // only the batch id and cost from the matching original row;
                                    // an unmatched batch is logged and written at the detail's
                                    // cost. Without original rows, the line gets no stock row,
                                    // only an error log.
                                    if (lstSelectQty != null && lstSelectQty.Count > 0)
                                    {
                                        //批次对应的原流水记录
                                        StockLedgerMaster lqty = lstSelectQty.Where(p => p.batchStockNo == batchStockNo) == null ? null : lstSelectQty.Where(p => p.batchStockNo == batchStockNo).Count() == 0 ? null : lstSelectQty.Where(p => p.batchStockNo == batchStockNo).ToList()[0];
                                        if (lqty != null)
                                        {
                                            objStockLedger.batchStockId = lqty.batchStockId;
                                            objStockLedger.ItemCostPrice = lqty.ItemCostPrice;
                                            Log.SaveLogByBusiness($@"在线退货:" + returnSaveMethodModel.strSalesNo + ",执行在线退货批次,批次号为:" + batchStockNo + "批次Id为:" + objStockLedger.batchStockId);
                                        }
                                        else
                                        {
                                            Log.SaveLogByBusiness($@"在线退货:" + returnSaveMethodModel.strSalesNo + ",在原单中没有找到该批次号:" + batchStockNo);
                                        }
                                        // The cost total is quantity × the matched batch cost, or
                                        // × the detail's cost when no batch matched.
                                        objStockLedger.ttlAmt = ConvertData.GetDecimalValue(objStockLedger.Qty * objStockLedger.ItemCostPrice);
                                        lstDbSqlCommand.Add(StockLedgerBLL.GetInstance().Add(objStockLedger, returnSaveMethodModel.boolInsertStock));
                                        stockLedgerList.Add(objStockLedger);
                                        continue;
                                    }
                                    else
                                    {
                                        Log.SaveLogByError($@"退货:根据销售单号没有找到批次号,所以生成库存流水失败!");
                                        continue;
                                    }
                                }
                            }
                            //---------退货end----------
                            objStockLedger.ttlAmt = ConvertData.GetDecimalValue(objStockLedger.Qty * objStockLedger.ItemCostPrice);
                            // No batch number: one row at the detail's cost, so Qty 3 and
                            // CostPrice 4.20 give 12.60 before ConvertData.GetDecimalValue.
                            lstDbSqlCommand.Add(StockLedgerBLL.GetInstance().Add(objStockLedger, returnSaveMethodModel.boolInsertStock));
                            stockLedgerList.Add(objStockLedger);
                            continue;
                        }
                    }

                    // A non-stocked line mapped to another item (mapCode set, stkmapCode "1")
                    // reverses the ledger row the original sale wrote for that mapped item. The
                    // row is only queued as a command; it is not added to stockLedgerList, so it
                    // does not appear in posStockledger.
                    if (objDetail.IsStock == 0 && !string.IsNullOrEmpty(objDetail.mapCode) && !string.IsNullOrEmpty(objDetail.stkmapCode) && objDetail.stkmapCode.Equals("1"))
                    {
                        //退货库存流水
                        StockLedgerMaster objStockLedger = new StockLedgerMaster();
                        objStockLedger.Id = Utils.GuidToStringID();
                        //按成本原价退，退的是单品券，当前条码不是当前商品
                        List<StockLedgerMaster> underLAedger = StockLedgerBLL.GetInstance().GetModelListBySalesNo(model.SalesNo);
                        // model.SalesNo is the original sale number set just above, so this reads
                        // the original sale's ledger rows.
                        if (underLAedger != null && underLAedger.Count > 0)
                        {
                            // The match requires both the mapped item code and the original line
                            // id, so the reversed row is the one that the original line produced.
                            StockLedgerMaster underled = underLAedger.Find(p => (p.ItemCode.Equals(objDetail.mapCode) && (p.TransItemId.Equals(strOrgId))));
                            if (underled != null)
                            {

                                objStockLedger.ItemCode = underled.ItemCode;
                                objStockLedger.externCode = underled.externCode;
                                objStockLedger.ItemId = underled.ItemId;
                                objStockLedger.StoreId = underled.StoreId;
                                objStockLedger.TransDate = returnSaveMethodModel.objReturnSalesH.SalesDate;
                                objStockLedger.CreatedBy = objDetail.CreatedBy;
                                objStockLedger.CreatedTime = objDetail.CreatedTime;
                                objStockLedger.GitQty = 0;
                                objStockLedger.TransId = returnSaveMethodModel.objReturnSalesH.Id;
                                objStockLedger.TransNo = returnSaveMethodModel.objReturnSalesH.SalesNo;
                                objStockLedger.TransType = "R";
                                objStockLedger.TransTime = returnSaveMethodModel.objReturnSalesH.SalesTime;
                                objStockLedger.TransItemId = objDetail.id;

                                objStockLedger.ItemCostPrice = underled.ItemCostPrice;
                                // Quantity and parent quantity are the original values negated and
                                // ttlAmt is their magnitude, so the row mirrors what the sale
                                // recorded. When no matching original row exists, nothing is
                                // written.
                                objStockLedger.Qty = -underled.Qty;
                                objStockLedger.ItemSalesPrice = underled.ItemSalesPrice;
                                objStockLedger.ItemName = underled.ItemName;
                                objStockLedger.StoreName = underled.StoreName;
                                objStockLedger.UnitName = underled.UnitName;
                                objStockLedger.CateName = underled.CateName;
                                objStockLedger.BrandName = underled.BrandName;
                                objStockLedger.VendorName = underled.VendorName;
                                objStockLedger.SelfNum = underled.SelfNum;
                                objStockLedger.SalesAmt = objDetail.SalesAmt;
                                objStockLedger.Define2 = underled.Define2;
                                objStockLedger.pItemId = underled.pItemId;
                                objStockLedger.pItemCode = underled.pItemCode;
                                objStockLedger.pItemName = underled.pItemName;
                                objStockLedger.pQty = -underled.pQty;
                                objStockLedger.Remark = underled.Remark;
                                objStockLedger.ttlAmt = Math.Abs(underled.ttlAmt ?? 0);
                                lstDbSqlCommand.Add(StockLedgerBLL.GetInstance().Add(objStockLedger, returnSaveMethodModel.boolInsertStock));
                            }
                        }
                    }
                    else if (objDetail.ItemType.ToUpper() == "G")
                    {
                        //处理组合商品
                        List<ItemCommealMaster> lstItem = ItemCommealBLL.GetInstance().ItemCommeal(objDetail.ItemId);
                        // Combo item: one ledger row per component listed by ItemCommeal, each for
                        // component quantity × returned quantity. ix counts components, so the
                        // first one carries the parent quantity.
                        int ix = 0;
                        if (lstItem != null && lstItem.Count > 0)
                        {
                            //和退货相同逻辑
                            decimal sale_sum = Math.Abs(lstItem.Sum(p => (p.RetailPrice * p.ItemQty)) * objDetail.SalesQty);
                            // sale_sum above is the components' retail value for the returned
                            // quantity and is the base for splitting the line amount: components A
                            // (10 × 1) and B (5 × 2) with SalesQty -2 give |20 × -2| = 40.
                            // sale_amt is the line amount's magnitude.
                            decimal sale_amt = Math.Abs(objDetail.SalesAmt);
                            decimal allSalesAmt = 0.00M;
                            decimal allCostAmt = 0.00M;
                            for (int i = 0; i < lstItem.Count; i++)
                            {
                                ItemCommealMaster combins = lstItem[i];

                                StockLedgerMaster objStockLedger = new StockLedgerMaster();
                                objStockLedger.Id = Utils.GuidToStringID();
                                objStockLedger.ItemCode = combins.ItemCode;
                                objStockLedger.externCode = objDetail.externCode;
                                objStockLedger.ItemId = combins.ItemId;
                                objStockLedger.StoreId = combins.StoreId;
                                objStockLedger.StoreCode = objDetail.StoreCode;
                                objStockLedger.storeSysCode = objDetail.storeSysCode;
                                objStockLedger.TransDate = returnSaveMethodModel.objReturnSalesH.SalesDate;
                                objStockLedger.CreatedBy = objDetail.CreatedBy;
                                objStockLedger.CreatedTime = objDetail.CreatedTime;
                                objStockLedger.GitQty = 0;
                                objStockLedger.TransId = returnSaveMethodModel.objReturnSalesH.Id;
                                objStockLedger.TransNo = returnSaveMethodModel.objReturnSalesH.SalesNo;
                                objStockLedger.TransType = "R";
                                objStockLedger.TransTime = returnSaveMethodModel.objReturnSalesH.SalesTime;
                                objStockLedger.TransItemId = objDetail.id;
                                // The component quantity comes out positive: ItemQty 2 with
                                // SalesQty -2 gives 4. The cost price is the component's purchase
                                // price with groupSalesCost, otherwise the parent line's
                                // CostPrice.
                                objStockLedger.Qty = -(combins.ItemQty * objDetail.SalesQty);
                                objStockLedger.ItemCostPrice = returnSaveMethodModel.groupSalesCost ? combins.PurchasePrice : objDetail.CostPrice;
                                objStockLedger.ItemSalesPrice = combins.RetailPrice;
                                objStockLedger.ItemName = combins.ItemName;
                                objStockLedger.StoreName = objDetail.StoreName;
                                objStockLedger.UnitName = combins.UnitName;
                                objStockLedger.CateName = combins.CateName;
                                objStockLedger.BrandName = combins.BrandName;
                                objStockLedger.Remark = string.Format($@"退货组合商品{objDetail.ItemCode}*{objDetail.SalesQty},转换库存{objDetail.SalesQty}*{combins.ItemQty}");
                                objStockLedger.SelfNum = combins.SelfNum;
                                objStockLedger.SalesAmt = objDetail.SalesAmt;
                                objStockLedger.VendorName = combins.VendorName;
                                objStockLedger.pItemId = objDetail.ItemId;
                                objStockLedger.pItemCode = objDetail.ItemCode;
                                objStockLedger.pItemName = objDetail.ItemName;
                                // The parent quantity is stored only on the first component row,
                                // as a positive number, so it is counted once.
                                if (ix == 0)
                                {
                                    objStockLedger.pQty = Math.Abs(objDetail.SalesQty);
                                }
                                objStockLedger.IsUpload = 1;
                                if (lstSelectQty == null || lstSelectQty.Count <= 0)
                                {
                                    lstSelectQty = SelectStockLedger(returnSaveMethodModel.strSalesNo, objDetail.StoreId, objDetail.storeSysCode);
                                }
                                // Batch handling follows the plain-item branch, but the loop does
                                // not skip ahead. With batch numbers, each component row keeps the
                                // whole line amount as SalesAmt, and no split is made.
                                objStockLedger.batchStockNo = objDetail.returnReason;
                                //---------退货可以多商品多批次退货-----
                                string batchStockNo = objDetail.returnReason;
                                string[] batchStockNoArry = null;
                                if (!string.IsNullOrEmpty(batchStockNo))
                                {
                                    if (batchStockNo.Contains(','))
                                    {
                                        batchStockNoArry = batchStockNo.Split(',');
                                        if (batchStockNoArry != null && batchStockNoArry.Length > 1)
                                        {
                                            for (int k = 0; k < batchStockNoArry.Length; k++)
                                            {
                                                string stockNo = batchStockNoArry[k];
                                                if (lstSelectQty != null && lstSelectQty.Count > 0)
                                                {
                                                    //批次对应的原流水记录
                                                    StockLedgerMaster lqty = lstSelectQty.Where(p => p.batchStockNo == stockNo) == null ? null : lstSelectQty.Where(p => p.batchStockNo == stockNo).Count() == 0 ? null : lstSelectQty.Where(p => p.batchStockNo == stockNo).ToList()[0];
                                                    if (lqty != null)
                                                    {
                                                        objStockLedger.batchStockId = lqty.batchStockId;
                                                        objStockLedger.ItemCostPrice = lqty.ItemCostPrice;
                                                        objStockLedger.batchStockNo = lqty.batchStockNo;
                                                        objStockLedger.Qty = Math.Abs(lqty.Qty);//退货补全负库存时源单负库存账面数
                                                        Log.SaveLogByBusiness($@"在线退货:" + returnSaveMethodModel.strSalesNo + ",执行在线退货批次,批次号为:" + stockNo + "批次Id为:" + objStockLedger.batchStockId);
                                                    }
                                                    else
                                                    {
                                                        Log.SaveLogByBusiness($@"在线退货:" + returnSaveMethodModel.strSalesNo + ",在原单中没有找到该批次号:" + stockNo);
                                                    }
                                                    objStockLedger.Id = Utils.GuidToStringID();
                                                    objStockLedger.ttlAmt = ConvertData.GetDecimalValue(Math.Abs(objStockLedger.Qty) * objStockLedger.ItemCostPrice);
                                                    lstDbSqlCommand.Add(StockLedgerBLL.GetInstance().Add(objStockLedger, returnSaveMethodModel.boolInsertStock));
                                                    stockLedgerList.Add(objStockLedger);
                                                }
                                                else
                                                {
                                                    Log.SaveLogByError($@"退货:根据销售单号没有找到批次号,所以生成库存流水失败!");
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (lstSelectQty != null && lstSelectQty.Count > 0)
                                            {
                                                //批次对应的原流水记录
                                                StockLedgerMaster lqty = lstSelectQty.Where(p => p.batchStockNo == batchStockNo) == null ? null : lstSelectQty.Where(p => p.batchStockNo == batchStockNo).Count() == 0 ? null : lstSelectQty.Where(p => p.batchStockNo == batchStockNo).ToList()[0];
                                                if (lqty != null)
                                                {
                                                    objStockLedger.batchStockId = lqty.batchStockId;
                                                    objStockLedger.ItemCostPrice = lqty.ItemCostPrice;
                                                    Log.SaveLogByBusiness($@"在线退货:" + returnSaveMethodModel.strSalesNo + ",执行在线退货批次,批次号为:" + batchStockNo + "批次Id为:" + objStockLedger.batchStockId);
                                                }
                                                else
                                                {
                                                    Log.SaveLogByBusiness($@"在线退货:" + returnSaveMethodModel.strSalesNo + ",在原单中没有找到该批次号:" + batchStockNo);
                                                }
                                                objStockLedger.ttlAmt = ConvertData.GetDecimalValue(objStockLedger.Qty * objStockLedger.ItemCostPrice);
                                                lstDbSqlCommand.Add(StockLedgerBLL.GetInstance().Add(objStockLedger, returnSaveMethodModel.boolInsertStock));
                                                stockLedgerList.Add(objStockLedger);
                                            }
                                            else
                                            {
                                                Log.SaveLogByError($@"退货:根据销售单号没有找到批次号,所以生成库存流水失败!");
                                            }
                                        }
                                    }
                                    //一个商品一个批次
                                    else
                                    {
                                        if (lstSelectQty != null && lstSelectQty.Count > 0)
                                        {
                                            //批次对应的原流水记录
                                            StockLedgerMaster lqty = lstSelectQty.Where(p => p.batchStockNo == batchStockNo) == null ? null : lstSelectQty.Where(p => p.batchStockNo == batchStockNo).Count() == 0 ? null : lstSelectQty.Where(p => p.batchStockNo == batchStockNo).ToList()[0];
                                            if (lqty != null)
                                            {
                                                objStockLedger.batchStockId = lqty.batchStockId;
                                                objStockLedger.ItemCostPrice = lqty.ItemCostPrice;
                                                Log.SaveLogByBusiness($@"在线退货:" + returnSaveMethodModel.strSalesNo + ",执行在线退货批次,批次号为:" + batchStockNo + "批次Id为:" + objStockLedger.batchStockId);
                                            }
                                            else
                                            {
                                                Log.SaveLogByBusiness($@"在线退货:" + returnSaveMethodModel.strSalesNo + ",在原单中没有找到该批次号:" + batchStockNo);
                                            }
                                            objStockLedger.ttlAmt = ConvertData.GetDecimalValue(objStockLedger.Qty * objStockLedger.ItemCostPrice);
                                            lstDbSqlCommand.Add(StockLedgerBLL.GetInstance().Add(objStockLedger, returnSaveMethodModel.boolInsertStock));
                                            stockLedgerList.Add(objStockLedger);
                                        }
                                        else
                                        {
                                            Log.SaveLogByError($@"退货:根据销售单号没有找到批次号,所以生成库存流水失败!");
                                        }
                                    }
                                }
                                else
                                {
                                    // No batch: the line amount and cost are split across
                                    // components by retail value, and the last component takes the
                                    // remainder. With SalesAmt -36 and sale_sum 40, A (worth 20)
                                    // gets -18 and B gets -(36 - 18) = -18. Cost shares follow the
                                    // same ratio from CostAmt, signed positive for a negative
                                    // line. With sale_sum 0, the row gets |SalesAmt| and a zero
                                    // cost share.
                                    decimal sale_sum1 = sale_amt;
                                    decimal cost_sum = 0.00M;
                                    if (sale_sum != 0)
                                    {
                                        decimal sale_sum2 = Math.Abs(combins.ItemQty * combins.RetailPrice * objDetail.SalesQty);
                                        decimal salesamt = Math.Abs(Math.Round(objDetail.SalesAmt * (sale_sum2 / sale_sum), 2));
                                        decimal costamt = Math.Abs(Math.Round(objDetail.CostAmt * (sale_sum2 / sale_sum), 2));
                                        decimal qty = combins.ItemQty * objDetail.SalesQty;
                                        if (qty != 0)
                                        {
                                            // The unit price is the share over the component
                                            // quantity: 18 over ItemQty 1 × SalesQty -2 gives
                                            // 9.00; a zero quantity gives 0.
                                            objStockLedger.ItemSalesPrice = Math.Abs(Math.Round(salesamt / qty, 2));
                                        }
                                        else
                                        {
                                            objStockLedger.ItemSalesPrice = 0;
                                        }
                                        if (ix == (lstItem.Count - 1))
                                        {
                                            sale_sum1 = sale_amt - allSalesAmt;
                                            // The last component takes what is left of the amount
                                            // and cost, so the parts add up exactly, and its
                                            // amount is negated back when the line amount is
                                            // negative.
                                            cost_sum = Math.Abs(objDetail.CostAmt) - allCostAmt;
                                            if (objDetail.SalesAmt < 0)
                                            {
                                                sale_sum1 = -sale_sum1;
                                            }
                                        }
                                        else
                                        {
                                            sale_sum1 = objDetail.SalesAmt > 0 ? salesamt : -salesamt;
                                            cost_sum = objDetail.SalesAmt > 0 ? -costamt : costamt;
                                        }
                                        allSalesAmt += (Math.Abs(sale_sum1));
                                        allCostAmt += Math.Abs(cost_sum);
                                    }
                                    objStockLedger.SalesAmt = sale_sum1;
                                    // With groupSalesCost, the cost total is quantity × component
                                    // purchase price instead of the apportioned cost share.
                                    objStockLedger.ttlAmt = returnSaveMethodModel.groupSalesCost ? ConvertData.GetDecimalValue(objStockLedger.Qty * objStockLedger.ItemCostPrice) : cost_sum;
                                    lstDbSqlCommand.Add(StockLedgerBLL.GetInstance().Add(objStockLedger, returnSaveMethodModel.boolInsertStock));
                                    stockLedgerList.Add(objStockLedger);
                                }
                                ix++;
                            }
                        }
                        //组合的原料和明细
                        else if (returnSaveMethodModel.tradeType == TradeTypeEnum.CombinedCommodityTradeType && objDetail.LstComboSales != null && objDetail.LstComboSales.Count > 0)
                        {
                            // Used only when ItemCommeal returns no components: a
                            // combined-commodity trade with LstComboSales goes to
                            // SaveReturnComboSales, which is given the same command list and the
                            // new header.
                            SaveReturnComboSales(lstDbSqlCommand,
                                returnSaveMethodModel.objReturnSalesH, 
                                objDetail,
                                returnSaveMethodModel.tradeType,
                                returnSaveMethodModel.boolInsertStock,
                                true);
                        }
                    }
                    #region 退出库单的处理逻辑
                    ///IsInventory = 1，这个字段判断的意思说明退的那个商品他是配方商品， 
                    ///出库单冲减库存，不需要判断负库存属性
                    else if ((objDetail.SourceGoodsId == "1") && (objDetail.IsInventory == "1") && (string.Compare(returnSaveMethodModel.objReturnSalesH.SalesType, "R", true) == 0))
                    {
                        #region 退货配方商品生产成品(原料)
                        //退货配方商品生产成品(原料)
                        List<ItemformulaMaster> lstItemFormula = ItemformulaBLL.getInstance().GetListByPItemId(objDetail.ItemId);
                        // Formula item (SourceGoodsId "1", IsInventory "1"): raw-material ledger
                        // rows are written instead of a row for the item itself. sale_sum is Σ
                        // RetailPrice × itemQty over the formula and is the base for splitting the
                        // line amount.
                        decimal sale_sum = 0.00M;
                        if (lstItemFormula != null)
                        {
                            sale_sum = lstItemFormula.Sum(p => p.RetailPrice * p.itemQty);
                            // Cost recalculation rewrites the detail's CostPrice and CostAmt from
                            // the materials' purchase prices: 2.00 × 0.5 plus 3.00 × 1 give 4.00,
                            // and with SalesQty -2, CostAmt -8. The header CostAmt summed at the
                            // end picks up these values.
                            if (returnSaveMethodModel.groupSalesCost)//成本重算
                            {
                                objDetail.CostPrice = decimal.Round(lstItemFormula.Sum(p => p.PurchasePrice * p.itemQty), 2);
                                objDetail.CostAmt = Math.Round(objDetail.CostPrice * objDetail.SalesQty, 4);
                            }
                        }
                        int ix = 0;
                        if (lstItemFormula != null)
                        {
                            for (int i = 0; lstItemFormula != null && i < lstItemFormula.Count; i++)
                            {
                                ItemformulaMaster formulaModel = lstItemFormula[i];
                                // Only stocked materials get rows, and ix counts written rows, so
                                // the parent quantity lands on the first row written.
                                if (formulaModel.IsStock != 0)
                                {
                                    StockLedgerMaster objStockLedger = new StockLedgerMaster();
                                    objStockLedger.Id = Utils.GuidToStringID();//库存流水主键ID
                                    objStockLedger.ItemCode = formulaModel.itemCode;
                                    objStockLedger.externCode = objDetail.externCode;
                                    objStockLedger.ItemId = formulaModel.itemId;
                                    objStockLedger.StoreId = objDetail.StoreId;    //消费门店ID
                                    objStockLedger.TransDate = returnSaveMethodModel.objReturnSalesH.SalesDate; //格式：yyyy-MM-dd
                                    objStockLedger.CreatedBy = objDetail.CreatedBy; //申请人
                                    objStockLedger.CreatedTime = objDetail.CreatedTime; //创建日期
                                    objStockLedger.GitQty = 0;
                                    objStockLedger.TransId = returnSaveMethodModel.objReturnSalesH.Id;    //库存事务Id
                                    objStockLedger.TransNo = returnSaveMethodModel.objReturnSalesH.SalesNo;    //库存事务编号
                                    objStockLedger.TransType = returnSaveMethodModel.objReturnSalesH.SalesType;    //库存事务类型
                                    objStockLedger.TransTime = returnSaveMethodModel.objReturnSalesH.SalesTime;
                                    objStockLedger.TransItemId = objDetail.id;
                                    objStockLedger.ItemCostPrice = formulaModel.PurchasePrice;
                                    objStockLedger.ItemName = formulaModel.itemName;
                                    objStockLedger.StoreName = objDetail.StoreName;
                                    objStockLedger.UnitName = formulaModel.UnitName;
                                    objStockLedger.CateName = formulaModel.CateName;
                                    objStockLedger.BrandName = formulaModel.BrandName;
                                    objStockLedger.VendorName = formulaModel.VendorName;
                                    objStockLedger.Remark = string.Format("配方/原料商品{0}*{1},转换库存-{1}*{2}", objDetail.ItemCode, objDetail.SalesQty.ToString("N3"), formulaModel.itemQty);
                                    objStockLedger.SelfNum = formulaModel.SelfNum;
                                    objStockLedger.SalesAmt = objDetail.SalesAmt;
                                    objStockLedger.VendorName = formulaModel.VendorName;
                                    objStockLedger.pItemId = objDetail.ItemId;    //当销售配方商品
                                    objStockLedger.pItemCode = objDetail.ItemCode;
                                    objStockLedger.pItemName = objDetail.ItemName;
                                    //取销售数为配方商品出库，被多项数据引用，第一个交易时再累加
                                    if (ix == 0)
                                    {
                                        objStockLedger.pQty = -(objDetail.SalesQty);
                                    }
                                    ix++;
                                    // The material quantity is the returned quantity × itemQty,
                                    // rounded to three places and made positive: SalesQty -2 with
                                    // itemQty 0.5 gives 1.
                                    objStockLedger.Qty = -DataParse.GetDecimal(Math.Round((DataParse.GetDecimal(objDetail.SalesQty) * formulaModel.itemQty), 3));
                                    // The line amount and cost are split by retail share, each
                                    // share rounded to four places, with no remainder line. A line
                                    // amount of -36, sale_sum 40 and a material worth 10 give
                                    // SalesAmt -9 and a cost total of |CostAmt| × 0.25. Unit
                                    // prices are those shares over the material quantity, rounded
                                    // to two places.
                                    if (sale_sum != 0)
                                    {
                                        decimal salesp = formulaModel.itemQty * formulaModel.RetailPrice;
                                        decimal salesamt = Math.Round(Math.Abs(objDetail.SalesAmt) * (salesp / sale_sum), 4);
                                        if (formulaModel.itemQty != 0)
                                        {
                                            objStockLedger.ItemSalesPrice = Math.Abs(Math.Round(salesamt / (formulaModel.itemQty * objDetail.SalesQty), 2));//取两位小数，是为了解决销售时生成的销售单金额与流水的不一致
                                        }
                                        objStockLedger.SalesAmt = -salesamt;
                                        decimal costamt = Math.Round(Math.Abs(objDetail.CostAmt) * (salesp / sale_sum), 4);
                                        if (formulaModel.itemQty != 0)
                                        {
                                            objStockLedger.ItemCostPrice = Math.Abs(Math.Round(costamt / (formulaModel.itemQty * objDetail.SalesQty), 2));
                                        }
                                        objStockLedger.ttlAmt = costamt;
                                    }
                                    else
                                    {
                                        // With sale_sum 0, the cost total falls back to quantity ×
                                        // the material's purchase price.
                                        objStockLedger.ttlAmt = ConvertData.GetDecimalValue(objStockLedger.Qty * objStockLedger.ItemCostPrice);
                                    }
                                    lstDbSqlCommand.Add(StockLedgerBLL.GetInstance().Add(objStockLedger, returnSaveMethodModel.boolInsertStock));
                                    stockLedgerList.Add(objStockLedger);
                                }
                            }
                        }
                        #endregion
                    }
                    #endregion
                }
                // The payload gets the same detail and ledger objects that were queued, so they
                // carry the values set above.
                objPosData.posSalesdetail = salesDetailList;
                objPosData.posStockledger = stockLedgerList;
                #endregion

                #region 支付信息
                objPosData.posSalespay = new List<SalesPayMaster>();

                // Full refund to the original payments: one negative pay line per original line,
                // numbered from 1, copying pay code, name and PayTransId. PayInfo is built by
                // prepending, so it lists payments in reverse order: Cash 30 then Card 70 give
                // "Card:-70;Cash:-30;".
                if (isRefundAll && lstSalesPays != null && lstSalesPays.Count > 0)
                {
                    //全部退款
                    int pi = 1;
                    string strPayInfo = string.Empty;
                    foreach (SalesPayMaster item in lstSalesPays)
                    {
                        SalesPayMaster objSalesPay = new SalesPayMaster();
                        //退货支付方式
                        objSalesPay.PayCode = item.PayCode;
                        objSalesPay.PayId = item.PayId;
                        objSalesPay.PayName = item.PayName;
                        objSalesPay.SalesType = returnSaveMethodModel.objReturnSalesH.SalesType;
                        objSalesPay.AllowPoint = item.AllowPoint;
                        objSalesPay.ChangeFlag = 0;
                        objSalesPay.SalesNo = returnSaveMethodModel.objReturnSalesH.SalesNo;
                        objSalesPay.SalesId = returnSaveMethodModel.objReturnSalesH.Id;
                        objSalesPay.StoreId = returnSaveMethodModel.objReturnSalesH.StoreId;
                        objSalesPay.StoreCode = returnSaveMethodModel.objReturnSalesH.StoreCode;
                        objSalesPay.storeSysCode = returnSaveMethodModel.objReturnSalesH.storeSysCode;
                        objSalesPay.CreatedBy = returnSaveMethodModel.objReturnSalesH.CreatedBy;//操作员
                        objSalesPay.CreatedTime = Utils.CurrentDateTimeToString;
                        objSalesPay.Id = Utils.GuidToStringID();
                        objSalesPay.IsUpload = 0;
                        objSalesPay.PayDate = returnSaveMethodModel.objReturnSalesH.SalesDate;
                        objSalesPay.POSId = returnSaveMethodModel.objReturnSalesH.POSId;
                        objSalesPay.LineNo = pi++;
                        objSalesPay.StoreName = returnSaveMethodModel.objReturnSalesH.StoreName;
                        objSalesPay.HandoverId = returnSaveMethodModel.strHandoverId;
                        objSalesPay.CashierId = returnSaveMethodModel.staffMaster.Id;
                        objSalesPay.CashierCode = returnSaveMethodModel.staffMaster.StaffCode;
                        objSalesPay.CashierName = returnSaveMethodModel.staffMaster.StaffName;
                        objSalesPay.SalesTypeName = "退货单据";
                        objSalesPay.PayTransId = item.PayTransId;
                        objSalesPay.IsUpload = 1;
                        //处理支付方式
                        strPayInfo = string.Format("{0}:{1};", item.PayName, -item.PayAmt) + strPayInfo;
                        // The stored amount is forced negative even when the original was already
                        // negative, while PayInfo above negates the original as it stands.
                        objSalesPay.PayAmt = -Math.Abs(item.PayAmt);
                        objPosData.posSalespay.Add(objSalesPay);
                        lstDbSqlCommand.Add(SalesPayBLL.GetInstance().AddReturn(objSalesPay));
                    }
                    returnSaveMethodModel.objReturnSalesH.PayInfo = strPayInfo;
                }
                else
                {
                    // Otherwise a single pay line on curPayment is built, plus a coupon line when
                    // isYHHPay applies and a coupon amount remains.
                    SalesPayMaster objSalesPay = new SalesPayMaster();

                    if (returnSaveMethodModel.curPayment != null)
                    {
                        objSalesPay.PayCode = returnSaveMethodModel.curPayment.PayCode;
                        objSalesPay.PayId = returnSaveMethodModel.curPayment.Id;
                        objSalesPay.PayName = returnSaveMethodModel.curPayment.PayName;
                        objSalesPay.SalesType = returnSaveMethodModel.objReturnSalesH.SalesType;
                        objSalesPay.AllowPoint = returnSaveMethodModel.curPayment.AllowPoint;
                    }
                    objSalesPay.ChangeFlag = 0;
                    objSalesPay.SalesNo = returnSaveMethodModel.objReturnSalesH.SalesNo;
                    objSalesPay.SalesId = returnSaveMethodModel.objReturnSalesH.Id;

                    objSalesPay.StoreId = returnSaveMethodModel.objReturnSalesH.StoreId;
                    objSalesPay.StoreCode = returnSaveMethodModel.objReturnSalesH.StoreCode;
                    objSalesPay.storeSysCode = returnSaveMethodModel.objReturnSalesH.storeSysCode;

                    objSalesPay.CreatedBy = returnSaveMethodModel.objReturnSalesH.CreatedBy;//操作员
                    objSalesPay.CreatedTime = Utils.CurrentDateTimeToString;
                    objSalesPay.Id = Utils.GuidToStringID();
                    objSalesPay.IsUpload = 0;
                    // payAmtSum is the part of returnAmt not paid by coupon. With returnAmt 100
                    // and coupon 20, it is 80. A header amount of 90 gives a pay line of -80 and a
                    // coupon of 10. An amount of 110 gives -(110 - 20) = -90 and leaves the coupon
                    // at 20. An amount of 80 or less clears the coupon and pays the whole header
                    // amount.
                    if (returnSaveMethodModel.isYHHPay && returnSaveMethodModel.yhjPayAmt > 0)
                    {
                        decimal payAmtSum = Math.Abs(returnSaveMethodModel.returnAmt) - Math.Abs(DataParse.GetDecimal(returnSaveMethodModel.yhjPayAmt)); //算出现金部分是否已经够了金额
                        if (Math.Abs(returnSaveMethodModel.objReturnSalesH.SalesAmt) > payAmtSum && Math.Abs(returnSaveMethodModel.objReturnSalesH.SalesAmt) <= Math.Abs(returnSaveMethodModel.returnAmt))
                        {
                            returnSaveMethodModel.yhjPayAmt = Math.Abs(returnSaveMethodModel.objReturnSalesH.SalesAmt) - payAmtSum;
                            returnSaveMethodModel.objReturnSalesH.PayInfo = string.Format("{0}:{1};", pm.PayName, -Math.Abs(payAmtSum));
                            objSalesPay.PayAmt = -Math.Abs(payAmtSum);
                        }
                        else if (Math.Abs(returnSaveMethodModel.objReturnSalesH.SalesAmt) > payAmtSum && Math.Abs(returnSaveMethodModel.objReturnSalesH.SalesAmt) > Math.Abs(returnSaveMethodModel.returnAmt))
                        {
                            returnSaveMethodModel.objReturnSalesH.PayInfo = string.Format("{0}:{1};", pm.PayName, -(Math.Abs(returnSaveMethodModel.objReturnSalesH.SalesAmt) - Math.Abs(DataParse.GetDecimal(returnSaveMethodModel.yhjPayAmt))));
                            objSalesPay.PayAmt = -(Math.Abs(returnSaveMethodModel.objReturnSalesH.SalesAmt) - Math.Abs(DataParse.GetDecimal(returnSaveMethodModel.yhjPayAmt)));
                        }
                        else
                        {
                            returnSaveMethodModel.yhjPayAmt = 0;
                            objSalesPay.PayAmt = returnSaveMethodModel.objReturnSalesH.SalesAmt;
                        }
                    }
                    else if (returnSaveMethodModel.pointCashInAmt != 0)
                    {
                        // Points converted to cash stay out of the money refunded, so the pay line
                        // carries ss: -80 when the header amount is -85.
                        objSalesPay.PayAmt = ss;
                    }
                    else
                    {
                        objSalesPay.PayAmt = returnSaveMethodModel.objReturnSalesH.SalesAmt;
                    }
                    // This sets the header PayInfo from curPayment and the final pay amount,
                    // replacing any value written earlier; the coupon text below is appended to
                    // it.
                    returnSaveMethodModel.objReturnSalesH.PayInfo = string.Format("{0}:{1};", returnSaveMethodModel.curPayment.PayName, objSalesPay.PayAmt);
                    objSalesPay.PayDate = returnSaveMethodModel.objReturnSalesH.SalesDate;
                    objSalesPay.POSId = returnSaveMethodModel.objReturnSalesH.POSId;
                    objSalesPay.LineNo = 1;
                    objSalesPay.StoreName = returnSaveMethodModel.objReturnSalesH.StoreName;
                    objSalesPay.HandoverId = returnSaveMethodModel.strHandoverId;
                    objSalesPay.CashierId = returnSaveMethodModel.staffMaster.Id;
                    objSalesPay.CashierCode = returnSaveMethodModel.staffMaster.StaffCode;
                    objSalesPay.CashierName = returnSaveMethodModel.staffMaster.StaffName;
                    objSalesPay.SalesTypeName = "退货单据";
                    // The transaction id and pay channel (stored in Define1) come from the
                    // request.
                    objSalesPay.PayTransId = returnSaveMethodModel.strPayTransId;
                    objSalesPay.IsUpload = 1;
                    objSalesPay.Define1 = returnSaveMethodModel.strPayChannel;
                    objPosData.posSalespay.Add(objSalesPay);
                    lstDbSqlCommand.Add(SalesPayBLL.GetInstance().AddReturn(objSalesPay));

                    //取优惠券
                    if (returnSaveMethodModel.isYHHPay)
                    {

                        // A coupon line for the adjusted yhjPayAmt, also numbered 1, is built on
                        // the "YHJ" payment. If that lookup fails, the method returns the coupon
                        // error message without setting IsSuccess. The text appended to PayInfo
                        // turns "Cash:-80;" into "Cash:-80;;优惠券:-10".
                        if (returnSaveMethodModel.yhjPayAmt > 0)
                        {
                            SalesPayMaster objSalesPay2 = new SalesPayMaster();
                            PaymentMaster pm1 = PaymentBLL.GetInstance().GetModelPayCode("YHJ");
                            if (pm1 != null)
                            {
                                objSalesPay2.PayCode = pm1.PayCode;
                                objSalesPay2.PayId = pm1.Id;
                                objSalesPay2.PayName = pm1.PayName;
                                objSalesPay2.SalesType = returnSaveMethodModel.objReturnSalesH.SalesType;
                                objSalesPay2.AllowPoint = pm1.AllowPoint;
                            }
                            else
                            {
                                retModel.ErrorMessage = "优惠券支付方式未找到.";
                                return retModel;
                            }
                            objSalesPay2.ChangeFlag = 0;
                            objSalesPay2.SalesNo = returnSaveMethodModel.objReturnSalesH.SalesNo;
                            objSalesPay2.SalesId = returnSaveMethodModel.objReturnSalesH.Id;

                            objSalesPay2.StoreId = returnSaveMethodModel.objReturnSalesH.StoreId;
                            objSalesPay2.StoreCode = returnSaveMethodModel.objReturnSalesH.StoreCode;
                            objSalesPay2.storeSysCode = returnSaveMethodModel.objReturnSalesH.storeSysCode;

                            objSalesPay2.CreatedBy = returnSaveMethodModel.objReturnSalesH.CreatedBy;//操作员
                            objSalesPay2.CreatedTime = Utils.CurrentDateTimeToString;
                            objSalesPay2.Id = Utils.GuidToStringID();
                            objSalesPay2.IsUpload = 0;
                            objSalesPay2.PayAmt = -Math.Abs(DataParse.GetDecimal(returnSaveMethodModel.yhjPayAmt));
                            objSalesPay2.PayDate = returnSaveMethodModel.objReturnSalesH.SalesDate;
                            objSalesPay2.POSId = returnSaveMethodModel.objReturnSalesH.POSId;
                            objSalesPay2.LineNo = 1;
                            objSalesPay2.StoreName = returnSaveMethodModel.objReturnSalesH.StoreName;
                            objSalesPay2.HandoverId = returnSaveMethodModel.strHandoverId;
                            objSalesPay2.CashierId = returnSaveMethodModel.staffMaster.Id;
                            objSalesPay2.CashierCode = returnSaveMethodModel.staffMaster.StaffCode;
                            objSalesPay2.CashierName = returnSaveMethodModel.staffMaster.StaffName;
                            objSalesPay2.SalesTypeName = "退货单据";
                            objSalesPay2.PayTransId = "";
                            objSalesPay2.IsUpload = 1;
                            objPosData.posSalespay.Add(objSalesPay2);
                            lstDbSqlCommand.Add(SalesPayBLL.GetInstance().AddReturn(objSalesPay2));
                            if (returnSaveMethodModel.objReturnSalesH != null)
                            {
                                returnSaveMethodModel.objReturnSalesH.PayInfo += ";优惠券:" + (-Math.Abs(DataParse.GetDecimal(returnSaveMethodModel.yhjPayAmt)));
                            }
                        }

                    }
                }
                if (objPosData != null)
                {
                    // A return must carry at least one pay line; if none was built, the method
                    // logs the error and returns null rather than a failed result.
                    if (objPosData.posSalespay == null || objPosData.posSalespay.Count <= 0)
                    {
                        Log.SaveLogByError($@"支付流水为空,退款失败.");
                        return null;
                        
                    }
                }
                #endregion

                #region 员工提成
                // Salesman bonus rows are written only when isReturnDeduct is set and bonuses were
                // supplied. Each gets the store system code, and its transTime and TransCode
                // default to the header's values when empty.
                if (returnSaveMethodModel.isReturnDeduct && returnSaveMethodModel.objSalesManBonus != null && returnSaveMethodModel.objSalesManBonus.Count > 0)
                {
                    for (int i = 0; i < returnSaveMethodModel.objSalesManBonus.Count; i++)
                    {
                        returnSaveMethodModel.objSalesManBonus[i].storeSysCode = returnSaveMethodModel.objReturnSalesH.storeSysCode;
                        if (string.IsNullOrEmpty(returnSaveMethodModel.objSalesManBonus[i].transTime))
                        {
                            returnSaveMethodModel.objSalesManBonus[i].transTime = returnSaveMethodModel.objReturnSalesH.SalesTime;
                        }
                        // Only when there is exactly one bonus per detail is each bonus linked by
                        // index to the new id of the detail at the same position.
                        if (returnSaveMethodModel.objSalesManBonus.Count == returnSaveMethodModel.lstDetail.Count)
                        {
                            returnSaveMethodModel.objSalesManBonus[i].TransDetailId = returnSaveMethodModel.lstDetail[i].id;//退货销售明细Id
                        }
                        returnSaveMethodModel.objSalesManBonus[i].IsUpload = 1;
                        if (string.IsNullOrEmpty(returnSaveMethodModel.objSalesManBonus[i].TransCode))
                        {
                            returnSaveMethodModel.objSalesManBonus[i].TransCode = returnSaveMethodModel.objReturnSalesH.SalesNo;
                        }
                        lstDbSqlCommand.Add(SalesManBonusBLL.GetInstance().AddReturn(returnSaveMethodModel.objSalesManBonus[i]));
                    }
                    objPosData.posSalesmanBonus = returnSaveMethodModel.objSalesManBonus;
                }
                #endregion

                // Header totals are recalculated from the rewritten details: CostAmt (replacing
                // the provisional value), profit, and untaxed cost and sales. All are rounded to
                // four places except profit.
                if (returnSaveMethodModel.lstDetail != null)
                {
                    returnSaveMethodModel.objReturnSalesH.CostAmt = Math.Round(returnSaveMethodModel.lstDetail.Sum(p => p.CostAmt), 4);
                }
                returnSaveMethodModel.objReturnSalesH.profitAmt = returnSaveMethodModel.lstDetail.Sum(p => p.profitAmt);
                returnSaveMethodModel.objReturnSalesH.unTaxCostAmt = decimal.Round(returnSaveMethodModel.lstDetail.Sum(p => p.unTaxCostAmt), 4);
                returnSaveMethodModel.objReturnSalesH.unTaxSalesAmt = decimal.Round(returnSaveMethodModel.lstDetail.Sum(p => p.unTaxSalesAmt), 4);
                
                // The header is queued last, after all its parts, and attached to the payload
                // together with isSzRestoreReturn.
                lstDbSqlCommand.Add(SalesHBLL.GetInstance().AddReturn(returnSaveMethodModel.objReturnSalesH));
                objPosData.posSalesh = returnSaveMethodModel.objReturnSalesH;
                objPosData.isSzRestoreReturn = returnSaveMethodModel.isSzRestoreReturn;
                // Payload property names are serialized in camelCase (IsUpload becomes isUpload),
                // with no indentation.
                var jsonSet = new Newtonsoft.Json.JsonSerializerSettings()
                {
                    ContractResolver = new Newtonsoft.Json.Serialization.CamelCasePropertyNamesContractResolver()
                };
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(objPosData, Newtonsoft.Json.Formatting.None, jsonSet);
                // The cloud call comes before any local write. A failed call, or a successful one
                // whose response code is "1", returns Data.msg with IsSuccess false.
                var returnResult = ItemBLL.getInstance().PosYunReturn(json);
                if (returnResult.IsSuccess == true)
                {
                    // Only a successful call whose code is not "1" hands the queued commands back
                    // in listCommand.
                    if (returnResult.Data.code != null && returnResult.Data.code.Equals("1"))
                    {
                        retModel.IsSuccess = false;
                        retModel.ErrorMessage = returnResult.Data.msg;
                        return retModel;
                    }
                    retModel.IsSuccess = true;
                    retModel.listCommand = lstDbSqlCommand;
                    return retModel;
                }
                retModel.ErrorMessage = returnResult.Data.msg;
                retModel.IsSuccess = false;
                return retModel;
                #endregion
            }
            // Reached only when the request model is null.
            return null;
        }
        #endregion
    }
}
