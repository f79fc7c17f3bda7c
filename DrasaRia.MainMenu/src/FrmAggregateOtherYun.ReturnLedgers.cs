/*
 * Works out the loyalty-point reversal for returned goods and refunds a return amount onto a
 * customer's stored-value balance through a cloud recharge call. GetPointLedgers builds a
 * PointLedgerMaster with a negative pointValue, either from the original sale's recorded points or
 * by re-running the configured point rules over the returned lines. It also writes the rounded
 * total and a remark back onto the return header. SetRecharge reloads the customer and splits the
 * refund between the 本金 and 赠金 parts. It then runs the recharge behind a waiting dialog, and on
 * success may open the cash drawer and print a slip built by GetPrintData. These methods share
 * form fields: curCustMaster, currenttlRecharge, crlmGuid, strPayTransId and CurrentPayment.
 * GetPrintData relies on the values SetRecharge stored in them just before.
 */
namespace DrasaRia.MainMenu {
    using DrasaRia;
    using DrasaRia.API;
    using DrasaRia.Common;
    using DrasaRia.CustManage.BLL;
    using DrasaRia.CustManage.Entity;
    using DrasaRia.CustManageUI;
    using DrasaRia.Device.Printer;
    using DrasaRia.ItemManage.BLL;
    using DrasaRia.ItemManage.Entity;
    using DrasaRia.StockManage;
    using DrasaRia.StockManage.Entity;
    using DrasaRia.SysManage.Entity;
    using DrasaRia.TData;
    using DrasaRia.TLog;
    using System;
    using System.Collections.Generic;
    using System.Drawing.Printing;
    using System.Linq;
    using System.Windows.Forms;

