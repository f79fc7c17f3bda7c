/*
 * Works out the points a member earns on a sale, and spreads a whole-order discount and a rounding
 * amount across the sale lines. GetPointLedgers reads the point settings from SysConfig and
 * applies one of four point rules. It then rounds or truncates the result, applies any customer
 * multiplier, and returns a ledger entry or null, writing BeforeTTLPoint and TTLPointValue onto
 * the sale header as it goes. ShareALLDisAmt works on a deep clone of the lines. It first gets the
 * rounding amount from GetRountAmt using the original lines, then calls ShareTTLDiscAmt to spread
 * the discount by each line's share of the total, and finally calls ShareRoundAmt, which hands the
 * rounding to DivideEveryItem to place it on one line.
 */
using DrasaRia.ItemManage.Entity;
using DrasaRia.CustManage.Entity;
using DrasaRia.Common;
using DrasaRia.Sockets;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.SysManage;
using DrasaRia.TBLog;
using DrasaRia.TLog;
using DrasaRia.TData;
using DrasaRia.API;
using DrasaRia.ItemManage;
namespace DrasaRia.MainMenu
{
    public partial class CommonSales
    {
        /// <summary>
        /// 根据消费积分规则,获取会员积分变动统计表
        /// </summary>
        /// <param name="objSalesHMaster">商品销售单</param>
        /// <param name="LstSalesDetail">商品销售单详情</param>
        /// <param name="objCust">会员资料</param>
        /// <param name="pcPayAmt">不参与积分的支付金额</param>
        /// <returns>返回会员积分变动统计表</returns>
        private PointLedgerMaster GetPointLedgers(SalesHMaster objSalesHMaster, List<SalesDetailMaster> LstSalesDetail,
            CustMaster objCust, decimal pcPayAmt)
        {
            // The entry is filled with customer and sale identity before any point is known. Every
            // path that finds no points returns null instead, and each return path, null or not,
            // first copies the customer's current ttlPoints into BeforeTTLPoint.
            PointLedgerMaster objPointLedgerMaster = new PointLedgerMaster();
            objPointLedgerMaster.custCode = objCust.custCode;
            objPointLedgerMaster.custId = objCust.id;
            objPointLedgerMaster.custName = objCust.custName;
            objPointLedgerMaster.pointType = "S"; //积分类型：销售积分
            objPointLedgerMaster.storeId = objSalesHMaster.StoreId;
            objPointLedgerMaster.storeCode = objSalesHMaster.StoreCode;
            objPointLedgerMaster.transCode = objSalesHMaster.SalesNo;
            objPointLedgerMaster.transDate = objSalesHMaster.SalesDate;
            objPointLedgerMaster.transId = objSalesHMaster.Id;
            objPointLedgerMaster.createdBy = objSalesHMaster.CreatedBy;
            objPointLedgerMaster.createdTime = objSalesHMaster.CreatedTime;
            objPointLedgerMaster.PointTypeName = "销售积分"; //积分类型
            objPointLedgerMaster.StoreName = objSalesHMaster.StoreName;
            //iCustPointType_Order = 0,	按单笔消费金额赠送积分
            //iCustPointType_GoodsNo = 1,	按单品消费赠送积分
            //iCustPointType_Cate=2 按单品消费赠送积分 直按品类 
            //iCustPointType_Amt=3 按单品消费赠送积分 直按折后金额
            decimal dPointValue = 0.00M;

            //电子券规则 获取折扣积分
            if (SysConfig.GetInstance().G_CustPointConfig.IsCustEVPPoint)
            {
                // When the EVP option is on, any line whose RetailPrice differs from what
                // GetVipPrice gives for this customer is taken out of points. This writes
                // IsJoinPoint on the caller's own line objects, so the change lasts beyond this
                // call and every branch below sees it.
                LstSalesDetail.FindAll(p => p.RetailPrice != GetVipPrice(objCust, p, null)).ForEach(p => p.IsJoinPoint = false);
            }

            // Rule 1 earns per item. Only lines not marked IsPoint "N", not free goods and still
            // joined take part.
            if (SysConfig.GetInstance().G_CustPointConfig.ByPointType == 1)
            { 

                List<SalesDetailMaster> LstTempSales = LstSalesDetail.FindAll(
                     p => p.IsPoint.Equals("N") == false && p.FreeGoods == false && p.IsJoinPoint == true);
                // With no candidate lines there is nothing to earn, so the method stops before the
                // shared rounding step.
                if (LstTempSales == null || LstTempSales.Count <= 0)
                {
                    objSalesHMaster.BeforeTTLPoint = objCust.ttlPoints;
                    return null;
                }

                // CalcCustIsJoinPoint runs on each candidate, and only lines still flagged
                // afterwards are counted, so it can drop lines for this customer.
                LstTempSales.ForEach(p => CalcCustIsJoinPoint(p, objCust));
                var group = LstTempSales.FindAll(p => p.IsJoinPoint);
                if (group != null && group.Count > 0)
                {
                    decimal nPointValue = 0.00M;
                    group.ForEach(p =>
                    {
                        // IsPoint "Y" gives a fixed PointValue per unit: PointValue 2 with
                        // SalesQty 3 adds 6. IsPoint "S" treats PointValue/100 as the amount per
                        // point: if that converts to 5, a line with SellingAmt 100 adds 20. A zero
                        // divisor adds nothing, and any other IsPoint value adds nothing.
                        if (p.IsPoint.Equals("Y"))
                            nPointValue += p.PointValue * p.SalesQty;
                        else if (p.IsPoint.Equals("S"))
                        {
                            var value = Common.ConvertData.GetDecimalValue(p.PointValue / 100M);
                            if (value != 0M)
                            {
                                nPointValue += p.SellingAmt / value;
                            }
                        }
                    });

                    // If no line survived, pointValue stays 0 and the final check returns null.
                    objPointLedgerMaster.pointValue = Common.ConvertData.GetDecimalValue(nPointValue);
                }

            }
            else if (SysConfig.GetInstance().G_CustPointConfig.ByPointType == 0//按单笔积分
                && SysConfig.GetInstance().G_CustPointConfig.ConsumeAmt > 0.00M)
            {

                // Rule 0 earns per order at one point per ConsumeAmt. Scope 0 counts every
                // non-free joined line and scope 1 counts only lines with IsPoint "Y" in any case.
                // Any other scope leaves pointValue at 0.
                if (SysConfig.GetInstance().G_CustPointConfig.ByPointScope == 0)
                {
                    List<SalesDetailMaster> LstTempSales = LstSalesDetail.FindAll(
                        p => p.FreeGoods == false && p.IsJoinPoint == true);
                    if (LstTempSales == null || LstTempSales.Count <= 0)
                    {
                        objSalesHMaster.BeforeTTLPoint = objCust.ttlPoints;
                        return null;
                    }

                    LstTempSales.ForEach(p => CalcCustIsJoinPoint(p, objCust));
                    decimal nAmt = LstTempSales.FindAll(p => p.IsJoinPoint).Sum(p => p.SellingAmt);

                    if (nAmt > 0.00M)
                    {
                        // pcPayAmt is taken off only once the joined amount is known to be
                        // positive. Example: joined amount 120, pcPayAmt 20 and ConsumeAmt 10 give
                        // 10 points; with pcPayAmt 130 the amount falls below zero and no points
                        // are set.
                        nAmt -= pcPayAmt;
                        if (nAmt > 0.00M)
                        {
                            objPointLedgerMaster.pointValue = Common.ConvertData.GetDecimalValue(
                                                               nAmt / SysConfig.GetInstance().G_CustPointConfig.ConsumeAmt);
                        }
                    }
                }
                else if (SysConfig.GetInstance().G_CustPointConfig.ByPointScope == 1)
                {
                    // Unlike scope 0, this filter does not test FreeGoods.
                    List<SalesDetailMaster> LstTempSales = LstSalesDetail.FindAll(
                        p => string.Compare(p.IsPoint, "Y", true) == 0 && p.IsJoinPoint);
                    if (LstTempSales == null || LstTempSales.Count <= 0)
                    {
                        objSalesHMaster.BeforeTTLPoint = objCust.ttlPoints;
                        return null;
                    }

                    LstTempSales.ForEach(p => CalcCustIsJoinPoint(p, objCust));
                    decimal nAmt = LstTempSales.FindAll(p => p.IsJoinPoint).Sum(p => p.SellingAmt);
                    // The division is done only when the amount left after the no-point tenders is
                    // above zero.
                    if (nAmt > 0.00M)
                    {
                        nAmt -= pcPayAmt;
                    }

                    if (nAmt > 0.00M)
                    {
                        objPointLedgerMaster.pointValue = Common.ConvertData.GetDecimalValue(
                                                           nAmt / SysConfig.GetInstance().G_CustPointConfig.ConsumeAmt);
                    }
                }


            }
            else if (SysConfig.GetInstance().G_CustPointConfig.ByPointType == 2)//2 按指定品类
            {
                // Rule 2 earns per category. Scope 1 again keeps only IsPoint "Y" lines, and any
                // other scope takes all non-free joined lines.
                List<SalesDetailMaster> LstTempSales = null;
                if (SysConfig.GetInstance().G_CustPointConfig.ByPointScope == 1)
                {
                    LstTempSales = LstSalesDetail.FindAll(
                        p => string.Compare(p.IsPoint, "Y", true) == 0 && p.FreeGoods == false && p.IsJoinPoint == true);
                }
                else
                {
                    LstTempSales = LstSalesDetail.FindAll(p => p.FreeGoods == false && p.IsJoinPoint == true);
                }

                if (LstTempSales == null || LstTempSales.Count <= 0)
                {
                    objSalesHMaster.BeforeTTLPoint = objCust.ttlPoints;
                    return null;
                }

                LstTempSales.ForEach(p => CalcCustIsJoinPoint(p, objCust));

                List<SalesDetailMaster> joinSaleList = LstTempSales.FindAll(p => p.IsJoinPoint);

                // Checked a second time because CalcCustIsJoinPoint may have cleared every
                // remaining line.
                if (joinSaleList == null || joinSaleList.Count <= 0)
                {
                    objSalesHMaster.BeforeTTLPoint = objCust.ttlPoints;
                    return null;
                }

                //只以分类对应规则算积分,不去匹配其他分类对应的规则
                if (SysConfig.GetInstance().G_CustCatePointRules != null && 
                    SysConfig.GetInstance().G_CustCatePointRules.Count > 0)
                {
                    // Each category's total is SalesPrice times SalesQty, summed per CategoryId.
                    var cateGroupArr = joinSaleList.GroupBy(p => p.CategoryId).Select(pp => new { CateId = pp.Key, totalAmt = pp.Sum(x => x.SalesPrice * x.SalesQty) }).ToList();
                    // Rules not deleted (isDelete 0) split in two: a positive salesAmt is the
                    // amount per point, and a zero salesAmt blocks the category. If no rules are
                    // configured at all, pointValue stays 0 and the method returns null.
                    var ValidCustCatePointRules = SysConfig.GetInstance().G_CustCatePointRules.FindAll(cc => cc.salesAmt > 0 && cc.isDelete == 0);
                    var InValidCustCatePointRules = SysConfig.GetInstance().G_CustCatePointRules.FindAll(cc => cc.salesAmt==0 && cc.isDelete == 0);
                    Dictionary<string,decimal> otherCateDc = new Dictionary<string,decimal>();

                    cateGroupArr.ForEach(p =>
                    {
                        // Each category takes at most one rule, found by cateId, and a valid rule
                        // wins over a blocking one. Example: a category totalling 250 with a rule
                        // of 50 adds 5 points.
                        var validRule = ValidCustCatePointRules.Find(cc => cc.cateId == p.CateId);
                        var InValidRule = InValidCustCatePointRules.Find(cc => cc.cateId == p.CateId);

                        if (validRule != null)
                        {
                            //有效的规则
                            //单个分类的总的金额/规则金额
                            dPointValue += Common.ConvertData.GetDecimalValue(p.totalAmt / validRule.salesAmt);
                        }
                        else if (InValidRule != null)//屏蔽的品类
                        {
                            //啥也不干
                        }
                        else//没有配置 的品类,积分方式是按其他品类积分的
                        {

                            // Categories without a rule are pooled so they earn together under the
                            // catch-all rule below, rather than each being divided on its own.
                            otherCateDc.Add(p.CateId, p.totalAmt);
                        }
                    });

                    //规则之外的品类金额累积积分的情况
                    if (otherCateDc != null && otherCateDc.Count > 0)
                    {
                        // The catch-all is the first valid rule with no cateId and pointCateType
                        // "1". Without one, pooled categories earn nothing. Example: pooled totals
                        // 30 and 45 with a catch-all salesAmt of 25 add 3.
                        var tempRult = ValidCustCatePointRules.Find(p => string.IsNullOrEmpty(p.cateId) && p.pointCateType.Equals("1"));
                        if (tempRult!=null)
                        {
                            decimal totalAmt=otherCateDc.Sum(p=>p.Value);
                            dPointValue += Common.ConvertData.GetDecimalValue(totalAmt / tempRult.salesAmt);
                        }
                    }

                    // Each category's share goes through GetDecimalValue before summing, so any
                    // rounding it does applies per category rather than to the whole.
                    if (dPointValue > 0.00M)
                    {
                        objPointLedgerMaster.pointValue =dPointValue;
                    }
                }

            }
            else if (SysConfig.GetInstance().G_CustPointConfig.ByPointType == 3
                && SysConfig.GetInstance().G_CustPointConfig.ConsumeAmt > 0.00M)
            {
                // Rule 3 earns on margin. Scope 1 keeps only IsPoint "Y" lines; any other scope
                // takes all non-free joined lines.
                List<SalesDetailMaster> LstTempSales = null;
                if (SysConfig.GetInstance().G_CustPointConfig.ByPointScope == 1)
                {
                    LstTempSales = LstSalesDetail.FindAll(
                        p => string.Compare(p.IsPoint, "Y", true) == 0 && p.FreeGoods == false && p.IsJoinPoint == true);
                }
                else
                {
                    LstTempSales = LstSalesDetail.FindAll(p => p.FreeGoods == false && p.IsJoinPoint == true);
                }

                if (LstTempSales == null || LstTempSales.Count <= 0)
                {
                    objSalesHMaster.BeforeTTLPoint = objCust.ttlPoints;
                    return null;
                }

                LstTempSales.ForEach(p => CalcCustIsJoinPoint(p, objCust));

                List<SalesDetailMaster> joinSaleList = LstTempSales.FindAll(p => p.IsJoinPoint);

                if (joinSaleList == null || joinSaleList.Count <= 0)
                {
                    objSalesHMaster.BeforeTTLPoint = objCust.ttlPoints;
                    return null;
                }

                // The margin is SalesAmt less WholePrice1 times SalesQty, with a missing
                // WholePrice1 counted as 0. Example: SalesAmt 100, WholePrice1 60, quantity 1 and
                // ConsumeAmt 10 give 4. A negative margin gives a negative value.
                decimal dAmt = joinSaleList.Sum(p => p.SalesAmt);
                decimal dWholeAmt = joinSaleList.Sum(p => p.WholePrice1.GetValueOrDefault() * p.SalesQty);
                decimal dSumAmt = dAmt - dWholeAmt;

                objPointLedgerMaster.pointValue = Common.ConvertData.GetDecimalValue(
                                                  dSumAmt / SysConfig.GetInstance().G_CustPointConfig.ConsumeAmt);
            }

            //积分不为0
            if (objPointLedgerMaster.pointValue != 0.00M)
            {
                //积分取整数规则针对全部会员
                decimal shopPointValue = !SysConfig.GetInstance().G_CustPointConfig.bCustPointFinishing ? 
                    decimal.Round(objPointLedgerMaster.pointValue, 2) : 
                    Math.Truncate(objPointLedgerMaster.pointValue);
                // The raw value is rounded to 2 places with decimal.Round (halves go to even) or,
                // with bCustPointFinishing on, truncated toward zero. Example: 0.6 truncates to 0,
                // which is logged and returns null, while 7.9 becomes 7.
                if (shopPointValue == 0)
                {
                    TLog.Log.SaveLogByBusiness("会员卡:" + objCust.custCode + "本次消费换算积分值为:" + shopPointValue + "未达到积分标准,不予积分");
                    objSalesHMaster.BeforeTTLPoint = objCust.ttlPoints;
                    return null;
                }
                // TTLPointValue holds the unmultiplied result unless a multiplier replaces it
                // below.
                objSalesHMaster.TTLPointValue = shopPointValue;

                //挂倍率积分
                CustMultiPle objCustMultiPle = CustManageUI.CommonCust.GetCustMultiPoint(objCust);
                if (objCustMultiPle != null)
                {
                    // The multiplier applies to the raw pointValue, not the already rounded value,
                    // and rounding is done again. Example with truncation: raw 3.6 times 2 gives
                    // 7.2, hence 7, where truncating first would give 6. A MultiValue of 0 or less
                    // leaves the raw value unchanged.
                    var value = objCustMultiPle.MultiValue > 0 ? objPointLedgerMaster.pointValue * objCustMultiPle.MultiValue : objPointLedgerMaster.pointValue;

                    shopPointValue = !SysConfig.GetInstance().G_CustPointConfig.bCustPointFinishing ?
                        decimal.Round(value, 2) :
                        Math.Truncate(value);

                    // This check turns away zero and negative results; the earlier one tests only
                    // for exactly zero.
                    if (shopPointValue <= 0)
                    {
                        TLog.Log.SaveLogByBusiness("会员卡:" + objCust.custCode + "本次消费换算积分值为:" + shopPointValue + "未达到积分标准,不予积分");
                        objSalesHMaster.BeforeTTLPoint = objCust.ttlPoints;
                        return null;
                    }
                    objSalesHMaster.TTLPointValue = shopPointValue;
                    // Define1 on the header carries the multiplier's Remark.
                    objSalesHMaster.Define1 = objCustMultiPle.Remark;
                }
                    
                // The ledger's pointValue becomes the final rounded and possibly multiplied value,
                // and both the header and the ledger record the balance held before this sale.
                objPointLedgerMaster.pointValue = objSalesHMaster.TTLPointValue;
                objSalesHMaster.BeforeTTLPoint = objCust.ttlPoints;
                objPointLedgerMaster.beforePointValue = objCust.ttlPoints;

            }
            else
            {
                // A zero raw value also covers cases where no rule ran, such as rule 0 or 3 with
                // ConsumeAmt not above 0, or an unknown ByPointType.
                TLog.Log.SaveLogByBusiness("会员卡:" + objCust.custCode + "本次消费换算积分值为:" + objPointLedgerMaster.pointValue + "未达到积分标准,不予积分");
                objSalesHMaster.BeforeTTLPoint = objCust.ttlPoints;
                objPointLedgerMaster = null;
            }

            return objPointLedgerMaster;
        }

