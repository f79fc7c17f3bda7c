/*
 * Turns a partial return against an earlier sales ticket into one batch of SQL commands and runs
 * them together. The short overload packs its arguments into a ReturnSaveMethodModel, resolves the
 * refund payment, and calls the long one. The long one checks the payment, gives the header a new
 * id and an "R" number, and derives its amounts and pay text. It then rewrites each detail line in
 * place as a negative return line and queues three kinds of command: the line insert, the update
 * of the original line's returned quantity, and stock ledger rows. Pay, coupon, point and bonus
 * rows follow, the header insert is queued last, and handover details are written afterwards in a
 * separate batch.
 */
using DrasaRia.API;
using DrasaRia.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.TData;
using DrasaRia.SysManage.BLL;
using Newtonsoft.Json;
using DrasaRia.SysManage.Entity;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.DAL;
using System.Data;
using DrasaRia.TLog;
using DrasaRia.ResultModel;

namespace DrasaRia.ItemManage.BLL
{
    /// <summary>
    /// 销售单据公共方法
    /// </summary>
    public partial class SalesCommonBLL
    {
        #region 保存或更新退货单(按单退货)

        /// <summary>
        /// 保存退货单(按单退货),未指定支付方式时按找零支付方式退款
        /// </summary>
        public ResultModel<string> SaveReturnByPartTicket(SalesHMaster objReturnSalesH, List<SalesDetailMaster> lstDetail, string strChangePayCode, bool boolInsertStock, string strHandoverId, bool isFenTanReturnAmt, decimal lastReturnAmt, decimal returnAmt, string returnPayTypeName, PaymentMaster curPayment)
        {
            // curPayment falls back in order: the caller's payment, then the configured payment
            // found by strChangePayCode, then a new PaymentMaster that carries only that code.
            // pointCashInAmt is fixed at 0, so calls coming through here skip every point-cash
            // branch in the main overload. Model fields not set here keep their default values.
            ReturnSaveMethodModel returnSaveMethodModel = new ReturnSaveMethodModel
            {
                objReturnSalesH = objReturnSalesH,
                lstDetail = lstDetail,
                strChangePayCode = strChangePayCode,
                boolInsertStock = boolInsertStock,
                strHandoverId = strHandoverId,
                isFenTanReturnAmt = isFenTanReturnAmt,
                lastReturnAmt = lastReturnAmt,
                returnAmt = returnAmt,
                returnPayTypeName = returnPayTypeName,
                pointCashInAmt = 0,
                curPayment = curPayment ?? PaymentBLL.GetInstance().GetModelPayCode(strChangePayCode) ?? new PaymentMaster { PayCode = strChangePayCode }
            };
            // With isRefundAll false and no original payments, the main overload must find
            // curPayment.PayCode in configuration and writes a single refund pay row. With
            // bRefundAll false it zeroes the header and line discount totals, and the remark is
            // empty.
            return SaveReturnByPartTicket(returnSaveMethodModel, false, null, string.Empty, false);
        }