    public partial class FrmAggregateOtherYun : BaseForm
    {
        /// <summary>
        /// Returns a point ledger to post for a return, or null when nothing is to be reversed. The
        /// items in lstSalesDetail are shared with the caller, and their IsPoint, PointValue,
        /// IsJoinPoint and WholePrice1 fields are overwritten here.
        /// </summary>
        private PointLedgerMaster GetPointLedgers(SalesHMaster objReturnSalesH, List<SalesDetailMaster> lstSalesDetail, decimal amtCost, DrasaRia.CustManage.Entity.CustMaster selectedCustomer, int saleHCount)
        {
            // A positive saleHCount selects the simple path, which copies the points recorded for
            // the original sale (ReturnSalesId) instead of recalculating them line by line.
            if (saleHCount > 0)
            {
                if (objReturnSalesH != null)
                {
                    PointLedgerMaster PointLedger = new PointLedgerMaster { custCode = objReturnSalesH.CustCode, custId = objReturnSalesH.CustId, custName = objReturnSalesH.CustName, pointType = "R", storeId = objReturnSalesH.StoreId, storeCode = objReturnSalesH.StoreCode, transCode = objReturnSalesH.SalesNo, transDate = objReturnSalesH.SalesDate, transId = objReturnSalesH.Id, createdBy = objReturnSalesH.CreatedBy, createdTime = objReturnSalesH.CreatedTime, PointTypeName = "退货积分", StoreName = objReturnSalesH.StoreName, define1 = "退货把销售的积分退回-退货" };

                    objReturnSalesH.Define1 = "退货把销售的积分退回-退货";
                    PointLedger.id = Utils.GuidToStringID();
                    // This value is used as returned, with no sign change or rounding, unlike the
                    // calculated branch below, which always ends negative.
                    PointLedger.pointValue = DrasaRia.CustManage.BLL.CustBLL.GetInstance().GetSalesPoint(objReturnSalesH.ReturnSalesId);
                    return PointLedger;
                }
                return null;
            }
            else
            {
                // The calculated path needs at least one detail line; it also dereferences
                // objReturnSalesH without a null check, so the header must be supplied here.
                if (lstSalesDetail == null || lstSalesDetail.Count <= 0)
                {
                    return null;
                }
                // Only lines actually being returned (ReturnQty above zero) take part; the local
                // list is replaced, but the item objects stay shared with the caller.
                lstSalesDetail = (from p in lstSalesDetail where p.ReturnQty > decimal.Zero select p).ToList<SalesDetailMaster>();
                foreach (SalesDetailMaster objSalesDetailMaster in lstSalesDetail)
                {
                    // Refreshes each line's point flag and per-item point value from the item
                    // master, because the rule branches below read these fields rather than the
                    // sale's copies.
                    string isPoint = ItemBLL.getInstance().GetIsPoint(objSalesDetailMaster.ItemId);
                    objSalesDetailMaster.IsPoint = isPoint;
                    int pointValue = ItemBLL.getInstance().GetPointValue(objSalesDetailMaster.ItemId);
                    objSalesDetailMaster.PointValue = pointValue;
                }
                PointLedgerMaster ledger = new PointLedgerMaster();
                ledger.id = Utils.GuidToStringID();

                ledger.custCode = objReturnSalesH.CustCode;
                ledger.custId = objReturnSalesH.CustId;
                ledger.custName = objReturnSalesH.CustName;
                ledger.pointType = "R";
                ledger.storeId = objReturnSalesH.StoreId;
                ledger.storeCode = objReturnSalesH.StoreCode;
                ledger.transCode = objReturnSalesH.SalesNo;
                ledger.transDate = objReturnSalesH.SalesDate;
                ledger.transId = objReturnSalesH.Id;
                ledger.createdBy = objReturnSalesH.CreatedBy;
                ledger.createdTime = objReturnSalesH.CreatedTime;
                ledger.PointTypeName = "退货积分";
                ledger.StoreName = objReturnSalesH.StoreName;
                ledger.Status = "0";
                ledger.define1 = "退货把销售的积分退回-在线退货";
                objReturnSalesH.Define1 = "退货把销售的积分退回-在线退货";
                ledger.id = Utils.GuidToStringID();
                // Optional discount limit: a line sold below a fraction of its retail price earns
                // no points. For example, SalesPrice 6 and RetailPrice 10 give 0.60 after
                // truncating to two decimals; with a limit of 0.70 the line's IsJoinPoint becomes
                // false.
                if (SysConfig.GetInstance().G_CustPointConfig.CustRRateLimit == "1")
                {
                    lstSalesDetail.ForEach(delegate (SalesDetailMaster p)
                    {
                        if ((p.RetailPrice > decimal.Zero) && (decimal.Truncate(Math.Abs(p.SalesPrice / p.RetailPrice) * 100M) / 100M < SysConfig.GetInstance().G_CustPointConfig.CustRRateLimitValue))
                        {
                            p.IsJoinPoint = false;
                        }
                    });
                }
                // Accumulator captured by the category-rule lambdas of the ByPointType 2 branch;
                // the other branches do not use it.
                decimal dPointValue = 0;

                // Per-item points: lines flagged N, free goods and lines already excluded are
                // dropped before the customer-specific join check runs.
                if (SysConfig.GetInstance().G_CustPointConfig.ByPointType == 1)
                {
                    List<SalesDetailMaster> lstSalesDetailTemp = lstSalesDetail.FindAll(delegate (SalesDetailMaster p)
                    {
                        return ((!p.IsPoint.Equals("N") && !p.FreeGoods) && p.IsJoinPoint);
                    });
                    if ((lstSalesDetailTemp == null) || (lstSalesDetailTemp.Count <= 0))
                    {
                        return null;
                    }
                    lstSalesDetailTemp.ForEach(delegate (SalesDetailMaster p)
                    {
                        // The helper may change IsJoinPoint per customer, which is why the list is
                        // filtered on that flag again right after.
                        CommonSales.CalcCustIsJoinPointReturn(p, selectedCustomer);
                    });
                    List<SalesDetailMaster> lstSalesDetailTemp2 = lstSalesDetailTemp.FindAll(delegate (SalesDetailMaster p)
                    {
                        return p.IsJoinPoint;
                    });
                    if ((lstSalesDetailTemp2 != null) && (lstSalesDetailTemp2.Count > 0))
                    {
                        decimal nPointValue = 0.00M;
                        lstSalesDetailTemp2.ForEach(delegate (SalesDetailMaster p)
                        {
                            // For Y, points are a fixed count per unit: PointValue 5 with
                            // ReturnQty 2 adds 10. For S, PointValue is a percentage divisor: 50
                            // becomes 0.5, so a SalesAmt of 20 adds 40 points. A divisor of zero
                            // or below adds nothing.
                            if (p.IsPoint.Equals("Y"))
                            {
                                nPointValue += DataParse.GetDecimal(p.PointValue * p.ReturnQty);
                            }
                            else if (p.IsPoint.Equals("S"))
                            {
                                decimal decimalValue = ConvertData.GetDecimalValue((decimal)p.PointValue / 100);
                                if (decimalValue > 0)
                                {
                                    nPointValue += p.SalesAmt / decimalValue;
                                }
                            }

                        });

                        // Negated because the ledger takes back points that the sale granted.
                        ledger.pointValue = -ConvertData.GetDecimalValue(nPointValue);
                    }
                }
                else if (SysConfig.GetInstance().G_CustPointConfig.ByPointType == 0)
                {
                    // The ConsumeAmt guard keeps the divisions by ConsumeAmt below from dividing
                    // by zero. With ConsumeAmt 10 and 85 of joined sales, the ledger gets -8.5
                    // before the final rounding.
                    if (SysConfig.GetInstance().G_CustPointConfig.ConsumeAmt > 0)
                    {
                        // Scope 0 counts every non-free joined line, while scope 1 counts only
                        // lines whose IsPoint is Y (case-insensitive).
                        if (SysConfig.GetInstance().G_CustPointConfig.ByPointScope == 0)
                        {
                            List<SalesDetailMaster> lstSalesDetailTemp = lstSalesDetail.FindAll(delegate (SalesDetailMaster p)
                            {
                                return (!p.FreeGoods && p.IsJoinPoint);
                            });
                            if ((lstSalesDetailTemp == null) || (lstSalesDetailTemp.Count <= 0))
                            {
                                return null;
                            }
                            lstSalesDetailTemp.ForEach(delegate (SalesDetailMaster p)
                            {
                                CommonSales.CalcCustIsJoinPointReturn(p, selectedCustomer);
                            });
                            decimal ConsumeAmt = lstSalesDetailTemp.FindAll(delegate (SalesDetailMaster p)
                            {
                                return p.IsJoinPoint;
                            }).Sum<SalesDetailMaster>(delegate (SalesDetailMaster p)
                            {
                                return p.SalesAmt;
                            });
                            if (ConsumeAmt > decimal.Zero)
                            {
                                ledger.pointValue = -ConvertData.GetDecimalValue(ConsumeAmt / SysConfig.GetInstance().G_CustPointConfig.ConsumeAmt);
                            }
                        }
                        else if (SysConfig.GetInstance().G_CustPointConfig.ByPointScope == 1)
                        {
                            List<SalesDetailMaster> lstSalesDetailTemp = lstSalesDetail.FindAll(delegate (SalesDetailMaster p)
                            {
                                return ((string.Compare(p.IsPoint, "Y", true) == 0) && p.IsJoinPoint);
                            });
                            if ((lstSalesDetailTemp == null) || (lstSalesDetailTemp.Count <= 0))
                            {
                                return null;
                            }
                            lstSalesDetailTemp.ForEach(delegate (SalesDetailMaster p)
                            {
                                CommonSales.CalcCustIsJoinPointReturn(p, selectedCustomer);
                            });
                            decimal totalsalesAmt = lstSalesDetailTemp.FindAll(delegate (SalesDetailMaster p)
                            {
                                return p.IsJoinPoint;
                            }).Sum<SalesDetailMaster>(delegate (SalesDetailMaster p)
                            {
                                return p.SalesAmt;
                            });
                            // Unlike scope 0 there is no positive check here; a zero total gives a
                            // zero pointValue, which the final sign test turns into a null result.
                            ledger.pointValue = -ConvertData.GetDecimalValue(totalsalesAmt / SysConfig.GetInstance().G_CustPointConfig.ConsumeAmt);
                        }
                    }
                }
                else if (SysConfig.GetInstance().G_CustPointConfig.ByPointType == 2)
                {
                    // Category-rule points select lines by the IsFree string being "0" instead of
                    // FreeGoods, and the initial IsJoinPoint is ignored until after the customer
                    // check.
                    List<SalesDetailMaster> lstSalesDetailTemp = null;
                    if (SysConfig.GetInstance().G_CustPointConfig.ByPointScope == 1)
                    {
                        lstSalesDetailTemp = lstSalesDetail.FindAll(delegate (SalesDetailMaster p)
                        {
                            return (string.Compare(p.IsPoint, "Y", true) == 0) && (string.Compare(p.IsFree, "0", true) == 0);
                        });
                    }
                    else
                    {
                        lstSalesDetailTemp = lstSalesDetail.FindAll(delegate (SalesDetailMaster p)
                        {
                            return (string.Compare(p.IsFree, "0", true) == 0);
                        });
                    }
                    if ((lstSalesDetailTemp == null) || (lstSalesDetailTemp.Count <= 0))
                    {
                        return null;
                    }
                    lstSalesDetailTemp.ForEach(delegate (SalesDetailMaster p)
                    {
                        CommonSales.CalcCustIsJoinPointReturn(p, selectedCustomer);
                    });
                    List<SalesDetailMaster> lstSalesDetailJoin = lstSalesDetailTemp.FindAll(delegate (SalesDetailMaster p)
                    {
                        return p.IsJoinPoint;
                    });
                    if ((lstSalesDetailJoin == null) || (lstSalesDetailJoin.Count <= 0))
                    {
                        return null;
                    }

                    // Without any category rules, nothing is added and the ledger's pointValue is
                    // left as the entity created it.
                    if (SysConfig.GetInstance().G_CustCatePointRules != null && SysConfig.GetInstance().G_CustCatePointRules.Count > 0)
                    {
                        // Totals are grouped by CategoryId and computed as SalesPrice times
                        // ReturnQty, treating a null quantity as 0, rather than from SalesAmt.
                        // Because of the grouping, every CateId is unique, so the Add into
                        // otherCateDc below cannot meet a duplicate key.
                        var CostAmts = (from p in lstSalesDetailJoin group p by p.CategoryId into pp select new { CateId = pp.Key, totalAmt = pp.Sum(x => x.SalesPrice * (x.ReturnQty == null ? 0 : x.ReturnQty)) }).ToList();
                        // Non-deleted rules with a positive salesAmt earn points; non-deleted
                        // rules with salesAmt 0 mark categories that earn nothing.
                        List<CustCatePointRule> ValidCustCatePointRules = SysConfig.GetInstance().G_CustCatePointRules.FindAll(delegate (CustCatePointRule cc) { return cc.salesAmt > 0 && cc.isDelete == 0; });
                        List<CustCatePointRule> InValidCustCatePointRules = SysConfig.GetInstance().G_CustCatePointRules.FindAll(delegate (CustCatePointRule cc) { return cc.salesAmt == 0 && cc.isDelete == 0; });
                        Dictionary<string, decimal> otherCateDc = new Dictionary<string, decimal>();
                        CostAmts.ForEach(p =>
                        {
                            CustCatePointRule customCatePointRule = ValidCustCatePointRules.Find(delegate (CustCatePointRule cc) { return cc.cateId == p.CateId; });
                            CustCatePointRule invalidCustCatePointRule = InValidCustCatePointRules.Find(delegate (CustCatePointRule cc) { return cc.cateId == p.CateId; });
                            if (customCatePointRule != null)
                            {
                                dPointValue = dPointValue + ConvertData.GetDecimalValue(p.totalAmt / customCatePointRule.salesAmt);
                            }
                            else if (invalidCustCatePointRule != null)
                            {
                                // This return only ends the lambda for this category, skipping it;
                                // the other categories are still processed.
                                return;
                            }
                            else
                            {
                                otherCateDc.Add(p.CateId, DataParse.GetDecimal(p.totalAmt));
                            }
                        });
                        // Categories with no rule of their own are summed and priced by the
                        // fallback rule (empty cateId, pointCateType "1"). For example, category A
                        // at 100 with a rule of 20 gives 5, and an unruled category at 30 with a
                        // fallback of 10 gives 3, so 8 in all.
                        if (otherCateDc != null && otherCateDc.Count > 0)
                        {
                            CustCatePointRule reslut = ValidCustCatePointRules.Find(delegate (CustCatePointRule p) { return string.IsNullOrEmpty(p.cateId) && p.pointCateType.Equals("1"); });
                            if (reslut != null)
                            {
                                decimal TotalSales = otherCateDc.Sum(delegate (KeyValuePair<string, decimal> p) { return p.Value; });
                                if (reslut.salesAmt != decimal.Zero)
                                {
                                    dPointValue += ConvertData.GetDecimalValue(TotalSales / reslut.salesAmt);
                                }
                            }
                        }

                        // The ledger value is only set when the summed points are positive, so the
                        // stored result is negative or unchanged.
                        if (dPointValue > decimal.Zero)
                        {
                            ledger.pointValue = -dPointValue;
                        }
                    }
                }
                else if (SysConfig.GetInstance().G_CustPointConfig.ByPointType == 3)
                {
                    if (SysConfig.GetInstance().G_CustPointConfig.ConsumeAmt > 0)
                    {
                        List<SalesDetailMaster> lstSalesDetailTemp = null;
                        if (SysConfig.GetInstance().G_CustPointConfig.ByPointScope == 1)
                        {
                            lstSalesDetailTemp = lstSalesDetail.FindAll(delegate (SalesDetailMaster p)
                            {
                                return ((string.Compare(p.IsPoint, "Y", true) == 0) && (!p.FreeGoods && p.IsJoinPoint));
                            });
                        }
                        else
                        {
                            lstSalesDetailTemp = lstSalesDetail.FindAll(delegate (SalesDetailMaster p)
                            {
                                return (!p.FreeGoods && p.IsJoinPoint);
                            });
                        }
                        if ((lstSalesDetailTemp == null) || (lstSalesDetailTemp.Count <= 0))
                        {
                            // Before returning null, BeforeTTLPoint is set to the customer's
                            // current total, so the header still carries that value when nothing
                            // is reversed.
                            objReturnSalesH.BeforeTTLPoint = selectedCustomer.ttlPoints;
                            return null;
                        }
                        lstSalesDetailTemp.ForEach(delegate (SalesDetailMaster p)
                        {
                            // WholePrice1 is reused to hold the per-unit amount parsed from
                            // SingleDiscByName (0 when empty). It is then subtracted from the
                            // sales value, and this branch uses CalcCustIsJoinPoint rather than
                            // the return variant.
                            p.WholePrice1 = new decimal?((!string.IsNullOrEmpty(p.SingleDiscByName) ? DataParse.GetDecimal(p.SingleDiscByName) : decimal.Zero));
                            CommonSales.CalcCustIsJoinPoint(p, selectedCustomer);
                        });
                        List<SalesDetailMaster> lstSalesDetailJoin = lstSalesDetailTemp.FindAll(delegate (SalesDetailMaster p)
                        {
                            return p.IsJoinPoint;
                        });
                        if ((lstSalesDetailJoin == null) || (lstSalesDetailJoin.Count <= 0))
                        {
                            objReturnSalesH.BeforeTTLPoint = selectedCustomer.ttlPoints;
                            return null;
                        }
                        // The point base is the return value less that per-unit deduction, each
                        // product rounded to 2 decimals. For example, SalesPrice 12, ReturnQty 2
                        // and a deduction of 2 give 24 - 4 = 20; with ConsumeAmt 10 the ledger
                        // gets -2.
                        decimal transAmt = lstSalesDetailJoin.Sum<SalesDetailMaster>(delegate (SalesDetailMaster p)
                        {
                            return DataParse.GetDecimal(p.SalesPrice * p.ReturnQty.GetValueOrDefault(), 2);
                        });
                        decimal wholePriceAmt = 0.0M;
                        lstSalesDetailJoin.ForEach(delegate (SalesDetailMaster p)
                        {
                            wholePriceAmt += DataParse.GetDecimal(p.WholePrice1.GetValueOrDefault() * p.ReturnQty.GetValueOrDefault(), 2);
                        });
                        decimal ConsumeAmt = transAmt - wholePriceAmt;
                        ledger.pointValue = -ConvertData.GetDecimalValue(ConsumeAmt / SysConfig.GetInstance().G_CustPointConfig.ConsumeAmt);
                    }
                }
                // Only a negative result is kept; zero or positive values make the method return
                // null. TTLPointValue is truncated when bCustPointFinishing is on and rounded to
                // one decimal otherwise, so -8.5 becomes -8 or stays -8.5.
                if (ledger.pointValue < decimal.Zero)
                {
                    objReturnSalesH.TTLPointValue = -Math.Abs(SysConfig.GetInstance().G_CustPointConfig.bCustPointFinishing ? Math.Truncate(ledger.pointValue) : decimal.Round(ledger.pointValue, 1));
                    // The multiplier is read from the form field curCustMaster, not from the
                    // selectedCustomer parameter. With MultiValue 2, -8.5 becomes -17 or -17.0,
                    // and the ledger is then set to match the header so both carry the same
                    // rounded negative value.
                    CustMultiPle dc = CommonCust.GetCustMultiPoint(this.curCustMaster);
                    if (dc != null)
                    {
                        decimal mc = ledger.pointValue * dc.MultiValue;
                        objReturnSalesH.TTLPointValue = -Math.Abs(SysConfig.GetInstance().G_CustPointConfig.bCustPointFinishing ? Math.Truncate(mc) : decimal.Round(mc, 1));
                        objReturnSalesH.Define1 = "退货把销售的积分退回";
                        ledger.pointValue = -Math.Abs(objReturnSalesH.TTLPointValue);
                    }
                    else
                    {
                        ledger.pointValue = -Math.Abs(objReturnSalesH.TTLPointValue);
                    }
                }
                else
                {
                    ledger = null;
                }
                return ledger;
            }
        }

