/*
 * Works out the points to take back from a member when goods are returned, and refunds a return
 * amount to the member's stored-value balance through a cloud recharge call. GetPointLedgers
 * builds a negative point ledger in one of two ways: it takes the points recorded on the original
 * sale, or it recomputes points for the returned lines under the configured point type and scope,
 * then writes the rounded total onto the return header. SetRecharge splits the refund into
 * principal and bonus from the recorded payment, runs the remote recharge inside a modal waiting
 * dialog, and on success may open the cash drawer and print a slip. GetPrintData reads the
 * customer and the pre-refund balance that SetRecharge stores in form fields, so it only works
 * after SetRecharge has filled them.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.Device.Printer;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmAggregateOther : BaseForm
    {
        /// <summary>
        /// Returns a point ledger for a return, or null when no points apply. isAll selects the
        /// whole-sale path; otherwise only detail lines with a positive ReturnQty are scored. Each
        /// branch also stamps Define1 on the return header.
        /// </summary>
        private PointLedgerMaster GetPointLedgers(SalesHMaster objReturnSalesH, List<SalesDetailMaster> lstSalesDetail, decimal amtCost, CustMaster selectedCustomer, bool isAll)
        {
            // Whole-sale return: the point value comes from what was booked for the original sale
            // (ReturnSalesId), not from a recomputation.
            if (isAll && objReturnSalesH != null)
            {
                PointLedgerMaster returnPointLedger = new PointLedgerMaster
                {
                    custCode = objReturnSalesH.CustCode,
                    custId = objReturnSalesH.CustId,
                    custName = objReturnSalesH.CustName,
                    pointType = "R",
                    storeId = objReturnSalesH.StoreId,
                    storeCode = objReturnSalesH.StoreCode,
                    transCode = objReturnSalesH.SalesNo,
                    transDate = objReturnSalesH.SalesDate,
                    transId = objReturnSalesH.Id,
                    createdBy = objReturnSalesH.CreatedBy,
                    createdTime = objReturnSalesH.CreatedTime,
                    PointTypeName = "退货积分",
                    StoreName = objReturnSalesH.StoreName,
                    define1 = "退货把销售的积分退回-退货",
                    id = Utils.GuidToStringID(),
                    pointValue = CustBLL.GetInstance().GetSalesPoint(objReturnSalesH.ReturnSalesId)
                };
                // The header's Define1 is set here as well as on the ledger, so the saved return
                // carries the same marker as its ledger row.
                objReturnSalesH.Define1 = "退货把销售的积分退回";
                Log.SaveLogByBusiness("退货退积分:" + returnPointLedger.pointValue);
                return returnPointLedger;
            }
            else if (!isAll && lstSalesDetail != null && lstSalesDetail.Count > 0)
            {
                // Lines with nothing returned are dropped before scoring, so every later sum
                // multiplies by a positive ReturnQty.
                lstSalesDetail = lstSalesDetail.Where(p => p.ReturnQty > 0m).ToList();
                foreach (SalesDetailMaster salesDetailMaster in lstSalesDetail)
                {
                    // The item's current point flag and per-item point value are loaded onto each
                    // line; the ByPointType branches below read these fields.
                    string isPoint = ItemBLL.getInstance().GetIsPoint(salesDetailMaster.ItemId);
                    int pointValue = ItemBLL.getInstance().GetPointValue(salesDetailMaster.ItemId);
                    salesDetailMaster.IsPoint = isPoint;
                    salesDetailMaster.PointValue = pointValue;
                }
                PointLedgerMaster pointLedgerMaster = new PointLedgerMaster
                {
                    custCode = objReturnSalesH.CustCode,
                    custId = objReturnSalesH.CustId,
                    custName = objReturnSalesH.CustName,
                    pointType = "R",
                    storeId = objReturnSalesH.StoreId,
                    storeCode = objReturnSalesH.StoreCode,
                    transCode = objReturnSalesH.SalesNo,
                    transDate = objReturnSalesH.SalesDate,
                    transId = objReturnSalesH.Id,
                    createdBy = objReturnSalesH.CreatedBy,
                    createdTime = objReturnSalesH.CreatedTime,
                    PointTypeName = "退货积分",
                    StoreName = objReturnSalesH.StoreName,
                    define1 = "退货把销售的积分退回-退货",
                    id = Utils.GuidToStringID()
                };
                objReturnSalesH.Define1 = "退货把销售的积分退回";
                // Price-rate limit: a line sold below the configured ratio of retail price earns
                // no points. Example: SalesPrice 7.99 and RetailPrice 10 give 0.799, which becomes
                // 79 after scaling and truncation, then 0.79; with a limit of 0.80 the line gets
                // IsJoinPoint false. Lines with a zero RetailPrice are left as they are.
                if (SysConfig.GetInstance().G_CustPointConfig.CustRRateLimit == "1")
                {
                    lstSalesDetail.ForEach(delegate (SalesDetailMaster p)
                    {
                        if (p.RetailPrice > 0m && Decimal.Truncate(Math.Abs(p.SalesPrice / p.RetailPrice) * 100) / 100m < SysConfig.GetInstance().G_CustPointConfig.CustRRateLimitValue)
                        {
                            p.IsJoinPoint = false;
                        }
                    });
                }
                // Used only by the category branch (ByPointType 2) to total points across
                // categories.
                decimal dPointValue = 0m;
                // ByPointType 1 scores each item on its own: "N" items, free goods and lines
                // already excluded by the rate limit are skipped.
                if (SysConfig.GetInstance().G_CustPointConfig.ByPointType == 1)
                {
                    List<SalesDetailMaster> pointDetails = lstSalesDetail.FindAll((SalesDetailMaster p) => !p.IsPoint.Equals("N") && !p.FreeGoods && p.IsJoinPoint);
                    if (pointDetails == null || pointDetails.Count <= 0)
                    {
                        return null;
                    }
                    // The customer-level check may switch IsJoinPoint off for some lines, which is
                    // why the list is filtered again right after.
                    pointDetails.ForEach(delegate (SalesDetailMaster p)
                    {
                        CommonSales.CalcCustIsJoinPointReturn(p, selectedCustomer);
                    });
                    List<SalesDetailMaster> joinDetails = pointDetails.FindAll((SalesDetailMaster p) => p.IsJoinPoint);
                    if (joinDetails != null && joinDetails.Count > 0)
                    {
                        decimal pointValue = 0.00m;
                        joinDetails.ForEach(delegate (SalesDetailMaster p)
                        {
                            // "Y" items earn a fixed PointValue per unit returned. Example:
                            // PointValue 3 and ReturnQty 2 add 6 points.
                            if (p.IsPoint.Equals("Y"))
                            {
                                pointValue += DataParse.GetDecimal(p.PointValue * p.ReturnQty);
                                return;
                            }
                            // "S" items treat PointValue as a percentage and divide the line
                            // amount by it. Example: PointValue 5 gives a rate of 0.05, so a
                            // SalesAmt of 20 adds 400. A zero or negative rate adds nothing, which
                            // keeps the division away from zero.
                            if (p.IsPoint.Equals("S"))
                            {
                                decimal pointRate = ConvertData.GetDecimalValue(p.PointValue / 100m);
                                if (pointRate > 0m)
                                {
                                    pointValue += p.SalesAmt / pointRate;
                                }
                            }
                        });
                        // The sum is negated because a return takes points away.
                        pointLedgerMaster.pointValue = -ConvertData.GetDecimalValue(pointValue);
                    }
                }
                else if (SysConfig.GetInstance().G_CustPointConfig.ByPointType == 0 && SysConfig.GetInstance().G_CustPointConfig.ConsumeAmt > 0m)
                {
                    // ByPointType 0 is amount-based: points = joined SalesAmt / ConsumeAmt. The
                    // outer condition requires ConsumeAmt > 0, so this division is safe. Scope 0
                    // counts every non-free line; scope 1 counts only point items.
                    if (SysConfig.GetInstance().G_CustPointConfig.ByPointScope == 0)
                    {
                        List<SalesDetailMaster> consumeDetails = lstSalesDetail.FindAll((SalesDetailMaster p) => !p.FreeGoods && p.IsJoinPoint);
                        if (consumeDetails == null || consumeDetails.Count <= 0)
                        {
                            return null;
                        }
                        consumeDetails.ForEach(delegate (SalesDetailMaster p)
                        {
                            CommonSales.CalcCustIsJoinPointReturn(p, selectedCustomer);
                        });
                        // Example: joined SalesAmt of 250 with ConsumeAmt 10 gives 25, stored as
                        // -25. When the sum is not positive, pointValue stays unset and the ledger
                        // is discarded at the end.
                        decimal joinAmt = consumeDetails.FindAll((SalesDetailMaster p) => p.IsJoinPoint).Sum((SalesDetailMaster p) => p.SalesAmt);
                        if (joinAmt > 0m)
                        {
                            pointLedgerMaster.pointValue = -ConvertData.GetDecimalValue(joinAmt / SysConfig.GetInstance().G_CustPointConfig.ConsumeAmt);
                        }
                    }
                    else if (SysConfig.GetInstance().G_CustPointConfig.ByPointScope == 1)
                    {
                        List<SalesDetailMaster> pointItemDetails = lstSalesDetail.FindAll((SalesDetailMaster p) => String.Compare(p.IsPoint, "Y", true) == 0 && p.IsJoinPoint);
                        if (pointItemDetails == null || pointItemDetails.Count <= 0)
                        {
                            return null;
                        }
                        pointItemDetails.ForEach(delegate (SalesDetailMaster p)
                        {
                            CommonSales.CalcCustIsJoinPointReturn(p, selectedCustomer);
                        });
                        decimal joinAmt = pointItemDetails.FindAll((SalesDetailMaster p) => p.IsJoinPoint).Sum((SalesDetailMaster p) => p.SalesAmt);
                        // Unlike scope 0, the value is set even when the sum is zero. A zero
                        // result still fails the final "< 0" test and yields null.
                        pointLedgerMaster.pointValue = -ConvertData.GetDecimalValue(joinAmt / SysConfig.GetInstance().G_CustPointConfig.ConsumeAmt);
                    }
                }
                else if (SysConfig.GetInstance().G_CustPointConfig.ByPointType == 2)
                {
                    // ByPointType 2 scores by category rules. The lines are those with IsFree "0",
                    // limited to point items when the scope is 1.
                    List<SalesDetailMaster> cateDetails = null;
                    if (SysConfig.GetInstance().G_CustPointConfig.ByPointScope == 1)
                    {
                        cateDetails = lstSalesDetail.FindAll((SalesDetailMaster p) => String.Compare(p.IsPoint, "Y", true) == 0 && String.Compare(p.IsFree, "0", true) == 0);
                    }
                    else
                    {
                        cateDetails = lstSalesDetail.FindAll((SalesDetailMaster p) => String.Compare(p.IsFree, "0", true) == 0);
                    }
                    if (cateDetails == null || cateDetails.Count <= 0)
                    {
                        return null;
                    }
                    cateDetails.ForEach(delegate (SalesDetailMaster p)
                    {
                        CommonSales.CalcCustIsJoinPointReturn(p, selectedCustomer);
                    });
                    List<SalesDetailMaster> joinCateDetails = cateDetails.FindAll((SalesDetailMaster p) => p.IsJoinPoint);
                    if (joinCateDetails == null || joinCateDetails.Count <= 0)
                    {
                        return null;
                    }
                    if (SysConfig.GetInstance().G_CustCatePointRules != null && SysConfig.GetInstance().G_CustCatePointRules.Count > 0)
                    {
                        // Per-category returned amount is SalesPrice times ReturnQty, with a null
                        // ReturnQty counted as 0. Because GroupBy keys are unique, each CateId
                        // appears once in bar.
                        var bar = joinCateDetails.GroupBy((SalesDetailMaster p) => p.CategoryId).Select((IGrouping<string, SalesDetailMaster> pp) => new { CateId = pp.Key, totalAmt = pp.Sum((SalesDetailMaster x) => x.SalesPrice * (decimal?)((x.ReturnQty != null) ? x.ReturnQty : (decimal?)0m)) }).ToList();
                        // Rules with a positive salesAmt award points; non-deleted rules with a
                        // zero salesAmt mark categories that earn nothing.
                        List<CustCatePointRule> ValidCustCatePointRules = SysConfig.GetInstance().G_CustCatePointRules.FindAll((CustCatePointRule cc) => cc.salesAmt > 0m && cc.isDelete == 0);
                        List<CustCatePointRule> InValidCustCatePointRules = SysConfig.GetInstance().G_CustCatePointRules.FindAll((CustCatePointRule cc) => cc.salesAmt == 0m && cc.isDelete == 0);
                        Dictionary<string, decimal> otherCateDc = new Dictionary<string, decimal>();
                        bar.ForEach(p =>
                        {
                            // A category with a paying rule earns totalAmt / salesAmt. Example:
                            // 300 with a salesAmt of 50 adds 6.
                            CustCatePointRule custCatePointRule = ValidCustCatePointRules.Find((CustCatePointRule vc) => (vc.cateId == p.CateId) ? true : false);
                            CustCatePointRule custCatePointRule2 = InValidCustCatePointRules.Find((CustCatePointRule vc) => (vc.cateId == p.CateId) ? true : false);
                            if (custCatePointRule != null)
                            {
                                dPointValue += ConvertData.GetDecimalValue(p.totalAmt / custCatePointRule.salesAmt);
                                return;
                            }
                            // A category matched only by a zero-amount rule is skipped entirely
                            // and never falls into the catch-all below.
                            if (custCatePointRule2 != null)
                            {
                                return;
                            }
                            // Categories without any rule are collected so they can be scored
                            // together by a catch-all rule.
                            otherCateDc.Add(p.CateId, DataParse.GetDecimal(p.totalAmt));
                        });
                        if (otherCateDc != null && otherCateDc.Count > 0)
                        {
                            // The catch-all is a paying rule with no cateId and pointCateType "1".
                            // Its amount divides the summed uncovered categories. Without it,
                            // those categories earn no points.
                            CustCatePointRule custCatePointRule = ValidCustCatePointRules.Find((CustCatePointRule p) => String.IsNullOrEmpty(p.cateId) && p.pointCateType.Equals("1"));
                            if (custCatePointRule != null)
                            {
                                decimal otherAmt = otherCateDc.Sum((KeyValuePair<string, decimal> p) => p.Value);
                                dPointValue += ConvertData.GetDecimalValue(otherAmt / custCatePointRule.salesAmt);
                            }
                        }
                        // Only a positive total becomes a negative ledger value; if no category
                        // rules are configured, pointValue stays unset.
                        if (dPointValue > 0m)
                        {
                            pointLedgerMaster.pointValue = -dPointValue;
                        }
                    }
                }
                else if (SysConfig.GetInstance().G_CustPointConfig.ByPointType == 3 && SysConfig.GetInstance().G_CustPointConfig.ConsumeAmt > 0m)
                {
                    List<SalesDetailMaster> discDetails = null;
                    if (SysConfig.GetInstance().G_CustPointConfig.ByPointScope == 1)
                    {
                        discDetails = lstSalesDetail.FindAll((SalesDetailMaster p) => String.Compare(p.IsPoint, "Y", true) == 0 && !p.FreeGoods && p.IsJoinPoint);
                    }
                    else
                    {
                        discDetails = lstSalesDetail.FindAll((SalesDetailMaster p) => !p.FreeGoods && p.IsJoinPoint);
                    }
                    // When no line qualifies, the customer's current points are recorded on
                    // objSalesHMaster (a form member, not the return header passed in) before
                    // returning null.
                    if (discDetails == null || discDetails.Count <= 0)
                    {
                        objSalesHMaster.BeforeTTLPoint = selectedCustomer.ttlPoints;
                        return null;
                    }
                    discDetails.ForEach(delegate (SalesDetailMaster p)
                    {
                        // WholePrice1 is reused to hold the per-unit discount parsed from
                        // SingleDiscByName, or 0 when that text is empty.
                        p.WholePrice1 = ((!String.IsNullOrEmpty(p.SingleDiscByName)) ? new decimal?(DataParse.GetDecimal(p.SingleDiscByName)) : 0.00m);
                        CommonSales.CalcCustIsJoinPoint(p, selectedCustomer);
                    });
                    List<SalesDetailMaster> joinDiscDetails = discDetails.FindAll((SalesDetailMaster p) => p.IsJoinPoint);
                    if (joinDiscDetails == null || joinDiscDetails.Count <= 0)
                    {
                        objSalesHMaster.BeforeTTLPoint = selectedCustomer.ttlPoints;
                        return null;
                    }
                    // Points come from the returned amount net of discounts. Example: SalesPrice
                    // 30, discount 5, ReturnQty 2 give 60 - 10 = 50; with ConsumeAmt 10 that is
                    // -5. Each line is rounded to 2 places before summing.
                    decimal salesTotal = joinDiscDetails.Sum((SalesDetailMaster p) => DataParse.GetDecimal(p.SalesPrice * p.ReturnQty.GetValueOrDefault(), 2));
                    decimal wholeAmt = 0.0m;
                    joinDiscDetails.ForEach(delegate (SalesDetailMaster p)
                    {
                        wholeAmt += DataParse.GetDecimal(p.WholePrice1.GetValueOrDefault() * p.ReturnQty.GetValueOrDefault(), 2);
                    });
                    decimal netAmt = salesTotal - wholeAmt;
                    pointLedgerMaster.pointValue = -ConvertData.GetDecimalValue(netAmt / SysConfig.GetInstance().G_CustPointConfig.ConsumeAmt);
                }
                // A zero or unset value means nothing is taken back, and the method returns null
                // instead of an empty ledger.
                if (pointLedgerMaster.pointValue < 0m)
                {
                    // bCustPointFinishing truncates to whole points; otherwise the value is
                    // rounded to one decimal with Decimal.Round's default to-even rule. Example:
                    // -12.76 becomes -12 or -12.8.
                    objReturnSalesH.TTLPointValue = -Math.Abs((SysConfig.GetInstance().G_CustPointConfig.bCustPointFinishing ? Math.Truncate(pointLedgerMaster.pointValue) : Decimal.Round(pointLedgerMaster.pointValue, 1)));
                    // The multiplier is looked up for curCustMaster, the form's current customer,
                    // not the selectedCustomer argument.
                    CustMultiPle custMultiPoint = CommonCust.GetCustMultiPoint(curCustMaster);
                    if (custMultiPoint != null)
                    {
                        // The multiplier applies to the unrounded value, which is then rounded the
                        // same way. Example: -12.76 times 2 is -25.52, so -25 when truncating or
                        // -25.5 when rounding. The ledger then copies the header total, so the two
                        // always match.
                        decimal multiPointValue = pointLedgerMaster.pointValue * custMultiPoint.MultiValue;
                        objReturnSalesH.TTLPointValue = -Math.Abs((SysConfig.GetInstance().G_CustPointConfig.bCustPointFinishing ? Math.Truncate(multiPointValue) : Decimal.Round(multiPointValue, 1)));
                        objReturnSalesH.Define1 = "退货把销售的积分退回";
                        pointLedgerMaster.pointValue = -Math.Abs(objReturnSalesH.TTLPointValue);
                    }
                    else
                    {
                        pointLedgerMaster.pointValue = -Math.Abs(objReturnSalesH.TTLPointValue);
                    }
                }
                else
                {
                    pointLedgerMaster = null;
                }
                return pointLedgerMaster;
            }
            // Reached when isAll has no header, or when the detail list is null or empty.
            return null;
        }

        /// <summary>
        /// Fills only the handover, remark, refund flag and cashier fields; the rest of the ledger
        /// is completed through the recharge call and its response.
        /// </summary>
        private CustRechargeLedgerMaster BuildRechargeModel(string custCode, string returnCost, string payRemark)
        {
            CustRechargeLedgerMaster custRechargeLedgerMaster = new CustRechargeLedgerMaster();
            custRechargeLedgerMaster.handoverId = SysConfig.GetInstance().HandoverHId;
            custRechargeLedgerMaster.remark = payRemark;
            custRechargeLedgerMaster.isCustRefund = new bool?(true);
            custRechargeLedgerMaster.cashierId = base.StaffId;
            custRechargeLedgerMaster.cashierCode = base.StaffCode;
            custRechargeLedgerMaster.cashierName = base.StaffName;
            return custRechargeLedgerMaster;
        }

        /// <summary>
        /// Refunds returnCost to the member's stored value. Returns an empty string on success, or
        /// a message to show the user on any failure.
        /// </summary>
        private string SetRecharge(string custId, decimal returnCost, bool isPrint, PaymentMaster CurrentPayment, SalesHMaster salesHMaster)
        {
            string result = "";
            // Each call starts a new ledger id (crlmGuid) and reloads the customer, so a retry
            // never reuses state from an earlier attempt.
            accessType = AccessType.Local;
            decimal currentRecharge = 0.00m;
            curCustMaster = comCust.GetLstCustById(custId);
            crlmGuid = Utils.GuidToStringID();
            if (curCustMaster != null)
            {
                currentRecharge = curCustMaster.ttlUseRecharge;
            }
            else
            {
                return "网络超时！请稍后再试.";
            }
            // The balance before the refund is kept in currenttlRecharge. Every failure path
            // restores ttlRecharge from it, and GetPrintData prints it as the previous balance.
            currenttlRecharge = currentRecharge;
            string payRemark = string.Format("会员卡号：{0}退货时退款到储值卡，金额为：{1}", curCustMaster.custCode, returnCost.ToString("N2"));
            CustRechargeLedgerMaster custRechargeLedgerMaster = BuildRechargeModel(curCustMaster.custCode, returnCost.ToString("N2"), payRemark);
            decimal freeValue = 0.00m;
            decimal payValue = returnCost;
            // If the sale was paid with the "AD" tender, its Define2 holds the principal and bonus
            // amounts. The refund is split the same way, so bonus money goes back as bonus.
            SalesPayMaster sm = lstSalesPays.Find((SalesPayMaster p) => p.PayCode.Equals("AD"));
            if (sm != null)
            {
                Log.SaveLogByError(sm.Define2);
                string define2 = sm.Define2;
                if (!String.IsNullOrEmpty(define2) && (define2.Contains("本金") || define2.Contains("赠金")))
                {
                    // Define2 is read as comma-separated "label:amount" parts: the first part is
                    // the principal, the second the bonus.
                    List<string> amountParts = define2.Split(',').ToList();
                    if (amountParts != null && amountParts.Count > 0)
                    {
                        decimal principalAmt = DataParse.GetDecimal(amountParts[0].Split(':')[1]);
                        decimal bonusAmt = DataParse.GetDecimal(amountParts[1].Split(':')[1]);
                        decimal principalRate = 0.00m;
                        // With no bonus, the rate is 1 and all of the refund goes to principal.
                        // The rate has 2 decimals, so it is exact only to a hundredth.
                        if (bonusAmt > 0m)
                        {
                            principalRate = Decimal.Round(principalAmt / (principalAmt + bonusAmt), 2);
                        }
                        if (bonusAmt == 0m)
                        {
                            principalRate = 1.00m;
                        }
                        // A full refund returns the stored amounts exactly. Example: principal 80,
                        // bonus 20, returnCost 100 give payValue 80 and freeValue 20.
                        if (principalAmt + bonusAmt == returnCost)
                        {
                            payValue = principalAmt;
                            freeValue = bonusAmt;
                        }
                        else
                        {
                            // A partial refund uses the rate. Example: the 80/20 split above gives
                            // 0.80, so a returnCost of 50 becomes payValue 40 and freeValue 10.
                            // The bonus takes the remainder, so the two always add up to
                            // returnCost.
                            payValue = Decimal.Round(returnCost * principalRate, 2);
                            freeValue = returnCost - payValue;
                        }
                    }
                }
            }
            Log.SaveLogByError($"payValue{payValue},freeValue{freeValue}");
            string value = "";
            // The session is checked before calling the cloud; a message from the check is
            // returned as is, otherwise a generic network or password message is returned.
            if (!BaseForm.VerifyLogin(ref value))
            {
                if (!String.IsNullOrEmpty(value))
                {
                    return value;
                }
                return "云端修改过商户密码或者网络异常，请重试或者重新启动软件后再试!";
            }
            ResultModel<CustResultJosnToData> rm = null;
            // The recharge runs inside a modal waiting dialog. rm and the out currentRecharge are
            // assigned inside the delegate and read only after ShowDialog returns.
            FrmWaiting waitingDIg = new FrmWaiting(delegate (object obj, EventArgs args)
            {
                rm = CustManage.BLL.CustomerBLL.GetInstance().PosCustAddRecharge(curCustMaster, payValue, freeValue, out currentRecharge, crlmGuid, POSId, CurrentPayment.Id, "", custRechargeLedgerMaster, StoreId, CurrentPayment.PayName, true, "RYA");
                if (!rm.IsSuccess)
                {
                    if (!String.IsNullOrEmpty(rm.ErrorMessage))
                    {
                        // A "返回错误" reply triggers a token refresh and replaces the remark with the
                        // password/network text that later adds the retry hint.
                        if (rm.ErrorMessage.Contains("返回错误"))
                        {
                            HttpPostBLL.GetTokenByUser();
                            payRemark = "云端修改过商户密码或者网络异常导致充值失败";
                        }
                        else
                        {
                            payRemark = payRemark + "失败，原因：" + rm.ErrorMessage;
                        }
                    }
                    Log.SaveLogByBusiness(payRemark);
                }
            }, 30, "正在飞速充值中,请稍后...");
            waitingDIg.StartPosition = FormStartPosition.CenterScreen;
            waitingDIg.ShowDialog(this);
            // A non-empty dialog Message reports a failure from the dialog itself. That message is
            // returned after the dialog is disposed, and rm is not inspected.
            if (!String.IsNullOrEmpty(waitingDIg.Message))
            {
                string waitMessage = waitingDIg.Message;
                // On this path ttlRecharge is set from currentRecharge, which the recharge call's
                // out parameter may have changed.
                curCustMaster.ttlRecharge = currentRecharge;
                payRemark = payRemark + "失败，原因：" + waitMessage;
                Log.SaveLogByBusiness(payRemark);
                waitingDIg.Dispose();
                waitingDIg = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
                System.Threading.Thread.Sleep(10);
                return waitMessage;
            }
            // The dialog is disposed and collected on both paths before the result is used.
            waitingDIg.Dispose();
            waitingDIg = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            System.Threading.Thread.Sleep(10);
            if (!rm.IsSuccess)
            {
                curCustMaster.ttlRecharge = currenttlRecharge;
                // Remarks carrying the password/network text get an extra hint to retry or
                // restart.
                if (!String.IsNullOrEmpty(payRemark) && payRemark.Contains("云端修改过商户密码或者网络异常"))
                {
                    return payRemark + "-\r\n，请重试或者重新启动软件后再试";
                }
                return payRemark;
            }
            else
            {
                // IsSuccess only covers the transport; the recharge counts as done only when the
                // response code is "0".
                if (rm.Data.code.Equals("0"))
                {
                    custRechargeLedgerMaster.rechargeNo = rm.Data.data.rechargeNo;
                    // The recharge number is also stored in strPayTransId, and preBalanceAmt takes
                    // the balance returned through the out parameter.
                    strPayTransId = rm.Data.data.rechargeNo;
                    custRechargeLedgerMaster.preBalanceAmt = currentRecharge;
                    curCustMaster.ttlRecharge = rm.Data.data.ttlUseRecharge;
                    // The return header records the member's balance from
                    // curCustMaster.ttlUseRecharge.
                    salesHMaster.CustBalance = curCustMaster.ttlUseRecharge;
                    payRemark += "成功";
                    Log.SaveLogByBusiness(payRemark);
                    // The cash drawer opens only for the "RB" tender when a drawer is linked. The
                    // command goes through the configured sale printer, or the default printer
                    // when none is set, and only if that printer is valid.
                    if (CurrentPayment.PayCode.Equals("RB") && SysConfig.GetInstance().G_hardwareConfig.LinkCashBox)
                    {
                        using (System.Drawing.Printing.PrintDocument printDocument = new System.Drawing.Printing.PrintDocument())
                        {
                            string salePrinter = SysConfig.GetInstance().SysINIData.SalePrinter;
                            printDocument.PrinterSettings.PrinterName = (String.IsNullOrEmpty(salePrinter) ? printDocument.DefaultPageSettings.PrinterSettings.PrinterName : salePrinter);
                            if (printDocument.PrinterSettings.IsValid)
                            {
                                PrinterCmd.SetOpenCashdraw(SysConfig.GetInstance().G_hardwareConfig.LinkCashBoxInst);
                                PrinterCmd.SendCmd(printDocument.PrinterSettings.PrinterName, CMDTYPE.OPENDRAW);
                            }
                        }
                    }
                    payRemark += " 云端充值成功.";
                    Log.SaveLogByBusiness(payRemark);
                    // The slip is printed by constructing FrmCommonPrint inside a using block,
                    // which disposes it as soon as construction finishes. A null print model is
                    // logged instead.
                    if (isPrint)
                    {
                        CustPrintData custPrintData = GetPrintData(custRechargeLedgerMaster, rm.Data.data.ttlUseRecharge);
                        if (custPrintData != null)
                        {
                            using (new FrmCommonPrint(custPrintData, false))
                            {
                            }
                        }
                        else
                        {
                            Log.SaveLogByError("退货退储值卡:充值posCustfee/recharge,对象为null,不打印退货充值单!");
                        }
                    }
                }
                else
                {
                    // A non-"0" code restores the old balance and returns a failure remark; the
                    // server message is only logged.
                    curCustMaster.ttlRecharge = currenttlRecharge;
                    payRemark = payRemark + " 失败";
                    Log.SaveLogByBusiness(payRemark + " : \r\n" + rm.Data.msg);
                    return payRemark;
                }
            }
            // An empty string here means the recharge succeeded.
            return result;
        }

        /// <summary>
        /// Builds the refund slip. It reads curCustMaster and currenttlRecharge, which SetRecharge
        /// sets, and the form's CurrentPayment member rather than SetRecharge's parameter.
        /// </summary>
        private CustPrintData GetPrintData(CustRechargeLedgerMaster model, decimal ttlUseRecharge)
        {
            // Only the third '-'-separated segment of rechargeNo is printed. Example: "A-B-123"
            // prints "123", so the number needs at least three segments.
            string len = model.rechargeNo.Split('-')[2].ToString();
            return new CustPrintData
            {
                id = model.custId,
                storeId = model.storeId,
                posId = model.posId,
                rechargeNo = len,
                custName = curCustMaster.custName,
                custCode = curCustMaster.custCode,
                rechargeAmt = model.rechargeAmt,
                ttlRecharge = curCustMaster.ttlUseRecharge,
                ttlUseRecharge = ttlUseRecharge,
                preBalanceAmt = currenttlRecharge,
                freeAmt = model.freeAmt,
                PayName = CurrentPayment.PayName
            };
        }
    }
}