        #region 金额分摊

        /// <summary>
        /// Returns a deep clone of the lines with the order discount and the rounding amount spread
        /// over them. The sharing steps change only the clone.
        /// </summary>
        private List<SalesDetailMaster> ShareALLDisAmt(SalesHMaster salesHMaster, List<SalesDetailMaster> lstSales, decimal ttlDiscAmt)
        {
            // The rounding amount comes from the original lines' ShopSalesAmt before the clone is
            // altered, so it reflects amounts before the order discount is shared.
            decimal rountAmt = GetRountAmt(lstSales);
            List<SalesDetailMaster> tmpSalesDetail = CommonClone.ObjClone<List<SalesDetailMaster>>.DeepClone(lstSales);
            //商品折后价
            //等额折价不参与分摊
            tmpSalesDetail.Where(p => p.IsFree != "1" && p.IsTimesDK != "1").ToList().ForEach(p =>
            {
                //单品折扣已重新分摊金额，使用分摊后的售出价
                p.SellingAmt = (p.FixedFullOrgPrice == true) ? p.SellingAmt : p.ShopSalesAmt;
                // Lines with FixedFullOrgPrice keep their SellingAmt and take SalesPrice as their
                // price; the others take the Shop amount and price. Free and IsTimesDK lines keep
                // their values here but still take part in ShareTTLDiscAmt below.
                p.SellingPrice = (p.FixedFullOrgPrice == true) ? p.SalesPrice : p.ShopSalesPrice;
            });

            //分摊
            ShareTTLDiscAmt(tmpSalesDetail, ttlDiscAmt);

            //抹零分摊
            ShareRoundAmt(tmpSalesDetail, salesHMaster, rountAmt);

            return tmpSalesDetail;
        }