        /// <summary>
        /// Fills only the handover id, remark, refund flag and the base form's cashier identity;
        /// rechargeNo and preBalanceAmt are filled in later by SetRecharge after a successful call.
        /// </summary>
        private DrasaRia.CustManage.Entity.CustRechargeLedgerMaster BuildRechargeModel(string custCode, string returnCost, string payRemark)
        {
            DrasaRia.CustManage.Entity.CustRechargeLedgerMaster model = new DrasaRia.CustManage.Entity.CustRechargeLedgerMaster
            {
                handoverId = DrasaRia.SysConfig.GetInstance().HandoverHId,
                remark = payRemark,
                isCustRefund = true,
                cashierId = base.StaffId,
                cashierCode = base.StaffCode,
                cashierName = base.StaffName
            };
            return model;
        }

        /// <summary>
        /// Returns an empty string on success and a user-facing message on any failure, so callers
        /// can tell success by an empty result. It sets the shared fields curCustMaster, crlmGuid,
        /// currenttlRecharge and strPayTransId along the way.
        /// </summary>
        private string SetRecharge(string custId, decimal returnCost, bool isPrint, DrasaRia.ItemManage.Entity.PaymentMaster CurrentPayment, SalesHMaster salesHMaster)
        {
            string rechageNo = "";
            accessType = AccessType.posInline;
            decimal currentRecharge = 0.00M;
            // Reloads the customer by id so the balance is current. If the lookup yields null, the
            // method ends with the timeout message before any cloud call.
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
            // Keeps the pre-refund balance, which is restored into ttlRecharge on failure and
            // printed as the prior balance by GetPrintData.
            currenttlRecharge = currentRecharge;
            //退货充值到储值卡
            string payRemark = string.Format("会员卡号：{0}退货时退款到储值卡，金额为：{1}", curCustMaster.custCode, returnCost.ToString("N2"));
            DrasaRia.CustManage.Entity.CustRechargeLedgerMaster model = BuildRechargeModel(curCustMaster.custCode, returnCost.ToString("N2"), payRemark);
            decimal dFreeValue = 0.00M;
            decimal payValue = returnCost;
            // If the sale was paid with an AD payment, its define2 holds comma-separated entries,
            // each with the amount after a colon, principal first and bonus second. The refund is
            // split between these two parts.
            salesPay rechargePay = salesPays.Find(delegate (salesPay p) { return p.payCode.Equals("AD"); });
            if (rechargePay != null)
            {
                TLog.Log.SaveLogByError(rechargePay.define2);//定义2用来存储储值明细，本金，赠金：10本金，3元赠金
                string S = rechargePay.define2 ?? "";
                if (!string.IsNullOrEmpty(S) && S.Contains("本金") || S.Contains("赠金"))
                {
                    List<string> lstString = S.Split(',').ToList();
                    if (lstString != null && lstString.Count > 0)
                    {
                        decimal decPay = DataParse.GetDecimal(lstString[0].Split(':')[1]);
                        decimal decFee = DataParse.GetDecimal(lstString[1].Split(':')[1]);
                        decimal paymentRate = 0.00m;
                        if (decFee > 0)
                        {
                            // The principal share is rounded to 2 decimals: 10 and 3 give 10/13,
                            // which is 0.77; a zero bonus gives a share of 1.
                            paymentRate = decimal.Round(decPay / (decPay + decFee), 2);
                        }
                        if (decFee == 0)
                        {
                            paymentRate = 1;
                        }
                        // A full refund uses the stored split exactly. Otherwise the share is
                        // applied, so returning 5 against 10 and 3 gives a payValue of 3.85 and a
                        // bonus of 1.15.
                        if (decPay + decFee == returnCost)
                        {
                            payValue = decPay;
                            dFreeValue = decFee;
                        }
                        else
                        {
                            payValue = decimal.Round(returnCost * paymentRate, 2);
                            dFreeValue = returnCost - payValue;
                        }
                    }
                }
            }
            TLog.Log.SaveLogByError(string.Format("payValue{0},freeValue{1}", payValue, dFreeValue));
            string logError = "";
            // The login is checked before the cloud call; its own message is preferred, with the
            // fixed text as the fallback.
            if (!VerifyLogin(ref logError))
            {
                if (!string.IsNullOrEmpty(logError))
                {
                    return logError;
                }
                else
                {
                    return "云端修改过商户密码或者网络异常，请重试或者重新启动软件后再试!";
                }
            }
            DrasaRia.ResultModel<DrasaRia.CustManage.Entity.CustResultJosnToData> rm = null;
            // The recharge runs inside the waiting dialog, which is given 30 and the progress
            // text. rm and currentRecharge are assigned inside the closure and only read after
            // ShowDialog returns.
            FrmWaiting frmWaiting = new FrmWaiting((obj, args) =>
                        {
                            rm = CustomerBLL.GetInstance().PosCustAddRecharge(this.curCustMaster, payValue, dFreeValue, out currentRecharge, this.crlmGuid, base.POSId, CurrentPayment.Id, "", model, base.StoreId, CurrentPayment.PayName, true, "RYA", null, null);
                            if (!rm.IsSuccess)
                            {
                                if (!string.IsNullOrEmpty(rm.ErrorMessage))
                                {
                                    // A 返回错误 message triggers a token refresh and replaces
                                    // payRemark with the fixed text, which the failure branch
                                    // below detects to add retry advice.
                                    if (rm.ErrorMessage.Contains("返回错误"))
                                    {
                                        DrasaRia.API.HttpPostBLL.GetTokenByUser();
                                        payRemark = "云端修改过商户密码或者网络异常导致充值失败";
                                    }
                                    else
                                    {
                                        payRemark += "失败，原因：" + rm.ErrorMessage;
                                    }
                                }
                                DrasaRia.TLog.Log.SaveLogByBusiness(payRemark);
                            }
                        }, 30, "正在飞速充值中,请稍后...", false, true);
            frmWaiting.StartPosition = FormStartPosition.CenterScreen;
            frmWaiting.ShowDialog(this);
            // A non-empty Message from the waiting dialog counts as failure regardless of rm, and
            // the dialog's message is returned.
            if (!string.IsNullOrEmpty(frmWaiting.Message))
            {
                curCustMaster.ttlRecharge = currentRecharge;
                payRemark += "失败，原因：" + frmWaiting.Message;
                TLog.Log.SaveLogByBusiness(payRemark);
                return frmWaiting.Message;
            }
            else
            {
                // Success needs both rm.IsSuccess and a data code of "0"; each failure resets
                // ttlRecharge to the saved pre-refund balance.
                if (rm.IsSuccess)
                {
                    if (rm.Data.code.Equals("0"))
                    {
                        // The cloud recharge number is kept on the model for printing and in
                        // strPayTransId; the balance returned by the call goes to both the
                        // customer and the sales header.
                        model.rechargeNo = rm.Data.data.rechargeNo;
                        strPayTransId = rm.Data.data.rechargeNo;
                        model.preBalanceAmt = currentRecharge;
                        curCustMaster.ttlRecharge = rm.Data.data.ttlUseRecharge;
                        salesHMaster.CustBalance = rm.Data.data.ttlUseRecharge;
                        payRemark += "成功";
                        TLog.Log.SaveLogByBusiness(payRemark);
                        // Only an RB payment with a linked cash box opens the drawer, through the
                        // sales printer from the INI settings or else the default printer. The
                        // IsValid check keeps the command from going to a printer that cannot be
                        // found.
                        if (CurrentPayment.PayCode.Equals("RB"))
                        {
                            if (SysConfig.GetInstance().G_hardwareConfig.LinkCashBox)
                            {
                                using (System.Drawing.Printing.PrintDocument p = new System.Drawing.Printing.PrintDocument())
                                {
                                    string stf2 = DrasaRia.SysConfig.GetInstance().SysINIData.SalePrinter;
                                    p.PrinterSettings.PrinterName = string.IsNullOrEmpty(stf2) ? p.DefaultPageSettings.PrinterSettings.PrinterName : stf2;
                                    if (p.PrinterSettings.IsValid)
                                    {
                                        DrasaRia.Device.Printer.PrinterCmd.SetOpenCashdraw(DrasaRia.SysConfig.GetInstance().G_hardwareConfig.LinkCashBoxInst);
                                        DrasaRia.Device.Printer.PrinterCmd.SendCmd(p.PrinterSettings.PrinterName, DrasaRia.Device.Printer.CMDTYPE.STANDARD);
                                    }
                                }
                            }
                        }
                        payRemark += " 云端充值成功.";
                        TLog.Log.SaveLogByBusiness(payRemark);
                        if (isPrint)
                        {
                            // GetPrintData needs rechargeNo set above and the shared fields. The
                            // print form is created with the data and disposed at once without
                            // being shown.
                            DrasaRia.CustManage.Entity.CustPrintData printData = GetPrintData(model, rm.Data.data.ttlUseRecharge);
                            if (printData != null)
                            {
                                new DrasaRia.FrmCommonPrint(printData, false).Dispose();
                            }
                            else
                            {
                                TLog.Log.SaveLogByError("退货退储值卡:充值posCustfee/recharge,对象为null,不打印退货充值单!");
                            }
                        }
                    }
                    else
                    {
                        curCustMaster.ttlRecharge = currenttlRecharge;
                        payRemark += " 失败";
                        TLog.Log.SaveLogByBusiness(payRemark + " : \r\n" + rm.Data.msg);
                        return payRemark;
                    }
                }
                else
                {
                    curCustMaster.ttlRecharge = currenttlRecharge;
                    if (!string.IsNullOrEmpty(payRemark) && payRemark.Contains("云端修改过商户密码或者网络异常"))
                    {
                        return payRemark + "-\r\n，请重试或者重新启动软件后再试";
                    }
                    return payRemark;
                }
            }
            // On success this returns the empty string held in rechageNo, which is never
            // reassigned.
            return rechageNo;
        }