        /// <summary>
        /// 保存或更新退货单(按单退货)
        /// </summary>
        public ResultModel<string> SaveReturnByPartTicket(ReturnSaveMethodModel returnSaveMethodModel, bool isRefundAll, List<SalesPayMaster> lstSalesPay, string strRemark, bool bRefundAll)
        {
            // A null model yields a null return value rather than a failed ResultModel, so callers
            // must check for null before reading IsSuccess.
            if (returnSaveMethodModel != null)
            {
                ResultModel<string> result = new ResultModel<string>();
                // Running sum of the negative amounts already given to the non-last lines in the
                // proportional batch branch. The last line takes lastReturnAmt plus this sum, so
                // the line amounts add up exactly.
                decimal ret = 0;
                // Stays a fresh PaymentMaster unless the lookup below runs. Its PayName feeds the
                // PayInfo text and its PayCode feeds the RB remark check, so on the other paths
                // those read whatever a new instance holds.
                PaymentMaster cashPayTemp = new PaymentMaster();


                bool isCashPayRefund =false;

                // The configured-payment check applies only when neither a full refund nor an
                // original payment list is given, because only then is the refund booked to
                // curPayment's code alone. A missing configuration aborts before any command is
                // built.
                if (!isRefundAll)
                {
                    if (lstSalesPay == null || lstSalesPay.Count <= 0)
                    {
                        cashPayTemp = PaymentBLL.GetInstance().GetModelPayCode(returnSaveMethodModel.curPayment.PayCode);
                        if (cashPayTemp == null)
                        {
                            result.IsSuccess = false;
                            result.ErrorMessage = string.Format("未开启{0}退款支付方式!", returnSaveMethodModel.curPayment.PayName);
                            return result;
                        }
                    }
                }
                // True for a full refund or when original payments are supplied. It is read only
                // in the non-proportional point-cash branch, where it keeps the point-cash amount
                // out of SalesAmt and PayAmt.
                isCashPayRefund = isRefundAll || (lstSalesPay != null && lstSalesPay.Count > 0);
                List<DBSQLCommand> lstCommand = new List<DBSQLCommand>();
                // The header is re-keyed before any detail is processed because each line copies
                // Id and SalesNo from it. The number is "R" plus the next maximum for this POS,
                // with isDisorderSalesNo passed through.
                returnSaveMethodModel.objReturnSalesH.Id = Utils.GuidToStringID();
                returnSaveMethodModel.objReturnSalesH.SalesType = "R";
                returnSaveMethodModel.objReturnSalesH.SalesNo = "R" + SalesHBLL.GetInstance().GetMaxSalesNo(returnSaveMethodModel.objReturnSalesH.POSId, returnSaveMethodModel.isDisorderSalesNo);
                returnSaveMethodModel.objReturnSalesH.Remark = strRemark;
                // Linking the point ledger to the new header id here makes the later point ledger
                // insert refer to this return document.
                if (returnSaveMethodModel.objPoint != null && returnSaveMethodModel.isReturnPoint)
                {
                    returnSaveMethodModel.objPoint.transId = returnSaveMethodModel.objReturnSalesH.Id;
                }
                // RetailAmt is always stored as a negative value. Without isBHDBAmt it is rebuilt
                // from the lines: each ReturnQty times RetailPrice is rounded to 2 places before
                // summing. For example, 2 x 3.5 = 7 plus 1 x 4.25 gives -11.25. A null ReturnQty
                // counts as 0.
                if (returnSaveMethodModel.isBHDBAmt)
                {
                    returnSaveMethodModel.objReturnSalesH.RetailAmt = -Math.Abs(returnSaveMethodModel.objReturnSalesH.RetailAmt);
                }
                else
                {
                    returnSaveMethodModel.objReturnSalesH.RetailAmt = -Math.Abs(returnSaveMethodModel.lstDetail.Sum(p => decimal.Round(p.ReturnQty.GetValueOrDefault() * p.RetailPrice, 2)));
                }
                // Holds -lastReturnAmt only when point cash was used. It later becomes the cash
                // pay row amount, so the point-cash part is booked separately under the PC payment
                // instead of inside the cash row.
                decimal lastRetalAmt = 0;
                // With isFenTanReturnAmt and point cash, SalesAmt and PayAmt include both parts.
                // For example, lastReturnAmt 30 and pointCashInAmt 5 give -35, and PayInfo lists
                // the point cash as -5 followed by the refund pay name with -30. The pay name is
                // the 储值卡 literal when returnPayTypeName matches it, otherwise
                // cashPayTemp.PayName.
                if (returnSaveMethodModel.isFenTanReturnAmt)
                {
                    if (returnSaveMethodModel.pointCashInAmt != 0)
                    {
                        decimal retalAmt = -returnSaveMethodModel.lastReturnAmt;
                        lastRetalAmt = retalAmt;
                        if (returnSaveMethodModel.returnPayTypeName == "储值卡")
                        {
                            returnSaveMethodModel.objReturnSalesH.PayInfo = string.Format("积分抵现:" + -returnSaveMethodModel.pointCashInAmt + ";{0}:{1};", "储值卡", retalAmt); ;
                        }
                        else
                        {
                            returnSaveMethodModel.objReturnSalesH.PayInfo = string.Format("积分抵现:" + -returnSaveMethodModel.pointCashInAmt + ";{0}:{1};", cashPayTemp.PayName, retalAmt);
                        }

                        returnSaveMethodModel.objReturnSalesH.SalesAmt = -(returnSaveMethodModel.lastReturnAmt + DataParse.GetDecimal( returnSaveMethodModel.pointCashInAmt));
                        returnSaveMethodModel.objReturnSalesH.PayAmt = -(returnSaveMethodModel.lastReturnAmt + DataParse.GetDecimal(returnSaveMethodModel.pointCashInAmt));
                    }
                    else
                    {
                        // Without point cash the header amounts are simply -lastReturnAmt, for
                        // example -30 for a lastReturnAmt of 30.
                        returnSaveMethodModel.objReturnSalesH.SalesAmt = -returnSaveMethodModel.lastReturnAmt;
                        returnSaveMethodModel.objReturnSalesH.PayAmt = -returnSaveMethodModel.lastReturnAmt;
                        if (returnSaveMethodModel.returnPayTypeName == "储值卡")
                            returnSaveMethodModel.objReturnSalesH.PayInfo = string.Format("{0}:{1};", "储值卡", -returnSaveMethodModel.lastReturnAmt);
                        else
                            returnSaveMethodModel.objReturnSalesH.PayInfo = string.Format("{0}:{1};", cashPayTemp.PayName, -returnSaveMethodModel.lastReturnAmt);
                    }
                }
                else
                {
                    // Outside the proportional mode, the point-cash part is added to the header
                    // only when isCashPayRefund is false. With 30 and 5, a refund to the original
                    // payments gives -30; otherwise the result is -35. PayInfo here always names
                    // cashPayTemp, never the 储值卡 literal.
                    if (returnSaveMethodModel.pointCashInAmt != 0)
                    {
                        decimal tmpRetalAmt = -returnSaveMethodModel.lastReturnAmt;
                        lastRetalAmt = tmpRetalAmt;
                        returnSaveMethodModel.objReturnSalesH.PayInfo = string.Format("积分抵现:" + -returnSaveMethodModel.pointCashInAmt + ";{0}:{1};", cashPayTemp.PayName, tmpRetalAmt);
                        returnSaveMethodModel.objReturnSalesH.SalesAmt = isCashPayRefund ? -returnSaveMethodModel.lastReturnAmt : -(returnSaveMethodModel.lastReturnAmt + DataParse.GetDecimal(returnSaveMethodModel.pointCashInAmt));
                        returnSaveMethodModel.objReturnSalesH.PayAmt = isCashPayRefund ? -returnSaveMethodModel.lastReturnAmt : -(returnSaveMethodModel.lastReturnAmt + DataParse.GetDecimal(returnSaveMethodModel.pointCashInAmt));
                    }
                    else
                    {
                        returnSaveMethodModel.objReturnSalesH.SalesAmt = -returnSaveMethodModel.lastReturnAmt;
                        returnSaveMethodModel.objReturnSalesH.PayAmt = -returnSaveMethodModel.lastReturnAmt;
                        // PayAmt was just negated, so the pay text shows the negative amount
                        // without a further sign change.
                        returnSaveMethodModel.objReturnSalesH.PayInfo = string.Format("{0}:{1};", cashPayTemp.PayName, returnSaveMethodModel.objReturnSalesH.PayAmt);
                    }
                }

                // A return document records no change given, so ChangeAmt is reset whatever the
                // incoming header held.
                returnSaveMethodModel.objReturnSalesH.ChangeAmt = 0;

                // These remarks replace the strRemark set above, and each later one replaces the
                // earlier ones. So isJiZhang wins over the RB/boolCustCharge remark, which wins
                // over the 储值卡 remark. The 储值卡 remark quotes the absolute PayAmt. The pay rows
                // still receive strRemark.
                if (returnSaveMethodModel.returnPayTypeName == "储值卡")
                {
                    returnSaveMethodModel.objReturnSalesH.Remark = "会员卡号:" + returnSaveMethodModel.objReturnSalesH.CustCode + "退货时退款到储值卡，金额为:" + Math.Abs(returnSaveMethodModel.objReturnSalesH.PayAmt);
                }
                if (cashPayTemp.PayCode == "RB" && returnSaveMethodModel.boolCustCharge)
                {
                    returnSaveMethodModel.objReturnSalesH.Remark = "现金方式对账-赊账退货";
                }
                if (returnSaveMethodModel.isJiZhang)
                {
                    returnSaveMethodModel.objReturnSalesH.Remark = "记账方式退货(系统平账)";
                }
                if (returnSaveMethodModel.lstDetail != null)
                {
                    // This is a first value from each line's CostPrice times ReturnQty. It is
                    // overwritten near the end by the sum of the line CostAmt values, which also
                    // reflects formula cost changes made in the loop.
                    returnSaveMethodModel.objReturnSalesH.CostAmt = -decimal.Round(returnSaveMethodModel.lstDetail.Sum(p => p.CostPrice * p.ReturnQty.GetValueOrDefault()), 2);
                }
                // A return booked through a payment that disallows points carries no point total
                // on the header.
                if (returnSaveMethodModel.curPayment != null && returnSaveMethodModel.curPayment.IsAllowPoint == false)
                {
                    returnSaveMethodModel.objReturnSalesH.TTLPointValue = 0;
                }

                // SalesType was set to "R" above, so with bRefundAll the header discount totals
                // are always negated to mirror the original ticket. Otherwise they are cleared.
                // The same rule is applied to each line below.
                if (bRefundAll)
                {
                    if (returnSaveMethodModel.objReturnSalesH.SalesType == "R")
                    {
                        returnSaveMethodModel.objReturnSalesH.SingleTTLDiscAmt = -returnSaveMethodModel.objReturnSalesH.SingleTTLDiscAmt;
                        returnSaveMethodModel.objReturnSalesH.FullOrderTTLDiscAmt = -returnSaveMethodModel.objReturnSalesH.FullOrderTTLDiscAmt;
                    }
                }
                else
                {
                    returnSaveMethodModel.objReturnSalesH.SingleTTLDiscAmt = 0;
                    returnSaveMethodModel.objReturnSalesH.FullOrderTTLDiscAmt = 0;
                }


                // Return lines are numbered from 1 in list order and increment once per detail,
                // before any ledger branch can continue the loop.
                int nLine = 1;
                foreach (SalesDetailMaster objDetail in returnSaveMethodModel.lstDetail)
                {
                    // strOrgId identifies the original sales line; salesDetailBackId is used when
                    // it is set and differs from id. It is captured before id is overwritten. It
                    // then feeds ReturnSalesItemId, the returned-quantity update and the
                    // mapped-item ledger match.
                    string strOrgId = objDetail.id;
                    if (!string.IsNullOrEmpty(objDetail.salesDetailBackId) && strOrgId != objDetail.salesDetailBackId)
                    {
                        strOrgId = objDetail.salesDetailBackId;
                    }
                    // The caller's detail objects are modified in place and given new ids, so
                    // after this call lstDetail holds the return lines, not the original ones. The
                    // bonus step near the end reads those new ids.
                    objDetail.HandoverId = returnSaveMethodModel.objReturnSalesH.HandoverId;
                    objDetail.SalesType = returnSaveMethodModel.objReturnSalesH.SalesType;
                    objDetail.id = Utils.GuidToStringID();
                    objDetail.SalesId = returnSaveMethodModel.objReturnSalesH.Id;
                    objDetail.SalesNo = returnSaveMethodModel.objReturnSalesH.SalesNo;
                    // Define3 joins ReturnRemark and Define4 with a comma; for example, "damaged"
                    // and "X" give "damaged,X". Either value alone is used as is. Text longer than
                    // 50 characters is cut to its first 49.
                    objDetail.Define3 = objDetail.ReturnRemark;
                    if (!string.IsNullOrEmpty(objDetail.Define4))
                    {
                        if (!string.IsNullOrEmpty(objDetail.Define3))
                        {
                            objDetail.Define3 = objDetail.Define3 + "," + objDetail.Define4;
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

                    // SalesAmt becomes the negative refund amount for the line by one of four
                    // rules, chosen by isReturnDeduct and isFenTanReturnAmt. The full-quantity
                    // test compares the absolute SalesQty with ReturnQty rounded to 3 places.
                    if (returnSaveMethodModel.isReturnDeduct)
                    {
                        //一键退货
                        if (returnSaveMethodModel.isFenTanReturnAmt)
                        {
                            // In this mode the line's SalesAmt is taken as already holding the
                            // amount to refund and is only negated.
                            objDetail.SalesAmt = -objDetail.SalesAmt;
                        }
                        else
                        {
                            // Returning the whole line reuses its SalesAmt. A partial return
                            // prices the returned quantity instead, unless isReturnAll forces the
                            // absolute line amount. For example, SalesPrice 4.5 and ReturnQty 2
                            // give -9.00.
                            if (Math.Abs(objDetail.SalesQty) == Math.Abs(objDetail.ReturnQty.GetDecimal(3)))
                            {
                                objDetail.SalesAmt = returnSaveMethodModel.isReturnAll ? -Math.Abs(objDetail.SalesAmt) : -decimal.Round(objDetail.SalesAmt, 2);
                            }
                            else
                            {
                                objDetail.SalesAmt = -(returnSaveMethodModel.isReturnAll ? Math.Abs(objDetail.SalesAmt) : decimal.Round(objDetail.ReturnQty.GetValueOrDefault() * (objDetail.SalesPrice), 2));
                            }
                        }
                    }
                    else
                    {
                        //批量退货
                        if (returnSaveMethodModel.isFenTanReturnAmt)
                        {
                            // The last line, found by reference against the list's last element,
                            // receives the remainder so the lines add up to -lastReturnAmt.
                            // Example: returnAmt 100, lastReturnAmt 80, lines of 60 and 40. The
                            // first gets -round(60/100*80) = -48 and ret becomes -48. The last
                            // gets -(80 - 48) = -32. SalesPrice is then recalculated from the new
                            // amount.
                            if (objDetail == returnSaveMethodModel.lstDetail[returnSaveMethodModel.lstDetail.Count - 1])
                            {
                                objDetail.SalesAmt = -decimal.Round((returnSaveMethodModel.lastReturnAmt + ret), 2);
                                objDetail.SalesPrice = Math.Abs(decimal.Round((objDetail.SalesAmt / objDetail.ReturnQty).GetDecimal(), 2));
                            }
                            else
                            {
                                if (Math.Abs(objDetail.SalesQty) == Math.Abs(objDetail.ReturnQty.GetDecimal(3)))
                                {
                                    // Non-last lines are scaled by lastReturnAmt / returnAmt. The
                                    // base is the line amount for a full return, or SalesPrice
                                    // times ReturnQty for a partial one. returnAmt must be
                                    // nonzero, because decimal division by zero throws.
                                    objDetail.SalesAmt = -decimal.Round((objDetail.SalesAmt / returnSaveMethodModel.returnAmt * returnSaveMethodModel.lastReturnAmt).GetDecimal(), 2);
                                }
                                else
                                {
                                    objDetail.SalesAmt = -decimal.Round((((objDetail.SalesPrice * objDetail.ReturnQty) / returnSaveMethodModel.returnAmt) * returnSaveMethodModel.lastReturnAmt).GetDecimal(), 2);
                                }
                                // The unit price is rederived so it matches the scaled amount; for
                                // example, -48 over 2 units gives 24.00.
                                objDetail.SalesPrice = Math.Abs(decimal.Round((objDetail.SalesAmt / objDetail.ReturnQty).GetDecimal(), 2));
                                // ret collects the negative amounts so the remainder for the last
                                // line can be computed.
                                ret += objDetail.SalesAmt;
                            }
                        }
                        else
                        {
                            // Plain batch return: a full line keeps its amount, negated. A partial
                            // line uses ReturnQty times SalesPrice rounded to 2 places, unless
                            // isReturnAll is set.
                            if (Math.Abs(objDetail.SalesQty) == Math.Abs(objDetail.ReturnQty.GetDecimal(3)))
                            {
                                objDetail.SalesAmt = -Math.Abs(objDetail.SalesAmt);
                            }
                            else
                            {
                                objDetail.SalesAmt = -(returnSaveMethodModel.isReturnAll ? Math.Abs(objDetail.SalesAmt) : decimal.Round((objDetail.ReturnQty.GetValueOrDefault() * (objDetail.SalesPrice)), 2));
                            }

                        }
                    }
                    // From here SalesQty is negative, and the profit, cost and ledger quantities
                    // below derive from it. Stock ledger rows use -SalesQty or multiples of it, so
                    // they come out positive and put the returned goods back into stock.
                    objDetail.SalesQty = -objDetail.ReturnQty.GetValueOrDefault();
                    objDetail.SalesDate = returnSaveMethodModel.objReturnSalesH.SalesDate;

                    // Shop price and amount mirror the final sales values computed above.
                    objDetail.ShopPrice = objDetail.SalesPrice;
                    objDetail.ShopAmt = objDetail.SalesAmt;
                    // These fields point the return line at the original ticket and at its
                    // original line.
                    objDetail.ReturnSalesItemId = strOrgId;
                    objDetail.ReturnSalesId = returnSaveMethodModel.objReturnSalesH.ReturnSalesId;
                    objDetail.ReturnSalesNo = returnSaveMethodModel.objReturnSalesH.ReturnSalesNo;
                    // Discount breakdowns are not carried to the return line. Only the two total
                    // discount fields follow the bRefundAll rule below.
                    objDetail.VIPDiscAmt = 0;
                    objDetail.TTLDiscAmt = 0;
                    objDetail.SingleDiscAmt = 0;
                    objDetail.SingleDiscByCode = null;
                    objDetail.SingleDiscById = null;
                    objDetail.FullMarkdownAmt = 0;
                    objDetail.DiscountAmt = 0;
                    objDetail.CreatedBy = returnSaveMethodModel.objReturnSalesH.CreatedBy;
                    objDetail.CreatedTime = Utils.CurrentDateTimeToString;
                    objDetail.LineNo = nLine;
                    objDetail.StoreName = returnSaveMethodModel.objReturnSalesH.StoreName;
                    if (bRefundAll)
                    {
                        if (returnSaveMethodModel.objReturnSalesH.SalesType == "R")
                        {
                            objDetail.SingleTTLDiscAmt = -objDetail.SingleTTLDiscAmt;
                            objDetail.FullOrderTTLDiscAmt = -objDetail.FullOrderTTLDiscAmt;
                        }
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
                    // Both terms are negative; for example, SalesAmt -9, CostPrice 3 and SalesQty
                    // -2 give -9 - (-6) = -3. When profitStatus is false and SingleDiscByName
                    // holds text, that text is parsed as a 3-place decimal and used as the unit
                    // price instead: 4.5 gives (4.5 - 3) x -2 = -3.
                    objDetail.profitAmt = objDetail.SalesAmt - objDetail.CostPrice * objDetail.SalesQty;
                    if (!returnSaveMethodModel.profitStatus && !string.IsNullOrEmpty(objDetail.SingleDiscByName))
                    {
                        decimal dec = DataParse.GetDecimal(objDetail.SingleDiscByName, 3);
                        objDetail.profitAmt = (dec - objDetail.CostPrice) * objDetail.SalesQty;
                    }

                    // CostAmt is negative and kept to 4 places. The header CostAmt is later summed
                    // from these values.
                    objDetail.CostAmt = decimal.Round(objDetail.CostPrice * objDetail.SalesQty, 4);
                    lstCommand.Add(SalesDetailBLL.GetInstance().Add(objDetail));
                    nLine++;

                    // A minimal record addressed to the original line carries the positive
                    // returned quantity, rounded to QtyNumber places, for UpdateAllReturnQty. Its
                    // id is strOrgId and its SalesId/SalesNo are the original ticket's. Its
                    // SalesNo is also used below to load the original ticket's ledger rows.
                    SalesDetailMaster objSalesDetail = new SalesDetailMaster();
                    objSalesDetail.SalesId = objDetail.ReturnSalesId;
                    objSalesDetail.SalesNo = objDetail.ReturnSalesNo;
                    objSalesDetail.ItemId = objDetail.ItemId;
                    objSalesDetail.id = strOrgId;
                    objSalesDetail.ReturnQty = Math.Abs(objDetail.ReturnQty.GetDecimal(objDetail.QtyNumber));
                    lstCommand.Add(SalesDetailBLL.GetInstance().UpdateAllReturnQty(objSalesDetail));
                    // Stock-kept items get a direct stock ledger row unless they are
                    // inventory-flagged with a SourceGoodsId other than "0". Those fall through to
                    // the checks below, where SourceGoodsId "1" reaches the formula branch.
                    if (objDetail.IsStock == 1)
                    {
                        if (objDetail.IsInventory != "1" || (objDetail.SourceGoodsId == "0" && objDetail.IsInventory == "1"))
                        {
                            StockLedgerMaster ledger1 = new StockLedgerMaster();
                            ledger1.Id = Utils.GuidToStringID();
                            ledger1.ItemCode = objDetail.ItemCode;
                            ledger1.externCode = objDetail.externCode;
                            ledger1.ItemId = objDetail.ItemId;
                            ledger1.StoreId = objDetail.StoreId;
                            ledger1.TransDate = returnSaveMethodModel.objReturnSalesH.SalesDate;
                            ledger1.CreatedBy = objDetail.CreatedBy;
                            ledger1.CreatedTime = objDetail.CreatedTime;
                            ledger1.GitQty = 0;
                            ledger1.TransId = returnSaveMethodModel.objReturnSalesH.Id;
                            ledger1.TransNo = returnSaveMethodModel.objReturnSalesH.SalesNo;
                            ledger1.TransType = "R";
                            ledger1.TransTime = returnSaveMethodModel.objReturnSalesH.SalesTime;
                            ledger1.TransItemId = objDetail.id;
                            // Qty is positive because SalesQty is negative, so the ledger adds the
                            // returned quantity back to stock.
                            ledger1.Qty = -objDetail.SalesQty;
                            ledger1.ItemCostPrice = objDetail.CostPrice;
                            ledger1.ItemSalesPrice = objDetail.SalesPrice;
                            ledger1.ItemName = objDetail.ItemName;
                            ledger1.StoreName = objDetail.StoreName;
                            ledger1.UnitName = objDetail.UnitName;
                            ledger1.CateName = objDetail.CategoryName;
                            ledger1.BrandName = objDetail.BrandName;
                            ledger1.SelfNum = objDetail.SelfNum;
                            ledger1.SalesAmt = objDetail.SalesAmt;
                            ledger1.VendorName = objDetail.VendorName;

                            // The original batch numbers travel in returnReason. A comma-separated
                            // value means the line came from several batches.
                            ledger1.batchStockNo = objDetail.returnReason;
                            string bNo = ledger1.batchStockNo;

                            string[] stockNos = null;
                            if (!string.IsNullOrEmpty(bNo))
                            {
                                // Ledger rows of the original ticket, searched by batchStockNo to
                                // recover each batch's id and cost.
                                List<StockLedgerMaster> ledgers = StockLedgerBLL.GetInstance().GetModelListBySalesNo(objSalesDetail.SalesNo);
                                if (bNo.Contains(','))
                                {
                                    // One ledger row is written per listed batch. For each number
                                    // found in the original ledgers, the row takes that batch's
                                    // id, cost, number and absolute quantity. A number that is not
                                    // found is logged, and the row keeps the values from the
                                    // previous pass. Nothing is written when the original ledgers
                                    // are null or empty.
                                    stockNos = bNo.Split(',');
                                    if (stockNos != null && stockNos.Length > 1)
                                    {
                                        for (int j = 0; j < stockNos.Length; j++)
                                        {
                                            string stockNo = stockNos[j];
                                            if (ledgers != null && ledgers.Count > 0)
                                            {
                                                StockLedgerMaster tempLedger = (ledgers.Where(p => p.batchStockNo == stockNo).ToList() == null || ledgers.Where(p => p.batchStockNo == stockNo).ToList().Count == 0) ? null : ledgers.Where(p => p.batchStockNo == stockNo).ToList()[0];
                                                if (tempLedger != null)
                                                {
                                                    ledger1.batchStockId = tempLedger.batchStockId;
                                                    ledger1.ItemCostPrice = tempLedger.ItemCostPrice;
                                                    ledger1.batchStockNo = tempLedger.batchStockNo;
                                                    ledger1.Qty = Math.Abs(tempLedger.Qty);
                                                    Log.SaveLogByBusiness("退货单:" + returnSaveMethodModel.objReturnSalesH.SalesNo + ",执行退货批次,批次号为:" + stockNo + "批次Id为:" + ledger1.batchStockId);
                                                }
                                                else
                                                {
                                                    Log.SaveLogByBusiness("退货单:" + returnSaveMethodModel.objReturnSalesH.SalesNo + ",在原单中没有找到该批次号:" + stockNo);
                                                }
                                                // ledger1 is reused for every batch, so each pass
                                                // gives it a fresh Id and values ttlAmt from the
                                                // absolute quantity.
                                                ledger1.Id = Utils.GuidToStringID();
                                                ledger1.ttlAmt = ConvertData.GetDecimalValue(Math.Abs(ledger1.Qty) * ledger1.ItemCostPrice);
                                                lstCommand.Add(StockLedgerBLL.GetInstance().Add(ledger1, returnSaveMethodModel.boolInsertStock));
                                            }
                                        }
                                        // continue skips the mapped, group and formula branches
                                        // below. The line's detail and returned-quantity commands
                                        // were already queued.
                                        continue;
                                    }

                                    StockLedgerMaster tempLedgerOne = (ledgers.Where(p => p.batchStockNo == bNo).ToList() == null || ledgers.Where(p => p.batchStockNo == bNo).ToList().Count == 0) ? null : ledgers.Where(p => p.batchStockNo == bNo).ToList()[0];
                                    if (tempLedgerOne != null)
                                    {
                                        ledger1.batchStockId = tempLedgerOne.batchStockId;
                                        ledger1.ItemCostPrice = tempLedgerOne.ItemCostPrice;
                                        Log.SaveLogByBusiness("退货单:" + returnSaveMethodModel.objReturnSalesH.SalesNo + ",执行退货批次,批次号为:" + bNo + "批次Id为:" + ledger1.batchStockId);
                                    }
                                    else
                                    {
                                        Log.SaveLogByBusiness("退货单:" + returnSaveMethodModel.objReturnSalesH.SalesNo + ",在原单中没有找到该批次号:" + bNo);
                                    }
                                    ledger1.ttlAmt = ConvertData.GetDecimalValue(ledger1.Qty * ledger1.ItemCostPrice);
                                    lstCommand.Add(StockLedgerBLL.GetInstance().Add(ledger1, returnSaveMethodModel.boolInsertStock));
                                    continue;
                                }
                                // Single batch: the matching original row supplies the batch id
                                // and cost, while Qty stays the returned quantity. A miss is
                                // logged and the detail CostPrice is kept.
                                StockLedgerMaster tempLedgerTwo = (ledgers.Where(p => p.batchStockNo == bNo).ToList() == null || ledgers.Where(p => p.batchStockNo == bNo).ToList().Count == 0) ? null : ledgers.Where(p => p.batchStockNo == bNo).ToList()[0];
                                if (tempLedgerTwo != null)
                                {
                                    ledger1.batchStockId = tempLedgerTwo.batchStockId;
                                    ledger1.ItemCostPrice = tempLedgerTwo.ItemCostPrice;
                                    Log.SaveLogByBusiness("退货单:" + returnSaveMethodModel.objReturnSalesH.SalesNo + ",执行退货批次,批次号为:" + bNo + "批次Id为:" + ledger1.batchStockId);
                                }
                                else
                                {
                                    Log.SaveLogByBusiness("退货单:" + returnSaveMethodModel.objReturnSalesH.SalesNo + ",在原单中没有找到该批次号:" + bNo);
                                }
                                ledger1.ttlAmt = ConvertData.GetDecimalValue(ledger1.Qty * ledger1.ItemCostPrice);
                                lstCommand.Add(StockLedgerBLL.GetInstance().Add(ledger1, returnSaveMethodModel.boolInsertStock));
                                continue;
                            }
                            // No batch number: the ledger uses the detail CostPrice, so ttlAmt is
                            // Qty times CostPrice.
                            ledger1.ttlAmt = ConvertData.GetDecimalValue(ledger1.Qty * ledger1.ItemCostPrice);
                            lstCommand.Add(StockLedgerBLL.GetInstance().Add(ledger1, returnSaveMethodModel.boolInsertStock));
                            continue;
                        }
                    }
                    // A non-stock item mapped to a stock item reverses one original ledger row:
                    // the one whose ItemCode equals mapCode and whose TransItemId equals the
                    // original line id. Qty and pQty are that row's quantities negated, not values
                    // derived from ReturnQty, and ttlAmt is its absolute value. No row is written
                    // when no such ledger exists.
                    if (objDetail.IsStock == 0 && !string.IsNullOrEmpty(objDetail.mapCode) && !string.IsNullOrEmpty(objDetail.stkmapCode) && objDetail.stkmapCode.Equals("1"))
                    {
                        StockLedgerMaster ledgerComeal = new StockLedgerMaster();
                        ledgerComeal.Id = Utils.GuidToStringID();
                        List<StockLedgerMaster> objStockLedgers = StockLedgerBLL.GetInstance().GetModelListBySalesNo(objSalesDetail.SalesNo);
                        if (objStockLedgers != null && objStockLedgers.Count > 0)
                        {
                            StockLedgerMaster objLedger = objStockLedgers.Find(p => p.ItemCode.Equals(objDetail.mapCode) && p.TransItemId.Equals(strOrgId));
                            if (objLedger != null)
                            {
                                ledgerComeal.ItemCode = objLedger.ItemCode;
                                ledgerComeal.externCode = objLedger.externCode;
                                ledgerComeal.ItemId = objLedger.ItemId;
                                ledgerComeal.StoreId = objLedger.StoreId;
                                ledgerComeal.TransDate = returnSaveMethodModel.objReturnSalesH.SalesDate;
                                ledgerComeal.CreatedBy = objDetail.CreatedBy;
                                ledgerComeal.CreatedTime = objDetail.CreatedTime;
                                ledgerComeal.GitQty = 0;
                                ledgerComeal.TransId = returnSaveMethodModel.objReturnSalesH.Id;
                                ledgerComeal.TransNo = returnSaveMethodModel.objReturnSalesH.SalesNo;
                                ledgerComeal.TransType = "R";
                                ledgerComeal.TransTime = returnSaveMethodModel.objReturnSalesH.SalesTime;
                                ledgerComeal.TransItemId = objDetail.id;
                                ledgerComeal.ItemCostPrice = objLedger.ItemCostPrice;
                                ledgerComeal.Qty = -objLedger.Qty;
                                ledgerComeal.ItemSalesPrice = objLedger.ItemSalesPrice;
                                ledgerComeal.ItemName = objLedger.ItemName;
                                ledgerComeal.StoreName = objLedger.StoreName;
                                ledgerComeal.UnitName = objLedger.UnitName;
                                ledgerComeal.CateName = objLedger.CateName;
                                ledgerComeal.BrandName = objLedger.BrandName;
                                ledgerComeal.SelfNum = objLedger.SelfNum;
                                ledgerComeal.SalesAmt = objDetail.SalesAmt;

                                ledgerComeal.Define2 = objLedger.Define2;
                                ledgerComeal.pItemId = objLedger.pItemId;
                                ledgerComeal.pItemCode = objLedger.pItemCode;
                                ledgerComeal.pItemName = objLedger.pItemName;
                                ledgerComeal.pQty = -objLedger.pQty;
                                ledgerComeal.Remark = objLedger.Remark;
                                ledgerComeal.VendorName = objLedger.VendorName;
                                ledgerComeal.ttlAmt = Math.Abs(objLedger.ttlAmt.GetValueOrDefault());
                                lstCommand.Add(StockLedgerBLL.GetInstance().Add(ledgerComeal, returnSaveMethodModel.boolInsertStock));
                            }
                        }
                    }
                    else if (objDetail.ItemType.ToUpper() == "G")
                    {
                        List<ItemCommealMaster> comealList = ItemCommealBLL.GetInstance().ItemCommeal(objDetail.ItemId);
                        int i = 0;
                        if (comealList != null && comealList.Count > 0)
                        {
                            // comealSum is the retail value of all components for the returned
                            // quantity, and goodsSum is the absolute line amount. The no-batch
                            // path splits goodsSum and the line CostAmt by each component's share
                            // of comealSum.
                            decimal comealSum = Math.Abs(comealList.Sum(p => p.RetailPrice * p.ItemQty) * (objDetail.SalesQty));
                            decimal goodsSum = Math.Abs(objDetail.SalesAmt);
                            decimal ttlSum = 0M;
                            decimal ttlCost = 0M;
                            for (int j = 0; j < comealList.Count; j++)
                            {
                                ItemCommealMaster comeal = comealList[j];
                                StockLedgerMaster ledger2 = new StockLedgerMaster();
                                ledger2.Id = Utils.GuidToStringID();
                                ledger2.ItemCode = comeal.ItemCode;
                                ledger2.externCode = comeal.externCode;
                                ledger2.ItemId = comeal.ItemId;
                                ledger2.StoreId = comeal.StoreId;
                                ledger2.TransDate = returnSaveMethodModel.objReturnSalesH.SalesDate;
                                ledger2.CreatedBy = objDetail.CreatedBy;
                                ledger2.CreatedTime = objDetail.CreatedTime;
                                ledger2.GitQty = 0;
                                ledger2.TransId = returnSaveMethodModel.objReturnSalesH.Id;
                                ledger2.TransNo = returnSaveMethodModel.objReturnSalesH.SalesNo;
                                ledger2.TransType = "R";
                                ledger2.TransTime = returnSaveMethodModel.objReturnSalesH.SalesTime;
                                ledger2.TransItemId = objDetail.id;
                                // Component quantity per parent times the negative SalesQty,
                                // negated; for example, ItemQty 2 with SalesQty -3 gives 6.
                                ledger2.Qty = -comeal.ItemQty * (objDetail.SalesQty);
                                // groupSalesCost selects the component's own purchase price
                                // instead of the parent's unit cost.
                                ledger2.ItemCostPrice = returnSaveMethodModel.groupSalesCost ? comeal.PurchasePrice : objDetail.CostPrice;
                                ledger2.ItemSalesPrice = comeal.RetailPrice;
                                ledger2.ItemName = comeal.ItemName;
                                ledger2.StoreName = objDetail.StoreName;
                                ledger2.UnitName = comeal.UnitName;
                                ledger2.CateName = comeal.CateName;
                                ledger2.BrandName = comeal.BrandName;
                                ledger2.Remark = string.Format("退货组合商品{0}*{1},转换库存{1}*{2}", objDetail.ItemCode, objDetail.SalesQty, comeal.ItemQty);
                                ledger2.SelfNum = comeal.SelfNum;
                                ledger2.SalesAmt = objDetail.SalesAmt;
                                ledger2.pItemId = objDetail.ItemId;
                                ledger2.pItemCode = objDetail.ItemCode;
                                ledger2.pItemName = objDetail.ItemName;
                                ledger2.VendorName = objDetail.VendorName;
                                // pQty, the parent quantity, is set on the first component row
                                // only, so the parent is counted once across the rows.
                                if (i == 0)
                                {
                                    ledger2.pQty = -objDetail.SalesQty;
                                }
                                //退货退回库存时，设置是否单条退货退回批次号
                                //实现方式是先取原单批次号，按照批次号拿到库存记录的批次Id退货回去
                                ledger2.batchStockNo = objDetail.returnReason;//记录老单批次
                                string bNo = ledger2.batchStockNo;


                                string[] stockNos = null;
                                if (!string.IsNullOrEmpty(bNo))
                                {
                                    // Batch handling matches the stock-item case above, applied
                                    // per component. Multiple batches give one row each with the
                                    // original batch quantity; a single batch takes id and cost.
                                    // In these rows SalesAmt stays the full line amount and is not
                                    // split by component share.
                                    List<StockLedgerMaster> ledgers = StockLedgerBLL.GetInstance().GetModelListBySalesNo(objSalesDetail.SalesNo);
                                    if (bNo.Contains(','))
                                    {
                                        //按逗号分割批次,生成多条退货记录
                                        stockNos = bNo.Split(',');
                                        if (stockNos != null && stockNos.Length > 1)
                                        {
                                            for (int j2 = 0; j2 < stockNos.Length; j2++)
                                            {
                                                string stockNo = stockNos[j2];
                                                if (ledgers != null && ledgers.Count > 0)
                                                {
                                                    StockLedgerMaster tempLedger = (ledgers.Where(p => p.batchStockNo == stockNo).ToList() == null || ledgers.Where(p => p.batchStockNo == stockNo).ToList().Count == 0) ? null : ledgers.Where(p => p.batchStockNo == stockNo).ToList()[0];
                                                    if (tempLedger != null)
                                                    {
                                                        ledger2.batchStockId = tempLedger.batchStockId;
                                                        ledger2.ItemCostPrice = tempLedger.ItemCostPrice;
                                                        ledger2.batchStockNo = tempLedger.batchStockNo;
                                                        ledger2.Qty = Math.Abs(tempLedger.Qty);
                                                        Log.SaveLogByBusiness("退货单:" + returnSaveMethodModel.objReturnSalesH.SalesNo + ",执行退货批次,批次号为:" + stockNo + "批次Id为:" + ledger2.batchStockId);
                                                    }
                                                    else
                                                    {
                                                        Log.SaveLogByBusiness("退货单:" + returnSaveMethodModel.objReturnSalesH.SalesNo + ",在原单中没有找到该批次号:" + stockNo);
                                                    }
                                                    ledger2.Id = Utils.GuidToStringID();
                                                    ledger2.ttlAmt = ConvertData.GetDecimalValue(Math.Abs(ledger2.Qty) * ledger2.ItemCostPrice);
                                                    lstCommand.Add(StockLedgerBLL.GetInstance().Add(ledger2, returnSaveMethodModel.boolInsertStock));
                                                }
                                            }
                                        }
                                        else
                                        {
                                            StockLedgerMaster tempLedgerOne = (ledgers.Where(p => p.batchStockNo == bNo).ToList() == null || ledgers.Where(p => p.batchStockNo == bNo).ToList().Count == 0) ? null : ledgers.Where(p => p.batchStockNo == bNo).ToList()[0];
                                            if (tempLedgerOne != null)
                                            {
                                                ledger2.batchStockId = tempLedgerOne.batchStockId;
                                                ledger2.ItemCostPrice = tempLedgerOne.ItemCostPrice;
                                                Log.SaveLogByBusiness("退货单:" + returnSaveMethodModel.objReturnSalesH.SalesNo + ",执行退货批次,批次号为:" + bNo + "批次Id为:" + ledger2.batchStockId);
                                            }
                                            else
                                            {
                                                Log.SaveLogByBusiness("退货单:" + returnSaveMethodModel.objReturnSalesH.SalesNo + ",在原单中没有找到该批次号:" + bNo);
                                            }
                                            ledger2.ttlAmt = ConvertData.GetDecimalValue(ledger2.Qty * ledger2.ItemCostPrice);
                                            lstCommand.Add(StockLedgerBLL.GetInstance().Add(ledger2, returnSaveMethodModel.boolInsertStock));
                                        }
                                    }
                                    else
                                    {
                                        StockLedgerMaster tempLedgerTwo = (ledgers.Where(p => p.batchStockNo == bNo).ToList() == null || ledgers.Where(p => p.batchStockNo == bNo).ToList().Count == 0) ? null : ledgers.Where(p => p.batchStockNo == bNo).ToList()[0];
                                        if (tempLedgerTwo != null)
                                        {
                                            ledger2.batchStockId = tempLedgerTwo.batchStockId;
                                            ledger2.ItemCostPrice = tempLedgerTwo.ItemCostPrice;
                                            Log.SaveLogByBusiness("退货单:" + returnSaveMethodModel.objReturnSalesH.SalesNo + ",执行退货批次,批次号为:" + bNo + "批次Id为:" + ledger2.batchStockId);
                                        }
                                        else
                                        {
                                            Log.SaveLogByBusiness("退货单:" + returnSaveMethodModel.objReturnSalesH.SalesNo + ",在原单中没有找到该批次号:" + bNo);
                                        }
                                        ledger2.ttlAmt = ConvertData.GetDecimalValue(ledger2.Qty * ledger2.ItemCostPrice);
                                        lstCommand.Add(StockLedgerBLL.GetInstance().Add(ledger2, returnSaveMethodModel.boolInsertStock));
                                    }
                                }
                                else
                                {
                                    decimal ttlProfitAmt = goodsSum;//用于将该商品销售商品组合拆回明细后，与原商品销售金额倒推计算，确保与原单金额一致问题
                                    decimal ttlCostAmt = 0M;
                                    // Worked example: SalesAmt -100, CostAmt -20, SalesQty -1,
                                    // components A (retail 30) and B (retail 20), so comealSum is
                                    // 50. A gets a sales share of -60 and a cost of 12, and ttlSum
                                    // becomes 60. B is the last component, so it gets 100 - 60 =
                                    // 40, negated to -40, and a cost of 20 - 12 = 8. The parts
                                    // therefore equal the parent amounts.
                                    if (comealSum != 0M)
                                    {

                                        decimal ttlComealSum = Math.Abs(comeal.ItemQty * (comeal.RetailPrice) * (objDetail.SalesQty));
                                        decimal ledgerSalesAmt = Math.Abs(decimal.Round((objDetail.SalesAmt) * (ttlComealSum / comealSum), 2));//本套商品价格
                                        decimal ledgerCostAmt = Math.Abs(decimal.Round((objDetail.CostAmt) * (ttlComealSum / comealSum), 2));//本套商品价格
                                        decimal itemQty = comeal.ItemQty * objDetail.SalesQty;//所占数量
                                        if (itemQty != 0M)
                                        {
                                            // itemQty is negative for a return, so the absolute
                                            // value gives a positive unit price. A zero quantity
                                            // yields price 0.
                                            ledger2.ItemSalesPrice = Math.Abs(decimal.Round(ledgerSalesAmt / itemQty, 2));
                                        }
                                        else
                                        {
                                            ledger2.ItemSalesPrice = 0;
                                        }
                                        if (i == comealList.Count - 1)
                                        {
                                            // The last component takes whatever remains of
                                            // goodsSum and of the absolute CostAmt, which absorbs
                                            // rounding. Only the sales part is negated back for a
                                            // return; the cost stays positive.
                                            ttlProfitAmt = goodsSum - ttlSum;//最后一笔
                                            ttlCostAmt = Math.Abs(objDetail.CostAmt) - ttlCost;//最后一笔
                                            if (objDetail.SalesAmt < 0)//退货单
                                            {
                                                ttlProfitAmt = -ttlProfitAmt;
                                            }
                                        }
                                        else
                                        {
                                            // Non-last components follow the sign of SalesAmt for
                                            // sales, which is negative on a return. Their cost
                                            // share gets the opposite sign, which is positive
                                            // here.
                                            ttlProfitAmt = objDetail.SalesAmt > 0M ? ledgerSalesAmt : -ledgerSalesAmt;
                                            ttlCostAmt = objDetail.SalesAmt > 0 ? -ledgerCostAmt : ledgerCostAmt;
                                        }

                                        ttlSum += Math.Abs(ttlProfitAmt);
                                        ttlCost += Math.Abs(ttlCostAmt);
                                    }
                                    ledger2.SalesAmt = ttlProfitAmt;
                                    // With groupSalesCost the cost is quantity times purchase
                                    // price; otherwise it is the share computed above. When
                                    // comealSum is 0, the row gets the whole positive goodsSum and
                                    // a cost of 0.
                                    ledger2.ttlAmt = returnSaveMethodModel.groupSalesCost ? ConvertData.GetDecimalValue(ledger2.Qty * ledger2.ItemCostPrice) : ttlCostAmt;
                                    lstCommand.Add(StockLedgerBLL.GetInstance().Add(ledger2, returnSaveMethodModel.boolInsertStock));
                                }

                                i++;
                            }
                        }
                        else if (returnSaveMethodModel.tradeType == Common.TradeTypeEnum.亿纹商户 && objDetail.LstComboSales != null && objDetail.LstComboSales.Count > 0)
                        {
                            SaveReturnComboSales(lstCommand, returnSaveMethodModel.objReturnSalesH, objDetail, returnSaveMethodModel.tradeType, returnSaveMethodModel.boolInsertStock, false);
                        }
                    }
                    else if (objDetail.SourceGoodsId == "1" && objDetail.IsInventory == "1" && string.Compare(returnSaveMethodModel.objReturnSalesH.SalesType, "R", true) == 0)
                    {
                        List<ItemformulaMaster> formulaList = ItemformulaBLL.getInstance().GetListByPItemId(objDetail.ItemId);
                        decimal ttlRetailPrice = 0;
                        if (formulaList != null)
                        {
                            // ttlRetailPrice is the retail value of one parent unit's ingredients.
                            // With groupSalesCost, the line's CostPrice and CostAmt are replaced
                            // by ingredient purchase costs. This happens after profitAmt was
                            // computed, so only CostAmt, and through it the header CostAmt,
                            // reflects the change.
                            ttlRetailPrice = formulaList.Sum(p => p.RetailPrice * p.itemQty);
                            if (returnSaveMethodModel.groupSalesCost)
                            {
                                objDetail.CostPrice = decimal.Round(formulaList.Sum(p => p.PurchasePrice * p.itemQty), 2);
                                objDetail.CostAmt = decimal.Round(objDetail.CostPrice * objDetail.SalesQty, 4);
                            }
                        }
                        int i = 0;
                        for (int j = 0; formulaList != null && j < formulaList.Count; j++)
                        {
                            ItemformulaMaster formula = formulaList[j];
                            //支持原料库存扣减功能，0表示不作库存
                            if (formula.IsStock != 0)
                            {
                                StockLedgerMaster ledger2 = new StockLedgerMaster();
                                ledger2.Id = Utils.GuidToStringID();
                                ledger2.ItemCode = formula.itemCode;
                                ledger2.externCode = formula.externCode;
                                ledger2.ItemId = formula.itemId;
                                ledger2.StoreId = objDetail.StoreId;
                                ledger2.TransDate = returnSaveMethodModel.objReturnSalesH.SalesDate;
                                ledger2.CreatedBy = objDetail.CreatedBy;
                                ledger2.CreatedTime = objDetail.CreatedTime;
                                ledger2.GitQty = 0;
                                ledger2.TransId = returnSaveMethodModel.objReturnSalesH.Id;
                                ledger2.TransNo = returnSaveMethodModel.objReturnSalesH.SalesNo;
                                // TransType comes from the header, which is "R" at this point.
                                ledger2.TransType = returnSaveMethodModel.objReturnSalesH.SalesType;
                                ledger2.TransTime = returnSaveMethodModel.objReturnSalesH.SalesTime;
                                ledger2.TransItemId = objDetail.id;
                                ledger2.ItemCostPrice = formula.PurchasePrice;
                                ledger2.ItemName = formula.itemName;
                                ledger2.StoreName = objDetail.StoreName;
                                ledger2.UnitName = formula.UnitName;
                                ledger2.CateName = formula.CateName;
                                ledger2.BrandName = formula.BrandName;
                                ledger2.VendorName = formula.VendorName;
                                ledger2.Remark = string.Format("配方/原料商品{0}*{1},转换库存-{1}*{2}", objDetail.ItemCode, objDetail.SalesQty.ToString("N3"), formula.itemQty);
                                ledger2.SelfNum = formula.SelfNum;
                                ledger2.SalesAmt = objDetail.SalesAmt;
                                ledger2.pItemId = objDetail.ItemId;
                                ledger2.pItemCode = objDetail.ItemCode;
                                ledger2.pItemName = objDetail.ItemName;
                                ledger2.VendorName = objDetail.VendorName;
                                // i counts stocked ingredients only, so pQty lands on the first
                                // ingredient that actually writes a row.
                                if (i == 0)
                                {
                                    ledger2.pQty = -objDetail.SalesQty;
                                }
                                i++;
                                // Returned ingredient quantity, positive and rounded to 3 places;
                                // for example, SalesQty -2 and itemQty 0.5 give 1.000.
                                ledger2.Qty = -decimal.Round(objDetail.SalesQty * formula.itemQty, 3);
                                //配方子商品 按进销比例测销售额 2019-03-27
                                if(ttlRetailPrice != 0)
                                {
                                    // Each ingredient takes a share of the line amount and cost
                                    // equal to itemQty x RetailPrice over ttlRetailPrice. Example:
                                    // SalesAmt -20, SalesQty -1, ingredients 2 x 3 and 1 x 4. The
                                    // total is 10, the shares are 12 and 8, and the unit prices
                                    // are 6 and 4. Shares are rounded to 4 places, and no
                                    // remainder is passed to the last row.
                                    decimal proportion = formula.itemQty * formula.RetailPrice;
                                    decimal formulaSalesAmt = decimal.Round(Math.Abs(objDetail.SalesAmt) * (proportion / ttlRetailPrice), 4);
                                    if (formula.itemQty != 0M)
                                    {
                                        ledger2.ItemSalesPrice = Math.Abs(decimal.Round(formulaSalesAmt / (formula.itemQty * objDetail.SalesQty), 2));
                                    }
                                    ledger2.SalesAmt = -formulaSalesAmt;
                                    //配方子商品 成本按售价进行分摊
                                    decimal formulaCostAmt = decimal.Round(Math.Abs(objDetail.CostAmt) * (proportion / ttlRetailPrice), 4);
                                    if (formula.itemQty != 0M)
                                    {
                                        ledger2.ItemCostPrice = Math.Abs(decimal.Round(formulaCostAmt / (formula.itemQty * objDetail.SalesQty), 2));
                                    }
                                    ledger2.ttlAmt = formulaCostAmt;
                                }
                                else
                                {
                                    // Without retail prices, the ledger keeps the parent SalesAmt
                                    // and values the cost as Qty times PurchasePrice.
                                    ledger2.ttlAmt = ConvertData.GetDecimalValue(ledger2.Qty * ledger2.ItemCostPrice);
                                }                                
                                lstCommand.Add(StockLedgerBLL.GetInstance().Add(ledger2, returnSaveMethodModel.boolInsertStock));
                            }
                        }

                    }
                }
                // lstPay keeps the pay rows for the handover step. The PC point-cash row is not
                // added to it.
                List<SalesPayMaster> lstPay = new List<SalesPayMaster>();
                // Full refund with the original payments: each payment becomes a negated row that
                // keeps its code, Define1 and PayTransId, with line numbers starting at 1. PayInfo
                // is rebuilt from these rows, replacing the text set earlier. Point ledger and
                // coupon rows are written only in the other branch.
                if (isRefundAll && lstSalesPay != null && lstSalesPay.Count > 0)
                {
                    string payInfo = string.Empty;
                    int nLinePay = 1;
                    foreach (var payRefund in lstSalesPay)
                    {
                        SalesPayMaster salesPay = new SalesPayMaster();
                        salesPay.PayCode = payRefund.PayCode;
                        salesPay.PayId = payRefund.PayId;
                        salesPay.PayName = payRefund.PayName;
                        salesPay.SalesType = returnSaveMethodModel.objReturnSalesH.SalesType;
                        salesPay.AllowPoint = payRefund.AllowPoint;
                        salesPay.ChangeFlag = 0;
                        salesPay.SalesNo = returnSaveMethodModel.objReturnSalesH.SalesNo;
                        salesPay.SalesId = returnSaveMethodModel.objReturnSalesH.Id;
                        salesPay.StoreId = returnSaveMethodModel.objReturnSalesH.StoreId;
                        salesPay.StoreCode = returnSaveMethodModel.objReturnSalesH.StoreCode;
                        salesPay.CreatedBy = returnSaveMethodModel.objReturnSalesH.CreatedBy;
                        salesPay.CreatedTime = Utils.CurrentDateTimeToString;
                        salesPay.Id = Utils.GuidToStringID();
                        salesPay.IsUpload = 0;
                        salesPay.PayAmt = -payRefund.PayAmt;
                        salesPay.Define1 = payRefund.Define1;
                        salesPay.PayDate = returnSaveMethodModel.objReturnSalesH.SalesDate;
                        salesPay.POSId = returnSaveMethodModel.objReturnSalesH.POSId;
                        salesPay.LineNo = nLinePay;
                        salesPay.StoreName = returnSaveMethodModel.objReturnSalesH.StoreName;
                        salesPay.HandoverId = returnSaveMethodModel.strHandoverId;
                        // staffMaster must be set, because its fields are read here without a null
                        // check.
                        salesPay.CashierId = returnSaveMethodModel.staffMaster.Id;
                        salesPay.CashierCode = returnSaveMethodModel.staffMaster.StaffCode;
                        salesPay.CashierName = returnSaveMethodModel.staffMaster.StaffName;
                        salesPay.SalesTypeName = "退货单据";
                        salesPay.PayTransId = payRefund.PayTransId;
                        salesPay.payActAmt = salesPay.PayAmt;
                        payInfo += string.Format("{0}:{1};", payRefund.PayName, -payRefund.PayAmt);
                        lstPay.Add(salesPay);
                        nLinePay++;
                        lstCommand.Add(SalesPayBLL.GetInstance().Add(salesPay));
                    }

                    returnSaveMethodModel.objReturnSalesH.PayInfo = payInfo;
                }
                else
                {
                    // Otherwise a single row is booked to curPayment. A null curPayment returns
                    // before any command is executed.
                    SalesPayMaster salesPayCash = new SalesPayMaster();
                    if (returnSaveMethodModel.curPayment != null)
                    {
                        salesPayCash.PayCode = returnSaveMethodModel.curPayment.PayCode;
                        salesPayCash.PayId = returnSaveMethodModel.curPayment.Id;
                        salesPayCash.PayName = returnSaveMethodModel.curPayment.PayName;
                        salesPayCash.SalesType = returnSaveMethodModel.objReturnSalesH.SalesType;
                        salesPayCash.AllowPoint = returnSaveMethodModel.curPayment.AllowPoint;
                    }
                    else
                    {
                        result.ErrorMessage = "现金付款类型未找到.";
                        return result;
                    }
                    salesPayCash.ChangeFlag = 0;
                    salesPayCash.SalesNo = returnSaveMethodModel.objReturnSalesH.SalesNo;
                    salesPayCash.SalesId = returnSaveMethodModel.objReturnSalesH.Id;
                    salesPayCash.StoreId = returnSaveMethodModel.objReturnSalesH.StoreId;
                    salesPayCash.StoreCode = returnSaveMethodModel.objReturnSalesH.StoreCode;
                    salesPayCash.CreatedBy = returnSaveMethodModel.objReturnSalesH.CreatedBy;
                    salesPayCash.CreatedTime = Utils.CurrentDateTimeToString;
                    salesPayCash.Id = Utils.GuidToStringID();
                    salesPayCash.IsUpload = 0;
                    salesPayCash.Define1 = returnSaveMethodModel.strPayChannel;

                    if (returnSaveMethodModel.isYHHPay)
                    {
                        //优惠券小于等于现金支付
                        if (returnSaveMethodModel.yhjPayAmt != null && returnSaveMethodModel.yhjPayAmt > 0)
                        {
                            // okCashRetailAmt is the part of returnAmt not paid by coupon.
                            // Example: returnAmt 100 and yhjPayAmt 20 give okCash 80. A header of
                            // 90 leaves a coupon of 10 and cash of -80. A header of 120 gives cash
                            // of -(120 - 20) = -100 and keeps the coupon at 20. A header of 70
                            // sets the coupon to 0 and cash to SalesAmt, -70.
                            decimal okCashRetailAmt = Math.Abs(returnSaveMethodModel.returnAmt) - Math.Abs(returnSaveMethodModel.yhjPayAmt.GetDecimal());
                            if (Math.Abs(returnSaveMethodModel.objReturnSalesH.SalesAmt) > okCashRetailAmt
                                && Math.Abs(returnSaveMethodModel.objReturnSalesH.SalesAmt) <= Math.Abs(returnSaveMethodModel.returnAmt))
                            {
                                returnSaveMethodModel.yhjPayAmt = Math.Abs(returnSaveMethodModel.objReturnSalesH.SalesAmt) - okCashRetailAmt;
                                returnSaveMethodModel.objReturnSalesH.PayInfo = string.Format("{0}:{1};", cashPayTemp.PayName, -Math.Abs(okCashRetailAmt));
                                salesPayCash.PayAmt = -Math.Abs(okCashRetailAmt);
                            }
                            else if (Math.Abs(returnSaveMethodModel.objReturnSalesH.SalesAmt) > okCashRetailAmt
                                && Math.Abs(returnSaveMethodModel.objReturnSalesH.SalesAmt) > Math.Abs(returnSaveMethodModel.returnAmt))
                            {
                                returnSaveMethodModel.objReturnSalesH.PayInfo = string.Format("{0}:{1};", cashPayTemp.PayName, -(Math.Abs(returnSaveMethodModel.objReturnSalesH.SalesAmt) - Math.Abs(returnSaveMethodModel.yhjPayAmt.GetDecimal())));
                                salesPayCash.PayAmt = -(Math.Abs(returnSaveMethodModel.objReturnSalesH.SalesAmt) - Math.Abs(returnSaveMethodModel.yhjPayAmt.GetDecimal()));
                            }
                            else
                            {
                                returnSaveMethodModel.yhjPayAmt = 0;
                                salesPayCash.PayAmt = returnSaveMethodModel.objReturnSalesH.SalesAmt;
                            }
                        }
                        else
                        {
                            // No coupon: with point cash, the cash row takes lastRetalAmt
                            // (-lastReturnAmt) and leaves the point-cash part to the PC row.
                            // Otherwise it takes the header SalesAmt.
                            if (returnSaveMethodModel.pointCashInAmt != 0)
                            {
                                salesPayCash.PayAmt = lastRetalAmt;
                            }
                            else
                            {
                                salesPayCash.PayAmt = returnSaveMethodModel.objReturnSalesH.SalesAmt;
                            }
                        }

                    }
                    else
                    {
                        if (returnSaveMethodModel.pointCashInAmt != 0)
                        {
                            salesPayCash.PayAmt = lastRetalAmt;
                        }
                        else
                        {
                            salesPayCash.PayAmt = returnSaveMethodModel.objReturnSalesH.SalesAmt;
                        }
                    }

                    salesPayCash.PayDate = returnSaveMethodModel.objReturnSalesH.SalesDate;
                    salesPayCash.POSId = returnSaveMethodModel.objReturnSalesH.POSId;
                    // The cash, coupon and PC rows all use LineNo 1.
                    salesPayCash.LineNo = 1;
                    salesPayCash.StoreName = returnSaveMethodModel.objReturnSalesH.StoreName;
                    salesPayCash.HandoverId = returnSaveMethodModel.strHandoverId;
                    salesPayCash.CashierId = returnSaveMethodModel.staffMaster.Id;
                    salesPayCash.CashierCode = returnSaveMethodModel.staffMaster.StaffCode;
                    salesPayCash.CashierName = returnSaveMethodModel.staffMaster.StaffName;
                    salesPayCash.SalesTypeName = "退货单据";
                    salesPayCash.Remark = strRemark;
                    salesPayCash.payActAmt = salesPayCash.PayAmt;
                    salesPayCash.PayTransId = returnSaveMethodModel.strPayTransId;
                    // A row that allows points keeps that flag only when the points are actually
                    // being returned, meaning isReturnPoint is set and objPoint exists.
                    if (salesPayCash.IsAllowPoint)
                    {
                        salesPayCash.AllowPoint = returnSaveMethodModel.isReturnPoint && returnSaveMethodModel.objPoint != null ? 1 : 0;
                    }
                    else
                    {
                        salesPayCash.AllowPoint = 0;
                    }
                    lstPay.Add(salesPayCash);
                    lstCommand.Add(SalesPayBLL.GetInstance().Add(salesPayCash));
                    // The coupon row is written only when a positive coupon amount remains after
                    // the split. A missing YHJ payment configuration returns before execution.
                    // PayInfo gets the negative coupon amount appended.
                    if (returnSaveMethodModel.isYHHPay)
                    {
                        if (returnSaveMethodModel.yhjPayAmt != null && returnSaveMethodModel.yhjPayAmt > 0)
                        {
                            SalesPayMaster salesPayYhj = new SalesPayMaster();
                            PaymentMaster temp1 = PaymentBLL.GetInstance().GetModelPayCode("YHJ");
                            if (temp1 != null)
                            {
                                salesPayYhj.PayCode = temp1.PayCode;
                                salesPayYhj.PayId = temp1.Id;
                                salesPayYhj.PayName = temp1.PayName;
                                salesPayYhj.SalesType = returnSaveMethodModel.objReturnSalesH.SalesType;
                                salesPayYhj.AllowPoint = temp1.AllowPoint;
                            }
                            else
                            {
                                result.ErrorMessage = "优惠券支付方式未找到.";
                                return result;
                            }
                            salesPayYhj.ChangeFlag = 0;
                            salesPayYhj.SalesNo = returnSaveMethodModel.objReturnSalesH.SalesNo;
                            salesPayYhj.SalesId = returnSaveMethodModel.objReturnSalesH.Id;
                            salesPayYhj.StoreId = returnSaveMethodModel.objReturnSalesH.StoreId;
                            salesPayYhj.StoreCode = returnSaveMethodModel.objReturnSalesH.StoreCode;
                            salesPayYhj.CreatedBy = returnSaveMethodModel.objReturnSalesH.CreatedBy;
                            salesPayYhj.CreatedTime = Utils.CurrentDateTimeToString;
                            salesPayYhj.Id = Utils.GuidToStringID();
                            salesPayYhj.IsUpload = 0;
                            salesPayYhj.Define1 = returnSaveMethodModel.strPayChannel;
                            salesPayYhj.PayAmt = -Math.Abs(returnSaveMethodModel.yhjPayAmt.GetDecimal());
                            salesPayYhj.PayDate = returnSaveMethodModel.objReturnSalesH.SalesDate;
                            salesPayYhj.POSId = returnSaveMethodModel.objReturnSalesH.POSId;
                            salesPayYhj.LineNo = 1;
                            salesPayYhj.StoreName = returnSaveMethodModel.objReturnSalesH.StoreName;
                            salesPayYhj.HandoverId = returnSaveMethodModel.strHandoverId;
                            salesPayYhj.CashierId = returnSaveMethodModel.staffMaster.Id;
                            salesPayYhj.CashierCode = returnSaveMethodModel.staffMaster.StaffCode;
                            salesPayYhj.CashierName = returnSaveMethodModel.staffMaster.StaffName;
                            salesPayYhj.SalesTypeName = "退货单据";
                            salesPayYhj.PayTransId = returnSaveMethodModel.strPayTransId;

                            if (salesPayYhj.IsAllowPoint)
                            {
                                salesPayYhj.AllowPoint = returnSaveMethodModel.isReturnPoint && returnSaveMethodModel.objPoint != null ? 1 : 0;
                            }
                            else
                            {
                                salesPayYhj.AllowPoint = 0;
                            }
                            lstPay.Add(salesPayYhj);
                            lstCommand.Add(SalesPayBLL.GetInstance().Add(salesPayYhj));
                            if (returnSaveMethodModel.objReturnSalesH != null)
                            {
                                returnSaveMethodModel.objReturnSalesH.PayInfo = returnSaveMethodModel.objReturnSalesH.PayInfo + ";优惠券:" + (-Math.Abs(returnSaveMethodModel.yhjPayAmt.GetDecimal()));
                            }
                        }
                    }
                    // Point reversal depends on the cash row allowing points. transCode defaults
                    // to the new SalesNo. With point cash, a PC pay row of -pointCashInAmt is also
                    // queued via AddReturn. If PC is not configured, that row is skipped without
                    // an error.
                    if (salesPayCash.IsAllowPoint == true &&
                        returnSaveMethodModel.isReturnPoint &&
                        returnSaveMethodModel.objPoint != null)
                    {
                        returnSaveMethodModel.objPoint.storeId = returnSaveMethodModel.objReturnSalesH.StoreId;
                        returnSaveMethodModel.objPoint.beforePointValue = returnSaveMethodModel.objReturnSalesH.BeforeTTLPoint;

                        if (returnSaveMethodModel.pointCashInAmt != 0)
                        {
                            if (string.IsNullOrEmpty(returnSaveMethodModel.objPoint.transCode))
                            {
                                returnSaveMethodModel.objPoint.transCode = returnSaveMethodModel.objReturnSalesH.SalesNo;
                            }
                            lstCommand.Add(dalPointLedger.Add(returnSaveMethodModel.objPoint));
                            //积分退货退款
                            SalesPayMaster salesPayPC = new SalesPayMaster();
                            PaymentMaster temp2 = PaymentBLL.GetInstance().GetModelPayCode("PC");
                            if (temp2 != null)
                            {
                                salesPayPC.PayCode = temp2.PayCode;
                                salesPayPC.PayId = temp2.Id;
                                salesPayPC.PayName = temp2.PayName;
                                salesPayPC.SalesType = returnSaveMethodModel.objReturnSalesH.SalesType;
                                salesPayPC.AllowPoint = temp2.AllowPoint;
                                salesPayPC.ChangeFlag = 0;
                                salesPayPC.SalesNo = returnSaveMethodModel.objReturnSalesH.SalesNo;
                                salesPayPC.SalesId = returnSaveMethodModel.objReturnSalesH.Id;
                                salesPayPC.StoreId = returnSaveMethodModel.objReturnSalesH.StoreId;
                                salesPayPC.StoreCode = returnSaveMethodModel.objReturnSalesH.StoreCode;
                                salesPayPC.storeSysCode = returnSaveMethodModel.objReturnSalesH.storeSysCode;
                                salesPayPC.CreatedBy = returnSaveMethodModel.objReturnSalesH.CreatedBy;
                                salesPayPC.CreatedTime = Utils.CurrentDateTimeToString;
                                salesPayPC.Id = Utils.GuidToStringID();
                                salesPayPC.IsUpload = 0;
                                salesPayPC.PayAmt = -returnSaveMethodModel.pointCashInAmt.GetDecimal();
                                salesPayPC.PayDate = returnSaveMethodModel.objReturnSalesH.SalesDate;
                                salesPayPC.POSId = returnSaveMethodModel.objReturnSalesH.POSId;
                                salesPayPC.LineNo = 1;
                                salesPayPC.StoreName = returnSaveMethodModel.objReturnSalesH.StoreName;
                                salesPayPC.HandoverId = returnSaveMethodModel.strHandoverId;
                                salesPayPC.CashierId = returnSaveMethodModel.staffMaster.Id;
                                salesPayPC.CashierCode = returnSaveMethodModel.staffMaster.StaffCode;
                                salesPayPC.CashierName = returnSaveMethodModel.staffMaster.StaffName;
                                salesPayPC.SalesTypeName = "退货单据";
                                salesPayPC.PayTransId = "";
                                lstCommand.Add(SalesPayBLL.GetInstance().AddReturn(salesPayPC));
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(returnSaveMethodModel.objPoint.transCode))
                            {
                                returnSaveMethodModel.objPoint.transCode = returnSaveMethodModel.objReturnSalesH.SalesNo;
                            }
                            lstCommand.Add(dalPointLedger.Add(returnSaveMethodModel.objPoint));
                        }
                        // Outside YunVersionData mode, the customer's point balance is also
                        // adjusted by objPoint.pointValue within the same batch.
                        if (!CommonParam.GetInstance().YunVersionData)
                        {
                            lstCommand.Add(dalH.UpdateCustPoint(returnSaveMethodModel.objReturnSalesH.StoreId, returnSaveMethodModel.objReturnSalesH.CustId, returnSaveMethodModel.objPoint.pointValue));
                        }
                    }
                }


                #region 营业员奖金退回

                // For every trade type except the one excluded here, bonus rows are written only
                // on the isReturnDeduct path. TransDetailId is paired by index with the new return
                // line ids only when both lists have the same length. A missing time or code
                // defaults to the return header's values.
                if (CommonParam.GetInstance().TradeType != TradeTypeEnum.捞王)
                {
                    if (returnSaveMethodModel.isReturnDeduct && returnSaveMethodModel.objSalesManBonus != null && returnSaveMethodModel.objSalesManBonus.Count > 0)
                    {
                        for (int i = 0; i < returnSaveMethodModel.objSalesManBonus.Count; i++)
                        {
                            if (string.IsNullOrEmpty(returnSaveMethodModel.objSalesManBonus[i].transTime))
                            {
                                returnSaveMethodModel.objSalesManBonus[i].transTime = returnSaveMethodModel.objReturnSalesH.SalesTime;
                            }

                            if (returnSaveMethodModel.objSalesManBonus.Count == returnSaveMethodModel.lstDetail.Count)
                            {
                                returnSaveMethodModel.objSalesManBonus[i].TransDetailId = returnSaveMethodModel.lstDetail[i].id;
                            }

                            if (string.IsNullOrEmpty(returnSaveMethodModel.objSalesManBonus[i].TransCode))
                            {
                                returnSaveMethodModel.objSalesManBonus[i].TransCode = returnSaveMethodModel.objReturnSalesH.SalesNo;
                            }
                            lstCommand.Add(SalesManBonusBLL.GetInstance().Add(returnSaveMethodModel.objSalesManBonus[i]));
                        }
                    }
                }
                else
                {
                    // For the excluded trade type, bonus reversal goes line by line through
                    // SaveReturnSalesDetailBonus with the pay rows, skipping 套装 items.
                    returnSaveMethodModel.lstDetail.ForEach(p =>
                    {
                        if (p.ItemTypeE != ItemsType.套装)
                        {
                            SaveReturnSalesDetailBonus(lstPay, lstCommand, p);
                        }
                    });

                }
                #endregion
                // Header totals are summed from the final line values, after all per-line
                // adjustments including formula cost changes, and rounded to 4 places.
                returnSaveMethodModel.objReturnSalesH.CostAmt = decimal.Round(returnSaveMethodModel.lstDetail.Sum(p => p.CostAmt), 4);
                returnSaveMethodModel.objReturnSalesH.profitAmt = decimal.Round(returnSaveMethodModel.lstDetail.Sum(p => p.profitAmt), 4);
                returnSaveMethodModel.objReturnSalesH.unTaxCostAmt = decimal.Round(returnSaveMethodModel.lstDetail.Sum(p => p.unTaxCostAmt), 4);
                returnSaveMethodModel.objReturnSalesH.unTaxSalesAmt = decimal.Round(returnSaveMethodModel.lstDetail.Sum(p => p.unTaxSalesAmt), 4);
                // The header insert is queued after all line, ledger, pay, point and bonus
                // commands.
                lstCommand.Add(SalesHBLL.GetInstance().Add(returnSaveMethodModel.objReturnSalesH));
                if (returnSaveMethodModel.ObjReturnSalesHext != null)
                {
                    // The extension record shares the header's id.
                    returnSaveMethodModel.ObjReturnSalesHext.id = returnSaveMethodModel.objReturnSalesH.Id;
                    lstCommand.Add(dalH.AddHext(returnSaveMethodModel.ObjReturnSalesHext));
                }
                // YunVersionData selects which helper executes the whole command list, and
                // result.IsSuccess is whatever that call returns.
                if (!CommonParam.GetInstance().YunVersionData)
                {
                    result.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstCommand);
                }
                else
                {
                    string strConnect = "";
                    Utils.GetDefaultSalesConnect(out strConnect);
                    result.IsSuccess = SalesHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstCommand);
                }
                // Data carries the new SalesNo even when execution failed.
                result.Data = returnSaveMethodModel.objReturnSalesH.SalesNo;
                // Handover details are written only after a successful save, when handover is
                // enabled and pay rows exist. They run as a separate batch through SQLHelper in
                // either mode. Their outcome is only logged and never changes result.
                if (result.IsSuccess && CommonParam.GetInstance().NeedHandover && lstPay != null && lstPay.Count > 0)
                {
                    returnSaveMethodModel.LstSalesPay = lstPay;
                    List<DBSQLCommand> lstHandover = new List<DBSQLCommand>();
                    SaveHandoverDetail(null, returnSaveMethodModel, null, lstHandover);
                    if (lstHandover != null && lstHandover.Count > 0)
                    {
                        bool val = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstHandover);
                        Log.SaveLogByBusiness(string.Format("销售本地退货单{0}写入交班明细{1}", returnSaveMethodModel.objReturnSalesH.SalesNo, val));
                    }
                }
                return result;
            }
            return null;
        }
        #endregion

    }
}