        /// <summary>
        /// 整单优惠,按金额比分摊
        /// </summary>
        /// <param name="lstSd"></param>
        /// <param name="ttlDiscAmt"></param>
        private void ShareTTLDiscAmt(List<SalesDetailMaster> lstSd, decimal ttlDiscAmt)
        {
            // Sorting ascending by SellingAmt puts the largest line last, so it absorbs the
            // remainder. The sorted list holds the same objects, so every change lands in lstSd.
            List<SalesDetailMaster> lstTemp = lstSd.OrderBy(p => p.SellingAmt).ToList();
            if (lstTemp == null || lstTemp.Count <= 0)
                return;

            if (ttlDiscAmt == 0M)
                return;

            //销售总金额
            decimal totalSaleAmt = lstTemp.Sum(p => p.SellingAmt);
            //汇总值
            decimal sumValue = 0.00M;
            //优惠总金额
            decimal remainDispAmt = ttlDiscAmt;

            // With a zero order total no share can be worked out, so every line keeps its amounts
            // and TTLDiscAmt.
            if (Math.Abs(totalSaleAmt) > 0.00M)
            {
                for (int i = 0; i < lstTemp.Count; i++)
                {
                    decimal nRound = 0.00M;
                    SalesDetailMaster objTemp = lstTemp[i];
                    decimal soldAmt = objTemp.SellingAmt;

                    bool isMinus = false;
                    if (soldAmt < 0)
                    {
                        isMinus = true;
                        soldAmt = Math.Abs(soldAmt);
                    }

                    //分摊金额 = 优惠总金额 * 销售金额 / 总销售金额
                    if (i == lstTemp.Count - 1)
                    {
                        // The last line takes whatever is left, with the sign of ttlDiscAmt, so
                        // earlier flooring never leaves part of the discount unassigned.
                        nRound = ttlDiscAmt < 0 ?
                            -(Math.Abs(remainDispAmt) - sumValue) :
                            Math.Abs(remainDispAmt) - sumValue;
                    }
                    else
                    {
                        // Shares are floored to cents and always computed on the full discount,
                        // since remainDispAmt is never reduced. Example: discount 10 over lines of
                        // 100 and 200 gives the first floor(333.33)/100 = 3.33 and the last 10 -
                        // 3.33 = 6.67, which add up to 10.
                        nRound = Math.Floor(remainDispAmt * soldAmt / Math.Abs(totalSaleAmt) * 100) / 100;
                    }

                    if (objTemp.SalesQty != 0M && nRound != 0M)
                    {
                        // The new unit price is the reduced absolute amount over the absolute
                        // quantity, floored to 3 places: 96.67 over 3 gives 32.223. The amount is
                        // reduced by exactly the share and keeps the line's sign, so price times
                        // quantity may differ slightly from SellingAmt.
                        decimal goodsRoundPrice = Math.Floor((Math.Abs(objTemp.SellingAmt) - nRound)
                            / Math.Abs(objTemp.SalesQty) * 1000) / 1000;
                        // If the share would bring the price to 0, price and amount stay as they
                        // were, yet TTLDiscAmt below still records the share.
                        if (goodsRoundPrice != 0M)
                        {
                            objTemp.SalesPrice = goodsRoundPrice;
                            objTemp.SellingPrice = objTemp.SalesPrice;
                            objTemp.SellingAmt = isMinus ? -(Math.Abs(objTemp.SellingAmt) - nRound) :
                                Math.Abs(objTemp.SellingAmt) - nRound;
                        }
                    }

                    objTemp.TTLDiscAmt = nRound;
                    // sumValue adds absolute shares, so the last line's remainder also works out
                    // for a negative discount.
                    sumValue += Math.Abs(nRound);
                }
            }
        }


