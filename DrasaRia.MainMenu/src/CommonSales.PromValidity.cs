/*
 * Decides whether a promotion applies at a given moment and to a given buyer, picks and orders
 * promotions of one type, and chooses the price a member pays on a sales line.
 * ValidatorPromDateTime checks a promotion in a fixed order: forbidden days, member grade, date
 * range, daily hours, then weekday or day of month. GetLstPromByCondition filters a promotion list
 * by type and sorts it so that the preferred candidates come first. ComparePrice chooses among a
 * passed-in price, the line's RetailPrice and the GetVipPrice result. That choice depends on two
 * settings read from SysConfig.GetInstance() and on the member's ttlUseRecharge.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrasaRia.MainMenu
{
    public partial class CommonSales
    {
        /// <summary>
        /// 字符串日期是否在有效范围内
        /// </summary>
        /// <param name="objProm">促销活动</param>
        /// <param name="objCust">会员信息</param>
        /// <param name="currentDate">当前日期</param>
        /// <param name="currentTime">当前时间</param>
        /// <param name="currentWeek">当前星期</param>
        /// <returns>bool</returns>
        static public bool ValidatorPromDateTime(DrasaRia.ItemManage.Entity.PromHMaster objProm, DrasaRia.CustManage.Entity.CustMaster objCust, DateTime currentDate, DateTime currentTime, DayOfWeek currentWeek)
        {

            //格式为xxxx-xx-xx
            bool isValid = false;
            //2014-10-17 增加检查是否整体时间排除的处理
            if (!string.IsNullOrEmpty(objProm.promForbidDate))
            {
                // promForbidDate is a comma-separated list of whole days on which the promotion is
                // off. Each entry is compared exactly, without trimming, against currentDate
                // written as yyyy-MM-dd, so an entry with a space or another layout never matches.
                List<string> lstDate = objProm.promForbidDate.Split(',').ToList();
                if (lstDate != null && lstDate.Count > 0)
                {
                    if (!string.IsNullOrEmpty(lstDate.Find(p => p.Equals(currentDate.ToString("yyyy-MM-dd")))))
                    {
                        // A forbidden day overrides everything else, so grade and time are not
                        // even looked at.
                        return false;
                    }
                }
            }

            // An empty grade id means no audience is set, so the promotion is rejected before any
            // other check.
            if (string.IsNullOrEmpty(objProm.PromGradeId))
            {
                return false;
            }
            isValid = false;
            // NONE (any buyer), NOVIP (only when no member is given) and VIP (any member) are
            // compared ignoring case. Any other value is read as a comma-separated list of grade
            // ids that must contain the member's gradeId exactly, e.g. PromGradeId "G1,G2" passes
            // for gradeId "G2" but not for "g2".
            if (string.Compare(objProm.PromGradeId, "NONE", true) == 0)
            {
                isValid = true;
            }
            else if (string.Compare(objProm.PromGradeId, "NOVIP", true) == 0 && objCust == null)
            {
                isValid = true;
            }
            else if (string.Compare(objProm.PromGradeId, "VIP", true) == 0 && objCust != null)
            {
                isValid = true;
            }
            else if (objCust != null && !string.IsNullOrEmpty(objCust.gradeId) && objProm.PromGradeId != "NONE" && objProm.PromGradeId != "NOVIP" && objProm.PromGradeId != "VIP" && objProm.PromGradeId.Split(',').Contains(objCust.gradeId))
            {
                //根据会员等级进行处理
                isValid = true;
            }
            if (isValid)
            {
                // From here isValid is reset and must be earned again by the date, hour and day
                // checks; passing the grade check alone is not enough.
                isValid = false;
                // Both bounds of the date range are inclusive and compared as full DateTime
                // values, time part included.
                if (objProm.PromEndDate >= currentDate && objProm.PromStartDate <= currentDate)
                {
                    // The daily window is built by appending the stored start and end time text to
                    // today's date, and DateTime.Parse throws if that text does not parse. Because
                    // DateTime.Today is used rather than currentDate, currentTime must fall on
                    // today for this to compare times of day. For example, a window of 09:00-18:00
                    // with currentTime today at 12:30 passes.
                    DateTime dStart = DateTime.Parse(DateTime.Today.ToString("yyyy-MM-dd") + " " + objProm.PromStartTime);
                    DateTime dEnd = DateTime.Parse(DateTime.Today.ToString("yyyy-MM-dd") + " " + objProm.PromEndTime);

                    // Both hour bounds are inclusive. A window whose end is earlier than its
                    // start, such as 22:00 to 02:00, can match no time at all.
                    if (dEnd >= currentTime && dStart <= currentTime)
                    {
                        // Only FixedWeek and FixedMonth can set isValid, so a promotion with any
                        // other date type never applies even when range and hours match.
                        if (objProm.PromDateTypeS == DrasaRia.Common.PromDateType.FixedWeek)
                        {
                            // An EF flag of 1 means the promotion runs on that weekday, and any
                            // other value counts as off. currentWeek is taken as passed and is not
                            // derived from currentDate here.
                            if ((DayOfWeek.Saturday == currentWeek && objProm.EFSat == 1) || 
                                (DayOfWeek.Friday == currentWeek && objProm.EFFri == 1) || 
                                (DayOfWeek.Monday == currentWeek && objProm.EFMon == 1) || 
                                (DayOfWeek.Sunday == currentWeek && objProm.EFSun == 1) || 
                                (DayOfWeek.Thursday == currentWeek && objProm.EFThu == 1) || 
                                (DayOfWeek.Tuesday == currentWeek && objProm.EFTue == 1) || 
                                (DayOfWeek.Wednesday == currentWeek && objProm.EFWed == 1))
                            {

                                isValid = true;
                            }
                        }
                        if (objProm.PromDateTypeS == DrasaRia.Common.PromDateType.FixedMonth)//固定月份
                        {
                            if (!string.IsNullOrEmpty(objProm.promMonthDate))
                            {
                                // promMonthDate lists days of the month separated by commas.
                                string[] arrDate = objProm.promMonthDate.Split(',');
                                if (arrDate != null && arrDate.Count() > 0)
                                {
                                    // Day.ToString() has no leading zero, so the list must hold
                                    // "5" rather than "05" for the fifth, and entries are compared
                                    // exactly without trimming.
                                    string currentDay = currentDate.Day.ToString();
                                    if (!string.IsNullOrEmpty(arrDate.ToList().Find(p => p.Equals(currentDay))))
                                    {
                                        isValid = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // True only when the grade, date range, hour and weekday or month-day checks all
            // passed and the day was not forbidden.
            return isValid;
        }

        /// <summary>
        /// 通过扫描类型获得对应的促销活动集合
        /// </summary>
        /// <param name="LstProm">所有的促销活动</param>
        /// <param name="scanType">扫描类型</param>
        /// <returns></returns>
        public static List<DrasaRia.ItemManage.Entity.PromHMaster> GetLstPromByCondition(List<DrasaRia.ItemManage.Entity.PromHMaster> LstProm, DrasaRia.Common.PromTypeEnum scanType)
        {
            // The result stays null for an empty or null input, or for a scanType that none of the
            // branches below handles, so callers must test for null rather than for an empty list.
            List<DrasaRia.ItemManage.Entity.PromHMaster> tmpPromList = null;

            if (LstProm == null || LstProm.Count == 0)
            {
                return tmpPromList;
            }
            // All here covers only SpecialPrice and CustPrice promotions, not every type. They are
            // ordered by PromType and then by PromCode, both descending.
            if (scanType == DrasaRia.Common.PromTypeEnum.All)
            {
                tmpPromList = LstProm.FindAll(p => p.PromTypeE == DrasaRia.Common.PromTypeEnum.SpecialPrice || p.PromTypeE == DrasaRia.Common.PromTypeEnum.CustPrice)
                                                   .OrderByDescending(p => p.PromType).ThenByDescending(p => p.PromCode).ToList();
            }
            if (scanType == DrasaRia.Common.PromTypeEnum.SpecialPrice)
            {
                tmpPromList = LstProm.FindAll(p => p.PromTypeE == DrasaRia.Common.PromTypeEnum.SpecialPrice)
                                .OrderByDescending(p => p.PromType).ThenByDescending(p => p.PromCode).ToList();
            }
            // Reduce promotions are ordered by spending threshold from largest to smallest, with a
            // null FullAmount treated as 0, and ties put the smaller ReduceAmount first. For
            // example, thresholds 200, null and 100 come out as 200, 100, null.
            if (scanType == DrasaRia.Common.PromTypeEnum.SpecialReduce)
            {
                tmpPromList = LstProm.FindAll(p => p.PromTypeE == DrasaRia.Common.PromTypeEnum.SpecialReduce)
                                .OrderByDescending(p => p.FullAmount.GetValueOrDefault()).ThenBy(p => p.ReduceAmount).ToList();
            }
            if (scanType == DrasaRia.Common.PromTypeEnum.SpecialBuyDiscount)
            {
                tmpPromList = LstProm.FindAll(p => p.PromTypeE == DrasaRia.Common.PromTypeEnum.SpecialBuyDiscount)
                                .OrderByDescending(p => p.PromType).ThenByDescending(p => p.PromCode).ToList();
            }
            if (scanType == DrasaRia.Common.PromTypeEnum.SpecialBuyReduce)
            {
                tmpPromList = LstProm.FindAll(p => p.PromTypeE == DrasaRia.Common.PromTypeEnum.SpecialBuyReduce)
                                .OrderByDescending(p => p.PromType).ThenByDescending(p => p.PromCode).ToList();
            }
            if (scanType == DrasaRia.Common.PromTypeEnum.VIPPrice)
            {
                // VIP price promotions are ordered by PromCode descending, with the newest
                // CreatedTime first among equal codes.
                tmpPromList = LstProm.FindAll(p => p.PromTypeE == DrasaRia.Common.PromTypeEnum.VIPPrice).OrderByDescending(p => p.PromCode).ThenByDescending(p => p.CreatedTime).ToList();
            }
            if (scanType == DrasaRia.Common.PromTypeEnum.VipReduce)
            {
                // As with SpecialReduce, the largest threshold leads, but ties are broken by the
                // newest CreatedTime instead of by ReduceAmount.
                tmpPromList = LstProm.FindAll(p => p.PromTypeE == DrasaRia.Common.PromTypeEnum.VipReduce).OrderByDescending(p => p.FullAmount.GetValueOrDefault()).ThenByDescending(p => p.CreatedTime).ToList();
            }
            // Among equal thresholds, the promotion with the higher PromItemCount comes first.
            if (scanType == DrasaRia.Common.PromTypeEnum.VipBuyDiscount)
            {
                //增加取整单满足条件数量的最大的一条我促销活动
                tmpPromList = LstProm.FindAll(p => p.PromTypeE == DrasaRia.Common.PromTypeEnum.VipBuyDiscount).OrderByDescending(p => p.FullAmount.GetValueOrDefault())
                                                                                                           .ThenByDescending(p => p.PromItemCount).ToList();
            }
            // The returned list is built by ToList, so its order is independent of LstProm, which
            // is left unsorted.
            return tmpPromList;
        }

        /// <summary>
        /// 员工价处理
        /// </summary>
        /// <param name="objCust">会员信息</param>
        /// <param name="objDetail">销售明细</param>
        /// <param name="returnVal">默认返回值</param>
        /// <returns></returns>
        private static decimal ComparePrice(DrasaRia.CustManage.Entity.CustMaster objCust, DrasaRia.ItemManage.Entity.SalesDetailMaster objDetail, decimal returnVal, List<DrasaRia.ItemManage.Entity.SalesDetailMaster> lstSalesDetail = null, decimal ttlRetailAmt = 0)
        {
            // result holds a GetVipPrice candidate, while returnVal is the fallback price and is
            // itself rewritten in some branches before the final return.
            decimal result = returnVal;
            DrasaRia.Common.BaseNoVNDisType eNoVNDisType = DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.NoVNDisType;
            DrasaRia.Common.BaseDisPriceCalcType eDissPriceCalcType = DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.DisPriceCalcType;

            // Without a member or a sales line, nothing is compared and the passed price comes
            // back unchanged.
            if (objCust != null && objDetail != null)
            {
                //1、比较会员折扣价 与 VIP流水价
                if (eDissPriceCalcType == DrasaRia.Common.BaseDisPriceCalcType.OneTime)
                {
                    // Under OneTime, the First, Max, Min and NoCalculate modes keep the passed
                    // price, and only the remaining modes can switch to retail.
                    if (eNoVNDisType == DrasaRia.Common.BaseNoVNDisType.First || eNoVNDisType == DrasaRia.Common.BaseNoVNDisType.Max
                        || eNoVNDisType == DrasaRia.Common.BaseNoVNDisType.Min || eNoVNDisType == DrasaRia.Common.BaseNoVNDisType.NoCalculate)
                    { //第一次与最低和最高和不计算都则为会员折扣价
                        return returnVal;
                    }
                    else
                    {
                        // A member whose ttlUseRecharge is below the BaseCustVal threshold pays
                        // the plain RetailPrice, e.g. a threshold of 100 and ttlUseRecharge of 80
                        // gives retail.
                        if (objCust.ttlUseRecharge < DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.BaseCustVal)
                        {
                            return objDetail.RetailPrice;
                        }
                        //2014-05-08 统计非会员消费次数
                        else if (eNoVNDisType == DrasaRia.Common.BaseNoVNDisType.NoVipNum)
                        {
                            // vipPrice is the order's retail subtotal only when a non-empty detail
                            // list and a positive ttlRetailAmt are both given. Otherwise it stays
                            // 0, and the check below can then trip only on a negative
                            // ttlUseRecharge. For example, ttlRetailAmt 500 against ttlUseRecharge
                            // 300 gives the retail price.
                            decimal vipPrice = 0;
                            if (lstSalesDetail != null && lstSalesDetail.Count > 0 && ttlRetailAmt > 0)
                            {
                                vipPrice = ttlRetailAmt;
                            }
                            //本次零售小计额大于会员可用额则为零售价
                            if (vipPrice > objCust.ttlUseRecharge)
                            {
                                return objDetail.RetailPrice;
                            }
                        }
                    }
                }
                //2、比较会员折扣价 与 VIP流水价
                if (eDissPriceCalcType == DrasaRia.Common.BaseDisPriceCalcType.CountPriceSwitch)
                {
                    // Under CountPriceSwitch, the early returns below either keep returnVal or
                    // give RetailPrice. Any path that passes them all ends with returnVal replaced
                    // by GetVipPrice at the bottom of this block.
                    if (eNoVNDisType == DrasaRia.Common.BaseNoVNDisType.First)
                    {
                        returnVal = GetVipPrice(objCust, objDetail, null);
                    }
                    // Max mode keeps the passed price when the member has no positive
                    // ttlUseRecharge.
                    if (eNoVNDisType == DrasaRia.Common.BaseNoVNDisType.Max && objCust.ttlUseRecharge <= 0)
                    {
                        return returnVal;
                    }
                    // Min mode keeps the passed price when the order's retail subtotal, computed
                    // as in the OneTime branch, exceeds ttlUseRecharge.
                    if (eNoVNDisType == DrasaRia.Common.BaseNoVNDisType.Min)
                    {
                        decimal vipPrice = 0;
                        if (lstSalesDetail != null && lstSalesDetail.Count > 0 && ttlRetailAmt > 0)
                        {
                            vipPrice = ttlRetailAmt;
                        }
                        if (vipPrice > objCust.ttlUseRecharge)
                        {
                            return returnVal;
                        }
                    }
                    if (eNoVNDisType == DrasaRia.Common.BaseNoVNDisType.NoCalculate
                        && objCust.ttlUseRecharge < DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.BaseCustVal)
                    {
                        return returnVal;
                    }
                    // Below the threshold, AgentDraw goes to RetailPrice, whereas NoCalculate
                    // keeps the passed price.
                    if (eNoVNDisType == DrasaRia.Common.BaseNoVNDisType.AgentDraw
                        && objCust.ttlUseRecharge < DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.BaseCustVal)
                    {
                        return objDetail.RetailPrice;
                    }
                    //2014-05-08 统计非会员消费次数
                    if (eNoVNDisType == DrasaRia.Common.BaseNoVNDisType.NoVipNum)
                    {
                        decimal vipPrice = 0;
                        if (lstSalesDetail != null && lstSalesDetail.Count > 0 && ttlRetailAmt > 0)
                        {
                            vipPrice = ttlRetailAmt;
                        }
                        //本次零售小计额大于会员可用额则为零售价
                        if (vipPrice > objCust.ttlUseRecharge)
                        {
                            return objDetail.RetailPrice;
                        }
                    }
                    returnVal = GetVipPrice(objCust, objDetail, null);
                }
                //3、比较会员折扣价 与 VIP流水价
                if (eDissPriceCalcType == DrasaRia.Common.BaseDisPriceCalcType.PriceLow)
                {
                    // Under PriceLow, each mode that reaches GetVipPrice uses it only when it is
                    // strictly below returnVal. For example, returnVal 90 and a VIP price of 85
                    // gives 85, while an equal or higher VIP price leaves returnVal.
                    if (eNoVNDisType == DrasaRia.Common.BaseNoVNDisType.First)
                    {
                        result = GetVipPrice(objCust, objDetail, null);
                        if (result < returnVal)
                        {
                            return result;
                        }
                    }
                    if (eNoVNDisType == DrasaRia.Common.BaseNoVNDisType.Max)
                    {
                        result = GetVipPrice(objCust, objDetail, null);
                        if (result < returnVal)
                        {
                            // Unlike the other modes, Max stores the lower VIP price in returnVal
                            // instead of returning it, and keeps the passed price when
                            // ttlUseRecharge is not positive. The setting is read again from
                            // SysConfig for these two checks.
                            DrasaRia.Common.BaseNoVNDisType tempNoVNDisType = DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.NoVNDisType;
                            if (tempNoVNDisType == DrasaRia.Common.BaseNoVNDisType.Max && objCust.ttlUseRecharge <= 0)
                            {
                                return returnVal;
                            }
                            if (tempNoVNDisType != DrasaRia.Common.BaseNoVNDisType.Min)
                            {
                                returnVal = result;
                            }
                        }
                    }
                    // Min first keeps the passed price when the subtotal exceeds ttlUseRecharge,
                    // and otherwise takes the lower VIP price.
                    if (eNoVNDisType == DrasaRia.Common.BaseNoVNDisType.Min)
                    {
                        decimal vipPrice = 0;
                        if (lstSalesDetail != null && lstSalesDetail.Count > 0 && ttlRetailAmt > 0)
                        {
                            vipPrice = ttlRetailAmt;
                        }
                        if (vipPrice > objCust.ttlUseRecharge)
                        {
                            return returnVal;
                        }
                        result = GetVipPrice(objCust, objDetail, null);
                        if (result < returnVal)
                        {
                            return result;
                        }
                    }
                    // Here NoCalculate needs ttlUseRecharge strictly above BaseCustVal, so a
                    // member exactly at the threshold keeps the passed price.
                    if (eNoVNDisType == DrasaRia.Common.BaseNoVNDisType.NoCalculate
                        && objCust.ttlUseRecharge > DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.BaseCustVal)
                    {
                        result = GetVipPrice(objCust, objDetail, null);
                        if (result < returnVal)
                        {
                            return result;
                        }
                    }
                    // AgentDraw below the threshold pays retail, and at or above it the lower VIP
                    // price wins.
                    if (eNoVNDisType == DrasaRia.Common.BaseNoVNDisType.AgentDraw)
                    {
                        if(objCust.ttlUseRecharge < DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.BaseCustVal)
                        {
                            return objDetail.RetailPrice;
                        }
                        result = GetVipPrice(objCust, objDetail, null);
                        if (result < returnVal)
                        {
                            return result;
                        }
                    }
                    //2014-05-08 统计非会员消费次数
                    if (eNoVNDisType == DrasaRia.Common.BaseNoVNDisType.NoVipNum)
                    {
                        // NoVipNum sends the line to RetailPrice when the subtotal exceeds
                        // ttlUseRecharge, and otherwise takes the lower VIP price.
                        decimal vipPrice = 0;
                        if (lstSalesDetail != null && lstSalesDetail.Count > 0 && ttlRetailAmt > 0)
                        {
                            vipPrice = ttlRetailAmt;
                        }
                        //本次零售小计额大于会员可用额则为零售价
                        if (vipPrice > objCust.ttlUseRecharge)
                        {
                            return objDetail.RetailPrice;
                        }
                        result = GetVipPrice(objCust, objDetail, null);
                        if (result < returnVal)
                        {
                            return result;
                        }
                    }
                }
            }
            // This is reached when no branch returned early. It gives the passed price, or
            // returnVal as rewritten by CountPriceSwitch or by PriceLow's Max mode.
            return returnVal;
        }
    }
}
