/*
 * Works out the loyalty points a finished sale earns for SelectedCustomer and handles two
 * stored-value operations: paying from the customer's card balance, and depositing a sale's change
 * into that balance online. GetPointLedgers reads the sale header and detail lines and applies the
 * global point configuration. It also changes each line's IsJoinPoint flag and sets
 * BeforeTTLPoint, TTLPointValue and Define1 on the header, so callers see those side effects along
 * with the returned ledger row. GetChangeAmt and GetPayAmt split the change and the paid amount by
 * TransferOfChange mode. ExecuteRecharge calls the server first, then writes a local recharge
 * ledger and, when handover is enabled, a handover detail built by GetHandoverDetail.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TLog;
using DrasaRia.TData;
using DrasaRia.API;
using DrasaRia.TControl;


namespace DrasaRia.MainMenu
{
    public partial class FrmPay : BaseForm
    {


        /// <summary>
        /// Returns one sales-point ledger row, or null when the sale earns nothing. On every return
        /// path the header's BeforeTTLPoint is set to the customer's current ttlPoints.
        /// pointLedgers is replaced with a new one-item list only on success and is otherwise left
        /// as passed in. The IsJoinPoint flags that come in on the detail lines decide eligibility,
        /// and this method overwrites some of them.
        /// </summary>
        private PointLedgerMaster GetPointLedgers(SalesHMaster objSalesHMaster, List<SalesDetailMaster> LstSalesDetail, ref List<PointLedgerMaster> pointLedgers)
        {
            // Header fields are copied from the sale. pointType "S" with the name "销售积分" marks
            // this row as points earned from a sale.
            PointLedgerMaster tmpModel = new PointLedgerMaster();
            tmpModel.custCode = SelectedCustomer.custCode;
            tmpModel.custId = SelectedCustomer.id;
            tmpModel.custName = SelectedCustomer.custName;
            tmpModel.pointType = "S";
            tmpModel.storeId = objSalesHMaster.StoreId;
            tmpModel.storeCode = objSalesHMaster.StoreCode;
            tmpModel.transCode = objSalesHMaster.SalesNo;
            tmpModel.transDate = objSalesHMaster.SalesDate;
            tmpModel.transId = objSalesHMaster.Id;
            tmpModel.createdBy = objSalesHMaster.CreatedBy;
            tmpModel.createdTime = objSalesHMaster.CreatedTime;
            tmpModel.PointTypeName = "销售积分";
            tmpModel.StoreName = objSalesHMaster.StoreName;
            // Only the ByPointType 2 category-rule branch accumulates into dPointValue.
            decimal dPointValue = 0.00m;

            // Any line whose RetailPrice differs from the VIP price computed for this customer is
            // excluded. A line at the VIP price with a nonzero TmpRoundAmt is re-included. A line
            // at the VIP price with zero TmpRoundAmt keeps whatever flag it already had.
            if (SysConfig.GetInstance().G_CustPointConfig.IsCustEVPPoint)
            {

                LstSalesDetail.FindAll(p => p.RetailPrice != CommonSales.GetVipPrice(SelectedCustomer, p)).ForEach(p =>
                {
                    p.IsJoinPoint = false;
                });
                LstSalesDetail.FindAll(p => p.RetailPrice == CommonSales.GetVipPrice(SelectedCustomer, p) && p.TmpRoundAmt != 0.00m).ForEach(p => {
                    p.IsJoinPoint = true;

                });


            }
            // Runs after the VIP-price step, so it can exclude lines that step re-included. The
            // rate is |SellingPrice / PrimalRetailPrice| truncated to two decimals. Example: 7.99
            // / 10 = 0.799, times 100 is 79.9, truncated to 79, divided by 100 gives 0.79. With a
            // limit of 0.8 the line is excluded. Lines with PrimalRetailPrice of 0 or less skip
            // the check, which avoids dividing by zero.
            if (SysConfig.GetInstance().G_CustPointConfig.CustRRateLimit == "1")
            {
                LstSalesDetail.ForEach(p =>
                {
                    if (p.PrimalRetailPrice > 0 && decimal.Truncate((Math.Abs(p.SellingPrice / p.PrimalRetailPrice) * 100)) / 100 < SysConfig.GetInstance().G_CustPointConfig.CustRRateLimitValue)
                    {
                        p.IsJoinPoint = false;
                    }


                });

            }
            // Per-item mode. Lines marked IsPoint "N" and free goods never earn points. Any other
            // IsPoint value passes this filter, but only "Y" and "S" add points below.
            if (SysConfig.GetInstance().G_CustPointConfig.ByPointType == 1)
            {
                var LstIncreasePoints = LstSalesDetail.FindAll(p => !(p.IsPoint.Equals("N")) && p.FreeGoods == false && p.IsJoinPoint == true);

                if (LstIncreasePoints == null || LstIncreasePoints.Count <= 0)
                {
                    objSalesHMaster.BeforeTTLPoint = SelectedCustomer.ttlPoints;
                    return null;
                }
                LstIncreasePoints.ForEach(p =>
                {
                    // CalcCustIsJoinPoint may clear IsJoinPoint for this customer, which is why
                    // the list is filtered again right after.
                    CommonSales.CalcCustIsJoinPoint(p, SelectedCustomer);
                });
                var LstSDMaster = LstIncreasePoints.FindAll(p => p.IsJoinPoint);
                if (LstSDMaster != null && LstSDMaster.Count > 0)
                {
                    decimal nPointValue = 0.00m;
                    LstSDMaster.ForEach(p =>
                    {
                        // "Y" treats PointValue as points per unit: PointValue 2 with SalesQty 3
                        // gives 6. "S" treats PointValue as a percentage divisor: PointValue 50
                        // gives a rate of 0.5, and a SellingAmt of 20 then yields 40 points. A
                        // zero rate is skipped so there is no division by zero.
                        if (p.IsPoint.Equals("Y"))
                        {
                            nPointValue += p.PointValue * p.SalesQty;
                        }
                        else if (p.IsPoint.Equals("S"))
                        {
                            decimal dPointRate = ConvertData.GetDecimalValue((decimal)p.PointValue / 100);
                            if (dPointRate != 0)
                            {
                                nPointValue += p.SellingAmt / dPointRate;
                            }
                        }


                    });

                    // If no line survives the second filter, pointValue is never assigned, and the
                    // final check treats the sale as not reaching the standard.
                    tmpModel.pointValue = ConvertData.GetDecimalValue(nPointValue);


                }
            }
            else if (SysConfig.GetInstance().G_CustPointConfig.ByPointType == 0 && SysConfig.GetInstance().G_CustPointConfig.ConsumeAmt > 0)
            {
                if (SysConfig.GetInstance().G_CustPointConfig.ByPointScope == 0)
                {
                    // Scope 0 takes every joined, non-free line whatever its IsPoint value.
                    var LstIncreasePoints = LstSalesDetail.FindAll(p => p.FreeGoods == false && p.IsJoinPoint == true);
                    if (LstIncreasePoints == null || LstIncreasePoints.Count <= 0)
                    {
                        objSalesHMaster.BeforeTTLPoint = SelectedCustomer.ttlPoints;
                        return null;
                    }
                    LstIncreasePoints.ForEach(p =>
                    {
                        CommonSales.CalcCustIsJoinPoint(p, SelectedCustomer);
                    });
                    decimal dSalesAmt = LstIncreasePoints.FindAll(p => p.IsJoinPoint).Sum(p => p.SellingAmt);
                    if (dSalesAmt > 0)
                    {
                        // The payment whose PayCode matches SysConfig.PCPayCode (case-insensitive)
                        // is deducted, so that part of the payment earns nothing. Example:
                        // eligible 100, that payment 30, ConsumeAmt 10 gives 7 points.
                        var pm = lstSalesPay.Find(p => string.Compare(p.PayCode, SysConfig.PCPayCode, true) == 0);
                        if (pm != null && pm.PayAmt > 0)
                        {
                            dSalesAmt -= (pm.PayAmt);
                        }
                        if (dSalesAmt > 0)
                        {
                            decimal dPoint = ConvertData.GetDecimalValue(dSalesAmt / SysConfig.GetInstance().G_CustPointConfig.ConsumeAmt);

                            tmpModel.pointValue = dPoint;

                        }

                    }
                }
                else if (SysConfig.GetInstance().G_CustPointConfig.ByPointScope == 1)
                {
                    //单品
                    var LstIncreasePoints = (from a in LstSalesDetail where string.Compare(a.IsPoint, "Y", true) == 0 && a.IsJoinPoint == true select a).ToList();
                    // Scope 1 keeps only lines with IsPoint "Y" (case-insensitive); free goods are
                    // not filtered out here.
                    if (LstIncreasePoints == null || LstIncreasePoints.Count <= 0)
                    {
                        objSalesHMaster.BeforeTTLPoint = SelectedCustomer.ttlPoints;
                        return null;
                    }
                    LstIncreasePoints.ForEach(p =>
                    {
                        CommonSales.CalcCustIsJoinPoint(p, SelectedCustomer);
                    });
                    decimal dSalesAmt = LstIncreasePoints.FindAll(p => p.IsJoinPoint).Sum(p => p.SellingAmt);
                    if (dSalesAmt > 0)
                    {
                        var pm = lstSalesPay.Find(p => string.Compare(p.PayCode, SysConfig.PCPayCode, true) == 0);
                        if (pm != null && pm.PayAmt > 0)
                        {
                            dSalesAmt -= (pm.PayAmt);
                        }
                    }
                    // The division runs even when the amount after deduction is zero or negative.
                    // A non-positive result is rejected by the pointValue > 0 check near the end.
                    decimal dPoint = ConvertData.GetDecimalValue(dSalesAmt / SysConfig.GetInstance().G_CustPointConfig.ConsumeAmt);

                    tmpModel.pointValue = dPoint;
                }
            }
            else if (SysConfig.GetInstance().G_CustPointConfig.ByPointType == 2)
            {
                List<SalesDetailMaster> IncreasePointModels = null;
                if (SysConfig.GetInstance().G_CustPointConfig.ByPointScope == 1)
                {
                    IncreasePointModels = (from a in LstSalesDetail where string.Compare(a.IsPoint, "Y", true) == 0 && a.FreeGoods == false && a.IsJoinPoint == true select a).ToList();
                }
                else
                {
                    IncreasePointModels = (from a in LstSalesDetail where a.FreeGoods == false && a.IsJoinPoint == true select a).ToList();
                }



                if (IncreasePointModels == null || IncreasePointModels.Count <= 0)
                {
                    objSalesHMaster.BeforeTTLPoint = SelectedCustomer.ttlPoints;
                    return null;
                }
                IncreasePointModels.ForEach(p =>
                {
                    CommonSales.CalcCustIsJoinPoint(p, SelectedCustomer);
                });
                // A second empty check is needed because CalcCustIsJoinPoint may have excluded
                // every line. When G_CustCatePointRules is null or empty, no points are assigned
                // and the sale falls to the not-reached path.
                var LstAvaliableIncreasePointModels = IncreasePointModels.FindAll(p => p.IsJoinPoint);
                if (LstAvaliableIncreasePointModels == null || LstAvaliableIncreasePointModels.Count <= 0)
                {
                    objSalesHMaster.BeforeTTLPoint = SelectedCustomer.ttlPoints;
                    return null;
                }
                //获取该会员对应商品分类规则
                if (SysConfig.GetInstance().G_CustCatePointRules != null && SysConfig.GetInstance().G_CustCatePointRules.Count > 0)
                {
                    //以商品分类分组 并筛选分组的和
                    var cat = (from p in LstAvaliableIncreasePointModels group p by p.CategoryId into pp select new { CateId = pp.Key, totalAmt = pp.Sum(x => x.SalesAmt) }).ToList();
                    // Categories are totalled on SalesAmt, not SellingAmt as in the other modes. A
                    // rule with salesAmt > 0 converts amount to points. A non-deleted rule with
                    // salesAmt 0 marks its category as earning nothing.
                    var ValidCustCatePointRules = SysConfig.GetInstance().G_CustCatePointRules.FindAll(cc => cc.salesAmt > 0 && cc.isDelete == 0);
                    var InValidCustCatePointRules = SysConfig.GetInstance().G_CustCatePointRules.FindAll(cc => cc.salesAmt == 0 && cc.isDelete == 0);
                    Dictionary<string, decimal> otherCateDc = new Dictionary<string, decimal>();
                    // Each category is converted and rounded on its own through GetDecimalValue.
                    // Example: category total 150 with a rule of 50 gives 3. The return inside the
                    // lambda only skips that category. Categories with no rule are collected in
                    // otherCateDc.
                    cat.ForEach(p =>
                    {
                        //分类规则不参与积分 直接跳过 不累加
                        var dr = ValidCustCatePointRules.Find(d => d.cateId == p.CateId);
                        var dt = InValidCustCatePointRules.Find(d => d.cateId == p.CateId);
                        if (dr != null)
                        {
                            //使用分类的消费金额积分规则=商品总金额/此分类的消费金额=积分
                            dPointValue += ConvertData.GetDecimalValue(p.totalAmt / dr.salesAmt);
                        }
                        else if (dt != null)
                        {
                            return;
                        }
                        else
                        {
                            otherCateDc.Add(p.CateId, p.totalAmt);
                        }
                    });
                    // Unmatched categories are summed and divided once by the shared rule, the one
                    // with an empty cateId and pointCateType "1". If there is no such rule, those
                    // categories earn nothing.
                    if (otherCateDc != null && otherCateDc.Count > 0)
                    {
                        //其他分类规则多分类公用积分
                        var dr = ValidCustCatePointRules.Find(p => string.IsNullOrEmpty(p.cateId) && p.pointCateType.Equals("1"));
                        if (dr != null)
                        {
                            decimal SumValue = otherCateDc.Sum(p => p.Value);
                            dPointValue += ConvertData.GetDecimalValue(SumValue / dr.salesAmt);
                        }
                    }
                    if (dPointValue > 0)
                    {
                        tmpModel.pointValue = dPointValue;
                    }
                }
            }
            else if (SysConfig.GetInstance().G_CustPointConfig.ByPointType == 3 && SysConfig.GetInstance().G_CustPointConfig.ConsumeAmt > 0)
            {
                // Points here come from SalesAmt minus WholePrice1 × SalesQty, with a null
                // WholePrice1 counted as 0. The line filtering and the two empty checks match the
                // category mode.
                List<SalesDetailMaster> IncreasePointModels = null;
                if (SysConfig.GetInstance().G_CustPointConfig.ByPointScope == 1)
                {
                    IncreasePointModels = (from a in LstSalesDetail where string.Compare(a.IsPoint, "Y", true) == 0 && a.FreeGoods == false && a.IsJoinPoint == true select a).ToList();
                }
                else
                {
                    IncreasePointModels = (from a in LstSalesDetail where a.FreeGoods == false && a.IsJoinPoint == true select a).ToList();
                }
                if (IncreasePointModels == null || IncreasePointModels.Count <= 0)
                {
                    objSalesHMaster.BeforeTTLPoint = SelectedCustomer.ttlPoints;
                    return null;
                }
                IncreasePointModels.ForEach(p =>
                {
                    CommonSales.CalcCustIsJoinPoint(p, SelectedCustomer);
                });
                var LstAvaliableIncreasePointModels = IncreasePointModels.FindAll(p => p.IsJoinPoint);
                if (LstAvaliableIncreasePointModels == null || LstAvaliableIncreasePointModels.Count <= 0)
                {
                    objSalesHMaster.BeforeTTLPoint = SelectedCustomer.ttlPoints;
                    return null;
                }
                // Example: SalesAmt total 200 and WholePrice1 12 × 10 units = 120 leave 80; with
                // ConsumeAmt 20 that gives 4 points. A negative difference produces a negative
                // value, which the final check rejects.
                decimal dTotalAmt = LstAvaliableIncreasePointModels.Sum(p => p.SalesAmt);
                decimal dTotalWholeAmt = LstAvaliableIncreasePointModels.Sum(p => (p.WholePrice1 ?? 0) * p.SalesQty);
                decimal dPointAmt = dTotalAmt - dTotalWholeAmt;
                decimal dPoint = ConvertData.GetDecimalValue(dPointAmt / SysConfig.GetInstance().G_CustPointConfig.ConsumeAmt);
                tmpModel.pointValue = dPoint;
            }

            // bCustPointFinishing truncates to whole points; otherwise the value is rounded to two
            // decimals. Example: 0.6 truncates to 0, so it is logged as below the standard and
            // null is returned.
            if (tmpModel.pointValue > 0)
            {
                decimal dPoint = SysConfig.GetInstance().G_CustPointConfig.bCustPointFinishing ? decimal.Truncate(tmpModel.pointValue) : decimal.Round(tmpModel.pointValue, 2);
                if (dPoint <= 0)
                {
                    Log.SaveLogByBusiness("会员卡:" + SelectedCustomer.custCode + "本次消费换算积分值为:" + dPoint + "未达到积分标准,不予积分");
                    objSalesHMaster.BeforeTTLPoint = SelectedCustomer.ttlPoints;
                    return null;
                }
                else
                {
                    // The header's TTLPointValue first gets the rounded base points, and the
                    // multiplier step may overwrite it.
                    pointLedgers = new List<PointLedgerMaster>();
                    objSalesHMaster.TTLPointValue = dPoint;
                    // The multiplier applies to the unrounded pointValue, and only when MultiValue
                    // > 0; the product is then rounded the same way again. Example: 7.9 × 1.5 =
                    // 11.85, which becomes 11 when truncating or 11.85 when rounding. The
                    // multiplier's Remark is stored in Define1.
                    CustMultiPle objCustMultiPle = CommonCust.GetCustMultiPoint(SelectedCustomer);
                    if (objCustMultiPle != null)
                    {
                        decimal dCustMultiPoint = objCustMultiPle.MultiValue > 0 ? tmpModel.pointValue * objCustMultiPle.MultiValue : tmpModel.pointValue;

                        dPoint = SysConfig.GetInstance().G_CustPointConfig.bCustPointFinishing ? Math.Truncate(dCustMultiPoint) : decimal.Round(dCustMultiPoint, 2);
                        if (dPoint <= 0)
                        {
                            Log.SaveLogByBusiness("会员卡:" + SelectedCustomer.custCode + "本次消费换算积分值为:" + dPoint + "未达到积分标准,不予积分");
                            objSalesHMaster.BeforeTTLPoint = SelectedCustomer.ttlPoints;
                            return null;
                        }
                        objSalesHMaster.TTLPointValue = dPoint;
                        objSalesHMaster.Define1 = objCustMultiPle.Remark;

                    }
                    // The ledger row takes the header total, so the row and the header carry the
                    // same final, possibly multiplied, value.
                    tmpModel.pointValue = objSalesHMaster.TTLPointValue;
                    objSalesHMaster.BeforeTTLPoint = SelectedCustomer.ttlPoints;
                    pointLedgers.Add(tmpModel);
                    return tmpModel;

                }

            }
            else
            {
                // Reached when no mode assigned a positive value, including unmatched ByPointType
                // values; the row is dropped and null is returned.
                Log.SaveLogByBusiness("会员卡:" + SelectedCustomer.custCode + "本次消费换算积分值为:" + tmpModel.pointValue + "未达到积分标准,不予积分");
                objSalesHMaster.BeforeTTLPoint = SelectedCustomer.ttlPoints;

                tmpModel = null;
            }
            return tmpModel;
        }

        /// <summary>
        /// Change handed back under each mode. "not" returns all of ChangeAmt. "rounding" returns
        /// 0. "section" returns ChangeAmt minus the transferred TransforChangeAmt; for example, 5.6
        /// − 0.6 leaves 5.0. Any other mode returns 0.
        /// </summary>
        private decimal GetChangeAmt()
        {
            if (this.TransferOfChange == ChangeEnum.not)
            {
                return ChangeAmt;
            }
            else if (this.TransferOfChange == ChangeEnum.rounding)
            {
                return 0;
            }
            else if (this.TransferOfChange == ChangeEnum.section)
            {
                return ChangeAmt - this.TransforChangeAmt;
            }
            return 0;
        }

        /// <summary>
        /// Mirrors GetChangeAmt. "not" is the payment sum rounded to two decimals. "rounding" uses
        /// GetRoundValue of TTLFactPayAmt. "section" subtracts the transferred part from the
        /// rounded sum. Any other mode returns 0.
        /// </summary>
        private decimal GetPayAmt()
        {
            if (this.TransferOfChange == ChangeEnum.not)
            {
                return decimal.Round(lstSalesPay.Sum(p => p.PayAmt), 2);
            }
            else if (this.TransferOfChange == ChangeEnum.rounding)
            {
                return CommonSales.GetRoundValue(this.TTLFactPayAmt);
            }
            else if (this.TransferOfChange == ChangeEnum.section)
            {
                return decimal.Round(lstSalesPay.Sum(p => p.PayAmt), 2) - this.TransforChangeAmt;
            }
            return 0;
        }
        // Stored-value card payment of the AD line (principal, gift cards, free amount); the
        // customer returned with the new balance replaces SelectedCustomer.
        private bool ExecuteReChargePay(SalesPayMaster salesPay, ref ReturnType rt, decimal nAdPayAmt, decimal nGwkPayAmt, List<CustCardPay> gwkPay, decimal nFreePayAmt)
        {
            // cust is passed by ref so OnLineAdPay can return the updated customer. The assignment
            // back happens whether or not ok is true. When lstPayCust is null, null is passed as
            // the list of other cards.
            CustMaster cust = SelectedCustomer;
            // 多会员卡支付: the other cards chosen (lstPayCust) go with it, each with its amount.
            bool ok = CommonSales.GetInstance().OnLineAdPay(salesPay, ref cust, ref rt, nAdPayAmt, nGwkPayAmt, gwkPay, nFreePayAmt, 0,
                lstPayCust?.Select(p => new OtherRcuCustfeeDto { custId = p.id, payAmt = p.custPayAmt }).ToList());
            SelectedCustomer = cust;
            return ok;
        }

        /// <summary>
        /// Deposits payValue into the customer's stored balance. The steps run in order: edition
        /// check, customer status check, network check, login check, the server call behind a wait
        /// dialog, and the local ledger write. Returns true only when the server code is "0" and
        /// the local write succeeds.
        /// </summary>
        private bool ExecuteRecharge(decimal payValue)
        {
            // An empty StoreSysCode marks the standalone edition, which cannot deposit change.
            // When G_StoreInfo is null this check does not block.
            if (SysConfig.GetInstance().G_StoreInfo != null && string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
            {
                DrasaRiaMessageBox.ShowMsg("单机版不具备零钱转存功能，请升级至云版本");
                return false;
            }
            if (SelectedCustomer.status.Equals("N"))
            {
                DrasaRiaMessageBox.ShowMsg("会员被禁用，无法转存！");
                return false;
            }
            // ttlRecharge starts as the usable balance, is overwritten by the out parameter of
            // PosCustAddRecharge, and on every failure path is written back to
            // SelectedCustomer.ttlRecharge.
            decimal ttlRecharge = SelectedCustomer.ttlUseRecharge;
            CustRechargeLedgerMaster tmpMoadel = new CustRechargeLedgerMaster();
            tmpMoadel.handoverId = SysConfig.GetInstance().HandoverHId;
            ResultModel<CustResultJosnToData> rm = null;
            string payRemark = string.Format("会员卡号：{0}零钱转存{1}  ", SelectedCustomer.custCode, payValue.ToString());
            // The sale Id plus "AD" ties this deposit to the current sale.
            string payguid = CurrentSalesCommmon.objSalesH.Id + "AD";
            tmpMoadel.remark = payRemark;
            tmpMoadel.cashierId = this.StaffId;
            tmpMoadel.cashierCode = this.StaffCode;
            tmpMoadel.cashierName = this.StaffName;
            if (!GetNetStateIsOk(false))
            {
                return false;
            }
            string vrm = "";
            if (!VerifyLogin(ref vrm))
            {
                if (!string.IsNullOrEmpty(vrm))
                {
                    DrasaRiaMessageBox.ShowMsg(vrm);
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("云端修改过商户密码或者网络异常导致零钱转存失败");
                }
                return false;
            }
            // The lambda runs inside FrmWaiting and writes the captured rm and payRemark, which
            // are read only after ShowDialog returns. An error containing "返回错误" refreshes the
            // token and swaps payRemark for the password/network message, which later selects the
            // retry prompt.
            FrmWaiting waiting = new FrmWaiting((o, e) =>
            {

                rm = CustomerBLL.GetInstance().PosCustAddRecharge(SelectedCustomer, payValue, 0m, out ttlRecharge, payguid, this.POSId, CurrentPayment.Id, CurrentSalesCommmon.objSalesH.Id, tmpMoadel, this.StoreId, CurrentPayment.PayName, false);
                if (!rm.IsSuccess)
                {
                    if (!string.IsNullOrEmpty(rm.ErrorMessage))
                    {
                        if (rm.ErrorMessage.Contains("返回错误"))
                        {
                            HttpPostBLL.GetTokenByUser();
                            payRemark = "云端修改过商户密码或者网络异常导致零钱转存失败";
                        }
                        else
                        {
                            payRemark += "失败，原因：" + rm.ErrorMessage;
                        }
                    }
                    Log.SaveLogByBusiness(payRemark);
                }


            }, 30, "零钱转存正在飞速执行中,请稍后...")
            {
                StartPosition = FormStartPosition.CenterScreen,
            };
            waiting.ShowDialog(this);
            // A non-empty Message from the wait form counts as failure. The form's timers are
            // disposed and set to null before the form itself is disposed.
            string message = waiting.Message ?? "";
            waiting._Timer.Dispose();
            waiting._Timer = null;
            waiting.timer1.Dispose();
            waiting.timer1 = null;
            waiting.Dispose();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            // This branch returns before rm is read, so it does not depend on the background call
            // having finished.
            if (!string.IsNullOrEmpty(message))
            {
                SelectedCustomer.ttlRecharge = ttlRecharge;
                Log.SaveLogByBusiness(payRemark + message ?? "");
                DrasaRiaMessageBox.ShowMsg("零钱转存失败！.", "提示");
                return false;
            }

            if (!rm.IsSuccess)
            {
                SelectedCustomer.ttlRecharge = ttlRecharge;
                if (!string.IsNullOrEmpty(payRemark) && payRemark.Contains("云端修改过商户密码或者网络异常"))
                {
                    DrasaRiaMessageBox.ShowMsg(payRemark + "-\r\n" + "，请重试或者重启软件后再试！");
                    return false;
                }
                DrasaRiaMessageBox.ShowMsg(payRemark);

                return false;
            }
            // A code of "0" is the server's success; any other code restores the balance field and
            // shows the server's msg.
            if (rm.Data.code.Equals("0"))
            {
                Log.SaveLogByBusiness(payRemark + rm.Data.msg ?? "");
                tmpMoadel.rechargeNo = rm.Data.data.rechargeNo;
                tmpMoadel.preBalanceAmt = ttlRecharge;
                // Fills handoverId again in case it was empty when it was first set before the
                // server call.
                if (tmpMoadel.handoverId == "" || tmpMoadel.handoverId == null)
                {
                    tmpMoadel.handoverId = SysConfig.GetInstance().HandoverHId;
                }
                // The local ledger is written only after the server accepts the deposit. On
                // success the row is completed with payCode "RB" and payName "现金" (cash) and
                // exposed through RechargeModel.
                if (CustRechargeLedgerBLL.GetInstance().CustNewRecharge(CustRechargeLedgerBLL.GetInstance().AddCommand(tmpMoadel)))
                {
                    tmpMoadel.ttlRecharge = SelectedCustomer.ttlUseRecharge;
                    tmpMoadel.payCode = "RB";
                    tmpMoadel.payName = "现金";
                    tmpMoadel.custCode = SelectedCustomer.custCode;
                    tmpMoadel.custName = SelectedCustomer.custName;
                    RechargeModel = tmpMoadel;
                    // The handover detail is written in its own transaction; its result is only
                    // logged and does not change the return value.
                    if (CommonParam.GetInstance().NeedHandover)
                    {
                        List<DBSQLCommand> SalesCommand = new List<DBSQLCommand>();
                        HandoverDetailMater handoverDetail = GetHandoverDetail(tmpMoadel);
                        SalesCommand.Add(DrasaRia.SysManage.BLL.HandoverDetailBLL.GetInstance().Add(handoverDetail));

                        bool bExecuteSqlTranByModel = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(SalesCommand);
                        Log.SaveLogByBusiness(string.Format("零钱转存{0}写入交班明细{1}", handoverDetail.DocNo, bExecuteSqlTranByModel));
                    }
                    return true;
                }
                else
                {
                    SelectedCustomer.ttlRecharge = ttlRecharge;
                    DrasaRiaMessageBox.ShowMsg("零钱转存失败！.", "提示");
                    return false;
                }

            }
            else
            {
                SelectedCustomer.ttlRecharge = ttlRecharge;
                Log.SaveLogByBusiness(payRemark + rm.Data.msg ?? "");
                DrasaRiaMessageBox.ShowMsg("零钱转存失败！.\r\n" + rm.Data.msg, "提示");
                return false;
            }
        }



        /// <summary>
        /// Maps a recharge ledger row to a handover detail with TAType "A", using the current
        /// handover, POS, store and staff. Returns null for a null input. It reads StoreName from
        /// G_StoreInfo, so that must be set.
        /// </summary>
        private HandoverDetailMater GetHandoverDetail(CustRechargeLedgerMaster custRechargeLedger)
        {
            if (custRechargeLedger != null)
            {
                HandoverDetailMater handoverDetail = new HandoverDetailMater();
                handoverDetail.Id = Utils.GuidToStringID();
                handoverDetail.DocNo = custRechargeLedger.rechargeNo;
                handoverDetail.DocType = custRechargeLedger.rechargeType;
                handoverDetail.TAType = "A";
                handoverDetail.DocId = custRechargeLedger.id;
                handoverDetail.PayDate = custRechargeLedger.rechargeDate;
                handoverDetail.PayAmt = custRechargeLedger.rechargeAmt;
                handoverDetail.PayCode = custRechargeLedger.payCode;
                handoverDetail.PayName = custRechargeLedger.payName;
                handoverDetail.PayTime = custRechargeLedger.createdTime;
                handoverDetail.DocAmt = custRechargeLedger.rechargeAmt;
                handoverDetail.HandoverCode = CommonParam.GetInstance().HandoverCode;
                handoverDetail.HandoverId = SysConfig.GetInstance().HandoverHId;
                handoverDetail.POSId = POSId;
                handoverDetail.StoreId = StoreId;
                handoverDetail.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
                handoverDetail.CreatedBy = StaffId;
                handoverDetail.CreatedTime = SysConfig.CurrentDateTimeString;
                return handoverDetail;
            }
            return null;
        }
    }
}