        /// <summary>
        /// 抹零分摊
        /// </summary>
        /// <param name="lstDetail"></param>
        /// <param name="salesHMaster"></param>
        /// <param name="rountAmt"></param>
        void ShareRoundAmt(List<SalesDetailMaster> lstDetail, SalesHMaster salesHMaster, decimal rountAmt)
        {
            // A null list returns before the header is touched.
            if (lstDetail == null)
                return;
            if (salesHMaster != null)
            {
                // The header's RoundAmt is written even when it is 0.
                salesHMaster.RoundAmt = rountAmt;
            }

            if (rountAmt != 0.00M)
            {
                // Under bhls the rounding amount was summed from the lines' own RoundAmt in
                // GetRountAmt, so it is not placed on a line again.
                if (SysConfig.GetInstance().G_BaseParamConfig.sRoundType != SRoundType.bhls)
                {
                    DivideEveryItem(lstDetail, rountAmt);
                }
            }
        }

        /// <summary>
        /// 取分摊金额最大的商品行来抹零
        /// </summary>
        /// <param name="lstDetail"></param>
        /// <param name="tmpRoundAmt"></param>
        void DivideEveryItem(List<SalesDetailMaster> lstDetail, decimal tmpRoundAmt)
        {
            // The whole rounding amount goes to the line with the largest absolute SellingAmt. On
            // a tie, the first such line in list order wins, because OrderByDescending keeps the
            // order of equal keys.
            SalesDetailMaster tmp = lstDetail.OrderByDescending(p=>Math.Abs(p.SellingAmt)).FirstOrDefault();
            if (tmp != null)
            {
               bool isMinus = false;
               decimal sellAmt = tmp.SellingAmt;

               if (sellAmt < 0)
               {
                   isMinus = true;
                   sellAmt = Math.Abs(sellAmt);
               }

                // Rounding is taken off the absolute amount and the sign restored afterwards.
                // Example: SellingAmt -50.37 with 0.37 becomes -50, and with SalesQty 2 the price
                // becomes 25.
                decimal goodsAmt = sellAmt - tmpRoundAmt;
                // This holds only when tmpRoundAmt is 0, and then nothing is written.
                if (goodsAmt == sellAmt)
                    return;
                if (tmp.SalesQty != 0)
                {
                    tmp.SellingPrice = Math.Floor(Math.Abs(goodsAmt / tmp.SalesQty) * 1000) / 1000;
                }

                tmp.SellingAmt = isMinus ? -goodsAmt : goodsAmt;
                // RoundAmt adds to any earlier value on the line, and TmpRoundAmt mirrors the new
                // total.
                tmp.RoundAmt += tmpRoundAmt;
                tmp.TmpRoundAmt = tmp.RoundAmt;
            }
        }