        private DrasaRia.CustManage.Entity.CustPrintData GetPrintData(DrasaRia.CustManage.Entity.CustRechargeLedgerMaster model, decimal ttlUseRecharge)
        {
            // The printed number is the third '-'-separated part of rechargeNo, so "A-B-123"
            // prints "123"; a number with fewer than three parts throws.
            string st = model.rechargeNo.Split('-')[2].ToString();
            // ttlRecharge comes from the customer as loaded before the refund and ttlUseRecharge
            // from the balance after it. PayName reads the form field CurrentPayment, not
            // SetRecharge's parameter of the same name.
            DrasaRia.CustManage.Entity.CustPrintData printData = new DrasaRia.CustManage.Entity.CustPrintData
            {
                id = model.custId,
                storeId = model.storeId,
                posId = model.posId,
                rechargeNo = st,
                custName = this.curCustMaster.custName,
                custCode = this.curCustMaster.custCode,
                rechargeAmt = model.rechargeAmt,
                ttlRecharge = this.curCustMaster.ttlUseRecharge,
                ttlUseRecharge = ttlUseRecharge,
                preBalanceAmt = this.currenttlRecharge,
                freeAmt = model.freeAmt,
                PayName = this.CurrentPayment.PayName,
            };
            return printData;
        }
    }
}
