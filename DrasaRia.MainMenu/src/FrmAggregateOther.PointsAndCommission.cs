/*
 * Checks whether a return against an original sale is allowed, then works out the point and
 * salesman-commission reversals for it. ReturnDataCheck resets the form's per-return fields,
 * blocks payment mixes that allow no return or no partial return, and leaves amtCost, yhjPayAmt
 * and flags such as isAll, isPC, isYHJ and isBHDBAmt in form fields. GetPoint uses amtCost, isPC
 * and isAll to set pointValue and objPoint, and ExecuteDeductibleCash sends a reverse point
 * operation to the customer service while a wait dialog runs. GetDedctInfo sets deductValue and
 * isDeduct from the original commission, and SetDeductShare reads isDeduct and returnDeductValue
 * to build negative bonus records. Most state passes through form fields rather than return
 * values.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.CustManage.BLL;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using DrasaRia.CustManage.Entity;
using DrasaRia.TLog;
using System.Threading;


namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 销售模块-退货
    /// </summary>
    public partial class FrmAggregateOther : DrasaRia.BaseForm
    {
        #region 数据检查
        /// <summary>
        /// Returns true when the return must be blocked, after a message has been shown; false
        /// means it may go ahead. A null list skips every check and returns false. Besides the
        /// result, it fills amtCost (the refund base), yhjPayAmt and the isAll, isPici, isYHJ, isPC
        /// and isBHDBAmt flags that later steps read.
        /// </summary>
        private bool ReturnDataCheck(List<SalesDetailMaster> newReturnList, SalesHMaster objSalesH)
        {
            bool blResult = false;
            if (newReturnList != null)
            {
                // These fields are reset first so values from an earlier return on the same form
                // do not carry over; isYHJ, isPC and isBHDBAmt are not reset here and are only
                // ever set to true in this method.
                this.isPici = false;
                this.isAll = false;
                this.amtCost = 0;
                this.isPrint = false;
                this.yhjPayAmt = 0;

                //处理退货数量显示
                newReturnList.ForEach(p => p.QtyNumber = SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);

                /* 开启批次管理时，销售数量部分退货时 提示 批次销售的单据不允许部分退货
                 * 1.定义 isPici 设置为 true
                 * 2.IsAll = false 时提示不允许部分退货   
                 */
                decimal saleQty = SalesDetailBLL.GetInstance().GetItemQty(objSalesHMaster.Id);
                // Total returned quantity, rounded to 3 places so it can be compared exactly with
                // the sold quantity below. Sold quantity is read using the form's objSalesHMaster,
                // not the objSalesH parameter.
                decimal returnQty = DataParse.GetDecimal(newReturnList.Sum(p => p.ReturnQty), 3);
                if (SysConfig.GetInstance().TradeType == TradeTypeEnum.ZhuCaiDian)
                {
                    // Under this trade type, any line with a return reason counts as a batch
                    // return, and batch sales may only be returned in full (checked in the partial
                    // branch).
                    List<SalesDetailMaster> lstSalesDetail = newReturnList.Where(p => !string.IsNullOrEmpty(p.returnReason)).ToList();        //获取已经选择批次退货的数据集合

                    if (lstSalesDetail != null && lstSalesDetail.Count > 0)
                    {
                        isPici = true;
                    }

                    
                }

                /*检测是否含有购物卡支付方式 包含时提示不支持退货*/
                if (this.GetGWKAmt(objSalesH.Id) > 0)
                {
                    // For sales with a gift card payment the method returns straight away with the
                    // IsRefund result. The message is shown only when that result is true, and the
                    // later checks and the amtCost calculation are skipped in both cases.
                    if (blResult = this.IsRefund(lstSalesPays))
                        DrasaRiaMessageBox.ShowMsg("包含购物卡支付方式的单据不允许退货!", "提示");
                    return blResult;
                }

                DataSet dsYHJ = SalesPayBLL.GetInstance().GetYHJAmt(objSalesH.Id);
                decimal yhjAmt = 0;
                decimal returnAmt = 0;

                if (dsYHJ != null && dsYHJ.Tables[0].Rows.Count > 0)
                {
                    // Only the first row's PayAmt is used as the coupon amount. A DataSet with no
                    // rows leaves it at 0.
                    yhjAmt = DataParse.GetDecimal(dsYHJ.Tables[0].Rows[0]["PayAmt"]);
                }

                if (yhjAmt > 0)
                {
                    isYHJ = true;
                }

                //销售数量不等于零且等于退货数量，整单退货
                if (saleQty != 0 && saleQty == returnQty)
                {
                    isAll = true;
                    if (isYHJ)
                    {
                        // On a full return the refund base is the whole sales amount. The coupon
                        // part is kept apart in yhjPayAmt.
                        amtCost = objSalesH.SalesAmt;
                        this.yhjPayAmt = yhjAmt;
                    }
                    else
                    {
                        amtCost = objSalesH.SalesAmt;
                    }
                }
                else
                {
                    if (isPici)//是批次销售，部分退货时提示 批次销售的单据不允许部分退货
                    {
                        blResult = true;
                        DrasaRiaMessageBox.ShowMsg("批次销售的单据不允许部分退货!", "提示");
                        return blResult;
                    }
                    if (isYHJ)
                    {
                        // On a partial return, any coupon amount on the sale blocks it, so the
                        // coupon branch below only goes on when yhjAmt is 0 while isYHJ is still
                        // true.
                        if (yhjAmt > 0)
                        {
                            blResult = true;
                            DrasaRiaMessageBox.ShowMsg("包含优惠券支付方式的单据不允许部分退货!", "提示");
                            return blResult;
                        }

                        returnAmt = SalesHBLL.GetInstance().GetReturnAmt(objSalesH.Id);
                        // The base is the sales amount, less the coupon, plus what GetReturnAmt
                        // reports as already returned on this sale.
                        amtCost = objSalesH.SalesAmt - yhjAmt + returnAmt;

                        //计算本次退货金额
                        decimal amt = 0.000M;
                        foreach (SalesDetailMaster item in newReturnList)
                        {
                            // A line returned in full uses its stored SalesAmt, so earlier line
                            // rounding or discounts are kept. A partial line uses price × quantity
                            // rounded to 2 places, e.g. 12.345 × 2 = 24.69.
                            if (item.ReturnQty == item.SalesQty && item.ReturnQty != null)
                            {
                                amt += item.SalesAmt;
                            }
                            else
                            {
                                amt += decimal.Round(DataParse.GetDecimal(item.SalesPrice * item.ReturnQty), 2);
                            }
                        }
                        decimal thisAmt = amt;

                        // If this return is worth more than the base, the base stays unchanged and
                        // the excess goes to yhjPayAmt. Otherwise the refund base becomes this
                        // return's value.
                        if (thisAmt > amtCost)
                        {
                            this.yhjPayAmt = thisAmt - amtCost;
                        }
                        else
                        {
                            this.amtCost = thisAmt;
                        }
                    }
                    else
                    {
                        // Without coupons, the refund base is the sum of the returned lines, with
                        // the same full-line and partial-line rule as above.
                        decimal amt = 0.000M;
                        foreach (SalesDetailMaster item in newReturnList)
                        {

                            if (item.ReturnQty == item.SalesQty && item.ReturnQty != null)
                            {
                                amt += item.SalesAmt;
                            }
                            else
                            {
                                amt += decimal.Round(DataParse.GetDecimal(item.SalesPrice * item.ReturnQty), 2);
                            }
                        }
                        amtCost = amt;
                    }

                }

                DataSet dsPCAmt = SalesPayBLL.GetInstance().GetPayCodeAmt(objSalesH.Id, "PC");
                // Any row for the "PC" pay code marks the sale as paid partly with points (isPC,
                // used by GetPoint). Such sales can only be returned in full.
                if (dsPCAmt != null && dsPCAmt.Tables[0].Rows.Count > 0)
                {
                    isPC = true;
                    if (!isAll)
                    {
                        blResult = true;
                        DrasaRiaMessageBox.ShowMsg("包含积分抵现支付方式的单据只支持整单退货!", "提示");
                        return blResult;
                    }
                }

                if (objSalesH != null && objSalesH.salesDetailMasterslist != null && objSalesH.salesDetailMasterslist.Count > 0)
                {
                    bool saleItem = false;
                    foreach (SalesDetailMaster item in objSalesH.salesDetailMasterslist)
                    {
                        // A line with IsFree "2", or whose Define3 holds the packaging-amount
                        // marker, sets isBHDBAmt even on a full return. The loop stops at the
                        // first match.
                        if (item.IsFree == "2" || (!string.IsNullOrEmpty(item.Define3) && item.Define3.Contains("打包金额")))
                        {
                            isBHDBAmt = true;
                            saleItem = true;
                            break;
                        }
                    }
                    // A partial return is blocked only when such a packaging line exists.
                    if (!isAll && saleItem)
                    {
                        blResult = true;
                        DrasaRiaMessageBox.ShowMsg("包含打包金额的单据只支持整单退货!", "提示");
                        return blResult;
                    }
                }

            }
            return blResult;
        }
        #endregion

        #region 积分抵现

        /// <summary>
        /// Undoes a point cash-in for the returned sale through CustomerBLL.DeductibleCash, as
        /// operation type "R" with no new points added. Returns true only when the wait dialog
        /// reports no error, the call succeeds and the response code is "0". Each failure path logs
        /// the message, shows it and returns false.
        /// </summary>
        private bool ExecuteDeductibleCash(SalesHMaster salesH, decimal pointValue)
        {
            DeductibleCashData dc = new DeductibleCashData();
            dc.posId = base.POSId;
            dc.custId = salesH.CustId;
            dc.custCode = salesH.CustCode;
            dc.custName = salesH.CustName;
            dc.deductiblePoint = pointValue;
            dc.storeId = base.StoreId;
            dc.storeName = salesH.StoreName;
            dc.remark = "使用积分抵现销售,退货反扣积分-退货";
            dc.salesId = salesH.Id;
            dc.salesNo = salesH.SalesNo;
            dc.cashierId = this.StaffCode;
            dc.operationType = "R";
            dc.addNewPoint = 0;

            ResultModel<CustReturnData> rm = null;
            // The service call runs inside the modal FrmWaiting. rm is assigned from within the
            // delegate, so it is only read after ShowDialog returns.
            FrmWaiting objThreadWait = new FrmWaiting(delegate
            {
                rm = CustomerBLL.GetInstance().DeductibleCash(dc);
            }, 30,"正在飞速进行中,请稍后...", false, true);

            objThreadWait.StartPosition = FormStartPosition.CenterScreen;
            objThreadWait.ShowDialog(this);

            // A non-empty dialog Message means the call itself failed. rm is not examined on this
            // path.
            if (!string.IsNullOrEmpty(objThreadWait.Message))
            {
                Log.SaveLogByBusiness("积分抵现失败-退货：" + objThreadWait.Message);
                DrasaRiaMessageBox.ShowMsg(objThreadWait.Message,"退货");
                objThreadWait.Dispose();
                objThreadWait = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
                Thread.Sleep(10);
                return false;
            }
            objThreadWait.Dispose();
            objThreadWait = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Thread.Sleep(10);

            // A failed result uses rm.Data.msg for the log and the message box, so rm.Data is
            // expected to be present even on failure.
            if (!rm.IsSuccess)
            {
                Log.SaveLogByBusiness("积分抵现失败-退货：" + rm.Data.msg);
                DrasaRiaMessageBox.ShowMsg(rm.Data.msg, "退货");
                return false;
            }
            else
            {
                if (rm.IsSuccess)
                {
                    if (!rm.Data.code.Equals("0"))
                    {
                        Log.SaveLogByBusiness("积分抵现失败-退货：" + rm.Data.msg);
                        DrasaRiaMessageBox.ShowMsg(rm.Data.msg, "退货");
                        return false;
                    }
                    else
                    {
                        // The success log records the cashier, customer code, point value and the
                        // sale's PayAmt.
                        Log.SaveLogByBusiness(string.Format("积分抵现成功-退货：收银员 {0} 使用积分抵现方式收取客户 {1} {2} 积分抵扣现金 {3}", this.StaffCode, salesH.CustCode, pointValue, salesH.PayAmt));
                    }
                }
            }
            return true;
        }

        #endregion

        #region 检查当前销售金额是否支持退货

        /// <summary>
        /// 获取原销售单的购物卡支付金额
        /// </summary>
        /// <param name="id">原销售单ID</param>
        /// <returns>购物卡支付金额</returns>
        private decimal GetGWKAmt(string id)
        {
            // Returns the first row's PayAmt for the gift card payments on the sale, or 0 when the
            // query returns null or no rows. A DataSet that is not null is expected to have at
            // least one table.
            DataSet ds = SalesPayBLL.GetInstance().GetGWKAmt(id);
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                return DataParse.GetDecimal(ds.Tables[0].Rows[0]["PayAmt"]);
            }
            return 0;
        }
        #endregion

        #region 获取备注
        /// <summary>
        /// 获取备注
        /// </summary>
        /// <param name="id">原销售单ID</param>
        /// <returns>备注</returns>
        private string GetRemark(string id)
        {
            // Returns the first row's Remark as text, or an empty string when there is nothing to
            // read.
            DataSet ds = SalesPayBLL.GetInstance().GetRemark(id);
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                return ds.Tables[0].Rows[0]["Remark"].ToString();
            }
            return "";
        }
        #endregion

        #region 扣减积分

        /// <summary>
        /// Sets pointValue, objPoint and isPoint for the return. It loads the member when needed,
        /// chooses whether points must be reversed from the sales type, point settings and isPC,
        /// then adjusts the figures for sales that used points as payment. The amtCost argument is
        /// the refund base passed to GetPointLedgers.
        /// </summary>
        private void GetPoint(SalesHMaster objReturnSalesH,SalesHMaster objSalesH, List<SalesDetailMaster> lstDetail, decimal amtCost,bool isPC,bool isAll)
        {
            // Both outputs are reset first, so a path that computes nothing leaves pointValue 0
            // and an empty ledger object.
            pointValue = 0;
            objPoint = new PointLedgerMaster();

            //退货转销售 查询原销售单会员
            if (objReturnSalesH.CustId != null && curCustMaster == null && !string.IsNullOrEmpty(objReturnSalesH.CustCode))
            {
                // The local customer table is used when there is no API user or no store system
                // code. Otherwise VerifyLogin decides: on failure it falls back to the local
                // table, and on success it queries the member online.
                if (string.IsNullOrEmpty(API.APICommonData.GetInstance().userId) || SysConfig.GetInstance().StoreSysCodeIsNull)
                {
                    curCustMaster = DrasaRia.CustManage.BLL.CustBLL.GetInstance().GetModel(objReturnSalesH.CustId);
                    if (curCustMaster == null)
                    {
                        DrasaRiaMessageBox.ShowMsg("未查询到会员!");
                        Log.SaveLogByError("未查询到会员,退货单号" + objReturnSalesH.ReturnSalesNo);
                    }
                }
                else
                {
                    string strMessage = "";
                    if (!VerifyLogin(ref strMessage))//网络异常情况
                    {
                        curCustMaster = DrasaRia.CustManage.BLL.CustBLL.GetInstance().GetModel(objReturnSalesH.CustId);
                    }
                    else//联网查询会员
                    {
                        curCustMaster = comCust.GetLstCustById(objReturnSalesH.CustId);
                    }
                    if (curCustMaster == null)
                    {
                        DrasaRiaMessageBox.ShowMsg("未查询到会员!");
                        Log.SaveLogByError("未查询到会员,退货单号" + objReturnSalesH.ReturnSalesNo);
                    }
                }
            }

            // Only sales types "S" and "W" can reverse earned points, and only for a member with
            // isPoint 1 while customer points are switched on.
            if (objSalesHMaster.SalesType == "S" || objSalesHMaster.SalesType =="W")
            {
                if (curCustMaster != null && curCustMaster.isPoint == 1 && SysConfig.GetInstance().G_CustPointConfig != null && SysConfig.GetInstance().G_CustPointConfig.OpenCustPoint)
                {
                    // Retail always qualifies here, and the other sales status qualifies only when
                    // wholesale points are allowed. Other statuses skip the ledger check and
                    // always compute the points to deduct, without changing isPoint.
                    if ((SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.ZhiPiao && SysConfig.GetInstance().G_CustPointConfig.bCustAllowWholesPoint)
                      || SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.LingShou)
                    {
                        // Points are reversed when a point ledger entry exists for the original
                        // sales number, or when the sale used points as payment (isPC).
                        if (PointLedgerBLL.GetInstance().IsExistTransCode(objSalesH.SalesNo))//原销售单赚取过积分,退货需要反增积分
                        {
                            this.isPoint = true;

                            //计算退货时要扣除的积分
                            decimal salesAmt = 0;
                            salesAmt = amtCost;

                            objPoint = GetPointLedgers(objReturnSalesH, lstDetail, salesAmt, curCustMaster, isAll);

                            if (objPoint != null)
                                pointValue = objPoint.pointValue;
                            else
                                pointValue = 0;
                        }
                        else
                        {
                            if (isPC)//原销售单退货是积分抵现 计算应该退还的积分赠送积分
                            {
                                this.isPoint = true;
                                //计算退货时要扣除的积分
                                decimal salesAmt = 0;
                                salesAmt = amtCost;

                                objPoint = GetPointLedgers(objReturnSalesH, lstDetail, salesAmt, curCustMaster, isAll);

                                if (objPoint != null)
                                    pointValue = objPoint.pointValue;
                                else
                                    pointValue = 0;
                            }
                            else
                                this.isPoint = false;
                        }
                    }
                    else
                    {
                        //计算退货时要扣除的积分
                        decimal salesAmt = 0;
                        salesAmt = amtCost;

                        objPoint = GetPointLedgers(objReturnSalesH, lstDetail, salesAmt, curCustMaster, isAll);

                        if (objPoint != null)
                            pointValue = objPoint.pointValue;
                        else
                            pointValue = 0;
                    }
                }

            }
            else
            {

                if (isPC)//原销售单退货是积分抵现 计算应该退还的积分赠送积分
                {
                    this.isPoint = true;
                    //计算退货时要扣除的积分
                    decimal salesAmt = 0;
                    salesAmt = amtCost;

                    objPoint = GetPointLedgers(objReturnSalesH, lstDetail, salesAmt, curCustMaster, isAll);

                    if (objPoint != null)
                        pointValue = objPoint.pointValue;
                    else
                        pointValue = 0;
                }
                else
                    this.isPoint = false;
            }

            // For sales paid partly with points, isPoint is forced on and objPoint is kept
            // non-null. A zero pointValue here marks the case with no earned points to reverse
            // (isSalesAllNoPointPC).
            if (isPC)//前提:原销售单记录过积分抵现
            {
                this.isPoint = true;
                if (objPoint == null)
                    objPoint = new PointLedgerMaster();
                //如果是整单退货									
                if (pointValue == 0)
                    this.isSalesAllNoPointPC = true;

                //退货积分归还选择false则退回所有抵现积分和赠送积分
                if (!SysConfig.GetInstance().G_CustPointConfig.bCustPointPayNotPoint)
                    this.pointValue = 0;

                //积分抵现的积分信息单独处理
                //处理备注信息
                string strRemark = objSalesH.Define2;
                                
                if (!string.IsNullOrEmpty(strRemark))
                {
                    // Handles a remark in the form amount, "消耗", points, "积分". For "10消耗500积分",
                    // the text before "消" gives pointCashInAmt 10, and the text between "耗" and
                    // "积" gives 500.
                    if (strRemark.Contains("消耗") && strRemark.Contains("积分"))
                    {
                        decimal pointVal = 0;
                        string strPayAmt = strRemark.Substring(0, strRemark.IndexOf("消"));

                        if (!string.IsNullOrEmpty(strPayAmt))
                        {
                            this.pointCashInAmt = DataParse.GetDecimal(strPayAmt);
                        }

                        int startIndex = strRemark.IndexOf("耗");
                        int count = strRemark.IndexOf("积") - startIndex;
                        if (strRemark.Length > count)
                        {
                            // Takes the characters strictly between the two markers. With "耗" at
                            // index 3 and "积" at index 7, count is 4 and Substring(4, 3) yields
                            // "500".
                            string strPointVal = strRemark.Substring(startIndex + 1, count - 1);

                            if (!string.IsNullOrEmpty(strPointVal))
                            {
                                pointVal = Math.Abs(DataParse.GetDecimal(strPointVal));
                                // Nets the cash-in points against the earned points. With 500
                                // cash-in and 120 earned, pointValue becomes -380 and
                                // isCashInSalesPoint is set. With 100 cash-in and 120 earned, it
                                // becomes +20.
                                if (pointVal > Math.Abs(pointValue))
                                {
                                    isCashInSalesPoint = true;
                                    this.pointValue = -(pointVal - Math.Abs(pointValue));
                                }
                                else
                                {
                                    this.pointValue = Math.Abs(pointVal - Math.Abs(pointValue));
                                }
                                objPoint.pointValue = pointValue;
                            }
                        }

                    }

                    // Handles a remark in the form points, "积分抵扣", amount, "元". For "500积分抵扣10元",
                    // the text between "扣" and "元" gives 10 and the text before "积" gives 500. If
                    // both forms match, this one runs second and its values win.
                    if (strRemark.Contains("积分抵扣") && strRemark.Contains("元"))
                    {
                        decimal pointVal = 0;
                        //消耗金额
                        int startIndex = strRemark.IndexOf("扣");
                        int count = strRemark.IndexOf("元") - startIndex;
                        if (strRemark.Length > count)
                        {
                            string strPayAmt = strRemark.Substring(startIndex + 1, count - 1);

                            if (!string.IsNullOrEmpty(strPayAmt))
                            {
                                this.pointCashInAmt = DataParse.GetDecimal(strPayAmt);
                            }
                        }

                        string strPointVal = strRemark.Substring(0, strRemark.IndexOf("积"));

                        if (!string.IsNullOrEmpty(strPointVal))
                        {
                            pointVal = Math.Abs(DataParse.GetDecimal(strPointVal));
                            if (pointVal > Math.Abs(pointValue))
                            {
                                isCashInSalesPoint = true;
                                this.pointValue = -(pointVal - Math.Abs(pointValue));
                            }
                            else
                            {
                                this.pointValue = Math.Abs(pointVal - Math.Abs(pointValue));
                            }
                            objPoint.pointValue = pointValue;
                        }

                    }
                }

                // The ledger note is set whenever the sale was paid partly with points, whether or
                // not a remark was parsed.
                objPoint.define1 = "退货把'销售产生的积分'和'积分抵现的积分'退回-退货";	
            }

        }
        #endregion

        #region 退货扣减配比

        /// <summary>
        /// Sets deductValue to the commission to take back and sets isDeduct when it is positive. A
        /// full return takes back the sale's whole commission. isDeduct is never cleared here, so a
        /// value left from before stays as it was.
        /// </summary>
        private void GetDedctInfo(bool isAll, List<SalesDetailMaster> newReturnList)
        {
            try
            {
                deductValue = GetSalesManDeduct(objSalesHMaster.Id);//销售扣减了多少提成
                if (isAll)
                {
                    if (deductValue > 0)
                    {
                        isDeduct = true;
                    }
                }
                else
                {
                    //批次退货 或者退货 每次退货时计算退货配比值
                    if (deductValue > 0)
                    {
                        // A partial return rebuilds deductValue line by line from each original
                        // line's commission and quantity.
                        deductValue = 0;
                        string id = "";
                        for (int i = 0; i < newReturnList.Count; i++)
                        {
                            id = newReturnList[i].id;
                            deductItemValue = GetSalesManDeductPart(id);
                            deductQty = GetSalesQtyPart(id);

                            if (deductItemValue != 0 && deductQty != 0)
                            {
                                // Commission per unit × returned quantity, rounded to 3 places.
                                // For example, 6 commission over 4 units with 1 returned adds 1.5.
                                // Lines with zero commission or zero quantity add nothing.
                                deductValue += DataParse.GetDecimal((deductItemValue / deductQty) * newReturnList[i].ReturnQty, 3);
                            }
                            else
                            {
                                deductValue += 0;
                            }
                        }

                        if (deductValue > 0)
                        {
                            isDeduct = true;
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region 分摊退货扣减配比

        /// <summary>
        /// Builds negative salesman bonus records for the returned lines into salesManBonusList,
        /// then spreads the rounding so their total matches returnDeductValue. The list is empty
        /// when isDeduct is false and null when returnDeductValue is 0, so callers must handle
        /// both.
        /// </summary>
        private void SetDeductShare(List<SalesDetailMaster> newReturnList, decimal deductBili, decimal deductItemValue, decimal deductQty, SalesHMaster objReturnSalesH,bool isFenTanReturnAmt,bool isAll)
        {
            try
            {
                salesManBonusList = new List<SalesManBonusMaster>();
                if (isDeduct)
                {
                    if (returnDeductValue != 0)
                    {
                        string id = "";
                        for (int j = 0; j < newReturnList.Count; j++)
                        {
                            // Lines marked "N" take no commission and get no bonus record.
                            if (newReturnList[j].DeductType == "N")
                                continue;
                            SalesManBonusMaster objBase = new SalesManBonusMaster();
                            id = newReturnList[j].id;

                            decimal amt = 0;
                            decimal costAmt = 0;

                            if (isAll)
                            {
                                // Amounts are negated because the records reverse the sale. A full
                                // return uses the stored line amount, and a partial return uses
                                // quantity × price rounded to 2 places.
                                amt = -DataParse.GetDecimal(newReturnList[j].SalesAmt, 2);
                            }
                            else
                            {
                                amt = -DataParse.GetDecimal(newReturnList[j].ReturnQty * newReturnList[j].SalesPrice, 2);
                            }

                            costAmt = -DataParse.GetDecimal(newReturnList[j].ReturnQty * newReturnList[j].CostPrice, 2);
                            
                            // Starts from the original line's bonus record and overwrites it with
                            // the reversed figures. The Id is replaced so no original key is
                            // reused.
                            objBase = GetSalesDeductPart(id);
                            objBase.RealSalesAmt = amt;
                            objBase.Id = Utils.GuidToStringID();

                            // Commission is prorated by returned quantity. For example, 4
                            // commission over 2 sold with 1 returned gives -2.00.
                            if (objBase.DeductAmt == 0 || objBase.SalesQty == 0)
                                objBase.DeductAmt = 0;
                            else
                                objBase.DeductAmt = -DataParse.GetDecimal((objBase.DeductAmt / objBase.SalesQty) * newReturnList[j].ReturnQty, 2);

                            // The formula text uses DeductAmt after proration and SalesQty before
                            // it is replaced by the negative returned quantity, so this line must
                            // stay above the SalesQty assignment.
                            objBase.DeductFormula = objBase.SalesQty != 0 ? (objBase.DeductAmt / objBase.SalesQty) + "×" + newReturnList[j].ReturnQty : "";
                            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.DuoHui)
                            {
                                objBase.DeductFormula = objBase.SalesQty != 0 ? "销售金额 * 提成比例=" + (objBase.DeductAmt / objBase.SalesQty) : "";
                            }
                            // Performance is prorated the same way. With zero original quantity,
                            // the full amount is reversed.
                            objBase.performanceAmt = objBase.SalesQty != 0 ?-DataParse.GetDecimal(objBase.performanceAmt / objBase.SalesQty)*newReturnList[j].ReturnQty.GetValueOrDefault():-objBase.performanceAmt;   //退货业绩
                            objBase.SalesQty = -DataParse.GetDecimal(newReturnList[j].ReturnQty);
                            objBase.CostPrice = newReturnList[j].CostPrice;
                            // Net gain = sales amount − cost − commission on the negated figures.
                            // For price 10, cost 6, commission 1 and one unit, this gives -10 + 6
                            // + 1 = -3.
                            objBase.GainAmt = (amt) - costAmt + (-objBase.DeductAmt);//销售净得额

                            // Records without a store or item are left out of the list.
                            if (objBase.StoreId != null && objBase.ItemId != null)
                            {
                                salesManBonusList.Add(objBase);//提成反结记录插入回参
                            }
                        }

                        // Every kept record is stamped with a new Id, the return's sales number,
                        // type "R" and the current date.
                        salesManBonusList.ForEach(p =>
                        {
                            p.Id = Utils.GuidToStringID();
                            p.TransCode = objReturnSalesH.SalesNo;
                            p.TransType = "R";
                            p.TransDate = DrasaRia.Common.Utils.CurrentDateToString;
                        });

                        #region 处理精度问题

                        // When the prorated amounts do not add up to returnDeductValue in absolute
                        // terms, they are rescaled in proportion and the remainder is put on the
                        // last record.
                        if (returnDeductValue > 0 && salesManBonusList.Count > 0)
                        {
                            if (returnDeductValue != salesManBonusList.Sum(p => Math.Abs(p.DeductAmt)))
                            {
                                decimal totalValue = 0;//合计金额
                                // DeductAmt values are negative, so sorting in descending order
                                // puts the smallest reversals first and the largest last, where
                                // the remainder goes.
                                salesManBonusList = salesManBonusList.OrderByDescending(p => p.DeductAmt).ToList();//降序排列
                                decimal deductBaseAmt = salesManBonusList.Sum(p => p.DeductAmt);
                                for (int i = 0; i < salesManBonusList.Count; i++)
                                {
                                    if (salesManBonusList[i].DeductType == "N")//不参与提成配比的商品
                                        continue;
                                    if (salesManBonusList[i].DeductAmt == 0)
                                        continue;
                                    //求四舍五入掉的金额总和,在对倒数第一条记录求值
                                    if (i == salesManBonusList.Count - 1)
                                    {
                                        // The last record takes whatever the others leave. For
                                        // returnDeductValue 10 and three equal records, the first
                                        // two get -3.33 each (totalValue -6.66), and the last gets
                                        // -(10 - 6.66) = -3.34. A last record with DeductAmt 0 is
                                        // skipped and gets no remainder.
                                        salesManBonusList[i].DeductAmt = -(returnDeductValue + totalValue);
                                        salesManBonusList[i].DeductFormula = salesManBonusList[i].DeductAmt.ToString();
                                        // GainAmt is recomputed from the new DeductAmt. With
                                        // SalesQty negative, -10 - (-1 × 6) - (-1) = -3.
                                        salesManBonusList[i].GainAmt = salesManBonusList[i].RealSalesAmt - salesManBonusList[i].SalesQty * salesManBonusList[i].CostPrice - salesManBonusList[i].DeductAmt;
                                    }
                                    else
                                    {
                                        if (deductBaseAmt != 0)
                                        {
                                            // Share = this record's part of the total ×
                                            // returnDeductValue, rounded to 2 places. The ratio is
                                            // positive because both values are negative, and the
                                            // result is negated again.
                                            salesManBonusList[i].DeductAmt = -(DataParse.GetDecimal(salesManBonusList[i].DeductAmt / deductBaseAmt * 100 * returnDeductValue / 100, 2));
                                        }
                                        else
                                        {
                                            salesManBonusList[i].DeductAmt = 0;
                                        }
                                        totalValue += salesManBonusList[i].DeductAmt;
                                        salesManBonusList[i].DeductFormula = salesManBonusList[i].DeductAmt.ToString();
                                        salesManBonusList[i].GainAmt = salesManBonusList[i].RealSalesAmt - salesManBonusList[i].SalesQty * salesManBonusList[i].CostPrice - salesManBonusList[i].DeductAmt;
                                    }
                                }
                            }
                        }

                        #endregion
                    }
                    else
                    {
                        salesManBonusList = null;
                    }
                }

            }
            catch
            {
                throw;
            }
        }

        #endregion
    }
}