        /// <summary>
        /// Returns the absolute order total minus the target that the configured RoundType rounds
        /// it to.
        /// </summary>
        decimal GetRountAmt(List<SalesDetailMaster> lstSales)
        {
            string strRoundType = SysConfig.GetInstance().G_BaseParamConfig.RoundType;
            decimal nRountAmt = 0.00M;

            // Free lines are left out. The total is rounded to 3 places and made absolute, so a
            // refund total rounds the same way as a sale and the result carries no sign of the
            // sale.
            decimal amount = lstSales.Where(p => p.IsFree != "1").Sum(p => p.ShopSalesAmt);
            amount = System.Math.Round(amount, 3);

            if (amount < 0.00M)
            {
                amount = Math.Abs(amount);
            }

            decimal moldAmt = amount;
            if (SysConfig.GetInstance().G_BaseParamConfig.sRoundType != SRoundType.bhls)
            {
                // Types 1 and 2 floor to a whole unit or a tenth, so their result is never
                // negative. Types 3 and 4 round halves away from zero, so theirs can be: 12.6
                // under type 3 targets 13 and returns -0.4. Any other RoundType leaves the target
                // equal to the total, giving 0.
                if (strRoundType == "1")
                {
                    moldAmt = Math.Floor(amount);
                }
                else if (strRoundType == "2")
                {
                    moldAmt = Math.Floor(amount * 10) / 10;
                }
                else if (strRoundType == "3")
                {
                    moldAmt = Math.Round(amount, 0, MidpointRounding.AwayFromZero);
                }
                else if (strRoundType == "4")
                {
                    moldAmt = Math.Round(amount, 1, MidpointRounding.AwayFromZero);
                }
                else if (strRoundType == "5")
                {
                    // Rule 5 rounds down to the nearest 0.5. Example: 12.37 gives 12, so the
                    // rounding amount is 0.37; 12.68 gives 12.5, so it is 0.18.
                    string strAmt = amount.ToString();
                    if (strAmt.Contains("."))
                    {
                        string[] arrRmb = strAmt.Split('.');
                        if (arrRmb.Length == 2)
                        {
                            // The fraction is rounded to 2 places before the test, so 12.497
                            // counts as .50: the target is 12.5 and the result is -0.003.
                            if (Math.Round(decimal.Parse("0." + arrRmb[1]), 2) >= 0.5M)
                            {
                                moldAmt = decimal.Parse(arrRmb[0]) + 0.5M;
                            }
                            else
                            {
                                moldAmt = decimal.Parse(arrRmb[0]);
                            }
                        }
                        else
                        {
                            moldAmt = amount;
                        }
                    }
                    else
                    {
                        // Without a decimal point in the text the amount is whole and needs no
                        // rounding.
                        moldAmt = amount;
                    }
                }

                nRountAmt = amount - moldAmt;
            }
            else
            {
                // Under bhls the amount is the sum of the RoundAmt already on the non-free lines,
                // rounded to 2 places.
                nRountAmt = Math.Round(lstSales.Where(p => p.IsFree != "1").Sum(p => p.RoundAmt), 2);
            }

            return nRountAmt;
        }

        #endregion
    }
}
