/*
 * Holds one coupon definition as flat string codes and nullable amounts, and derives typed enums,
 * flags and display labels from those codes through read-only properties that read the raw fields
 * on every call. Changing a code such as couponType therefore changes CouponTypeE, OverlapQty,
 * OverlapFlag and UseCondition together. OverlapQty both reads and writes overlapQty through a
 * rule that depends on CouponTypeE, so couponType has to hold its final value before OverlapQty is
 * assigned. sendCouponH wraps a list of these coupons.
 */
using DrasaRia.Common;
using DrasaRia.SysManage.Entity;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;


namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// A coupon record whose raw codes are kept as strings; the capitalised read-only properties
    /// below turn those codes into labels, flags and enums.
    /// </summary>
    [Serializable]
    public class CouponH
    {

        public string id
        {
            get;
            set;
        }

        /// <summary>
        /// 店铺ID
        /// </summary>
        public string storeId
        {
            get;
            set;
        }

        /// <summary>
        /// 优惠券名称
        /// </summary>
        public string couponName
        {
            get;
            set;
        }

        /// <summary>
        /// 优惠券编码
        /// </summary>
        public string couponNo
        {
            get;
            set;
        }

        /// <summary>
        /// 券类型（0代金券、1折扣券、2赠送券 3满赠券 4全场折扣券 5满折券）
        /// </summary>
        public string couponType
        {
            get;
            set;
        }

        /// <summary>
        /// 券类型名称
        /// </summary>
        public string couponTypeName
        {
            get;
            set;
        }

        /// <summary>
        /// 折扣方式（0抵扣现金、1折扣比例、2抵扣完结点击确定）
        /// </summary>
        public string couponDiscountType
        {
            get;
            set;
        }

        public string DiscountTypeName
        {
            get
            {
                // A null or empty code is treated like "0", so only a non-empty code other than
                // "0" yields the ratio label; for example "1" and "2" both give the ratio label.
                if (!string.IsNullOrEmpty(couponDiscountType))
                {
                    if (couponDiscountType.Equals("0"))
                    {
                        return "抵扣现金";
                    }
                    else
                    {
                        return "折扣比例";
                    }
                }
                else
                {
                    return "抵扣现金";
                }
            }
        }

        /// <summary>
        /// 优惠券价值 百分比折扣为折扣值
        /// </summary>
        public decimal? couponValue
        {
            get;
            set;
        }

        /// <summary>
        /// 适用范围（0 实体店,1 线上,2 会员专享）
        /// </summary>
        public string suitRange
        {
            get;
            set;
        }

        public string SuitRange
        {
            get
            {
                // Null, empty and "0" share one label, and "1" has its own; every other non-empty
                // code, such as "2" or "9", falls through to the third label.
                if (!string.IsNullOrEmpty(suitRange))
                {
                    if (suitRange.Equals("0"))
                    {
                        return "实体店";
                    }
                    if (suitRange.Equals("1"))
                    {
                        return "线上";
                    }
                    return "会员专享";
                }
                else
                {
                    return "实体店";
                }
            }

        }

        /// <summary>
        /// 是否限定门店最低消费金额，1是、0否
        /// </summary>
        public string openMinSales
        {
            get;
            set;
        }

        public bool IsOpenMinSales
        {
            get
            {
                // True only for exactly "1"; null, empty, "0" and any other text all give false.
                bool minSalesOn = false;
                if (!string.IsNullOrEmpty(openMinSales))
                {
                    if (openMinSales.Equals("0"))
                    {
                        minSalesOn = false;
                    }
                    else if (openMinSales.Equals("1"))
                    {
                        minSalesOn = true;
                    }
                }
                else
                {
                    minSalesOn = false;
                }
                return minSalesOn;

            }
        }

        /// <summary>
        /// 门店最低消费金额
        /// </summary>
        public decimal? minSalesAmt
        {
            get;
            set;
        }

        /// <summary>
        /// 开始日期时间
        /// </summary>
        public string startDate
        {
            get;
            set;
        }

        /// <summary>
        /// 结束日期时间
        /// </summary>
        public string endDate
        {
            get;
            set;
        }

        /// <summary>
        /// 多券叠加（0,1,）
        /// </summary>
        public string overlapDiscout
        {
            get;
            set;
        }

        /// <summary>
        /// 多券叠加，是否允许打折叠加
        /// </summary>
        public bool isOverlapDiscout
        {
            get
            {
                // Written as "1".Equals so that a null overlapDiscout gives false instead of
                // throwing.
                return "1".Equals(overlapDiscout);
            }
        }

        /// <summary>
        /// 是否自动PC打印
        /// </summary>
        public string autoPCPrint
        {
            get;
            set;
        }

        /// <summary>
        /// 优惠券对应的周期类型（day,week,mon）
        /// </summary>
        public string periodType
        {
            get;
            set;
        }

        /// <summary>
        /// 周期类型对应日期（周期类型public为day时对应日期 1~31;周期类型为week时对应日期1~7）
        /// </summary>
        public string periodDate
        {
            get;
            set;
        }

        /// <summary>
        /// 优惠券对应的时间段 08:00-12:00|12:00-00:00
        /// </summary>
        public string periodTime
        {
            get;
            set;
        }

        /// <summary>
        /// 优惠券排除的日期
        /// </summary>
        public string excludeDate
        {
            get;
            set;
        }

        /// <summary>
        /// 是否允许销售，0否，1是(折扣卷、赠送卷适用)
        /// </summary>
        public string allowSales
        {
            get;
            set;
        }

        public string AllowSales
        {
            get
            {
                // Null, empty and "0" give the no label; any other non-empty value gives the yes
                // label.
                if (!string.IsNullOrEmpty(allowSales))
                {
                    if (allowSales.Equals("0"))
                    {
                        return "否";
                    }
                    else
                    {
                        return "是";
                    }
                }
                else
                {
                    return "否";
                }
            }
        }

        /// <summary>
        /// 优惠券售价（折扣卷、赠送卷适用）
        /// </summary>
        public decimal? couponRetialPrice
        {
            get;
            set;
        }

        /// <summary>
        /// 删除标志
        /// </summary>
        public int? isDelete
        {
            get;
            set;
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string createdTime
        {
            get;
            set;
        }

        /// <summary>
        /// 创建人员
        /// </summary>
        public string createdBy
        {
            get;
            set;
        }

        /// <summary>
        /// 最后更新时间
        /// </summary>
        public string lastUpdateTime
        {
            get;
            set;
        }

        /// <summary>
        /// 最后更新人员
        /// </summary>
        public string lastUpdateBy
        {
            get;
            set;
        }

        /// <summary>
        /// 系统更新时间
        /// </summary>
        public string sysUpdateTime
        {
            get;
            set;
        }

        public CouponTypeEnum CouponTypeE
        {
            get
            {
                // Calls Equals on couponType, so couponType must be non-null before this is read;
                // a code outside "0" to "5" maps to CouponTypeEnum.Null. OverlapQty, OverlapFlag
                // and UseCondition call this getter, so they carry the same precondition.
                if (couponType.Equals("0"))
                {
                    return CouponTypeEnum.Voucher;
                }
                else if (couponType.Equals("1"))
                {
                    return CouponTypeEnum.Discount;
                }
                else if (couponType.Equals("2"))
                {
                    return CouponTypeEnum.GiveFood;
                }
                else if (couponType.Equals("3"))
                {
                    return CouponTypeEnum.FullGive;
                }
                else if (couponType.Equals("4"))
                {
                    return CouponTypeEnum.FullDiscount;
                }
                else if (couponType.Equals("5"))
                {
                    return CouponTypeEnum.RecDisount;
                }
                return CouponTypeEnum.Null;
            }
        }

        public PeriodTypeEnum PeriodTypeE
        {
            get
            {
                // periodType must be non-null; anything other than "day" or "week", including
                // "mon" or an empty string, gives PeriodTypeEnum.Mon.
                if (periodType.Equals("day"))
                {
                    return PeriodTypeEnum.Day;
                }
                else if (periodType.Equals("week"))
                {
                    return PeriodTypeEnum.Week;
                }
                else
                {
                    return PeriodTypeEnum.Mon;
                }

            }
        }

        public CouponDiscountTypeEnum CouponDiscountTypeE
        {
            get
            {
                // Unlike DiscountTypeName, this calls Equals on couponDiscountType directly, so it
                // needs a non-null value; every code other than "0" maps to discountRatio.
                if (couponDiscountType.Equals("0"))
                {
                    return CouponDiscountTypeEnum.deductCash;
                }
                else
                {
                    return CouponDiscountTypeEnum.discountRatio;
                }
            }
        }

        /// <summary>
        /// The store, item and detail collections are not initialised here, so they stay null until
        /// a caller or deserializer fills them.
        /// </summary>
        public List<CouponStores> couponStores
        {
            get;
            set;
        }

        public List<CouponItems> couponItems
        {
            get;
            set;
        }

        public PosCoupondetail posCoupondetail
        {
            get;
            set;
        }

        public int LineNo { get; set; }

        public Image ChoiceImage { get; set; }

        //包含的菜品属性
        public string includeNoDis
        { get; set; }

        public IncludeDis IncludeNoDis
        {
            get {
                // Starts from UnIncludeLargeTab, which stays for null, empty, "1" and any unlisted
                // code; only "0" and "2" change the result.
                IncludeDis includeDis = IncludeDis.UnIncludeLargeTab;
                if (!string.IsNullOrEmpty(includeNoDis))
                {
                    if (includeNoDis.Equals("0"))
                    {
                        includeDis = IncludeDis.UnIncludeItem;
                    }
                    else if (includeNoDis.Equals("2"))
                    {
                        includeDis = IncludeDis.UnIncludeSmallTab;
                    }
                }
                return includeDis;
            }
        }

        /// <summary>
        /// 限制销售范围 0/null限制  1不限制销售
        /// </summary>
        public string limitSalesRange
        { get; set; }

        public bool IsSalesRange
        {
            get
            {
                // Defaults to true, so null, empty and "0" all mean the sales range is limited;
                // only "1" turns the limit off.
                bool isSale = true;
                if (!string.IsNullOrEmpty(limitSalesRange))
                {
                    if (limitSalesRange.Equals("1"))
                    {
                        isSale = false;
                    }
                }
                return isSale;
            }
        }
        //发送优惠券到wm
        public string posSendCoupon
        {
            get;
            set;
        }

        //pos优惠内同时生成 优惠券类型 是否支持客户联券（1、0）
        public string posSupportCust
        {
            get;
            set;
        }
        //pos优惠券内同时生成优惠类型 可用以抵扣的订单金额（账单总额/账单净额）
        public string posCheckAmt
        {
            get;
            set;
        }
        //pos优惠券内同时生成优惠类型 金额
        public decimal? posSalesAmt
        {
            get;
            set;
        }
        //pos优惠券内同时生成优惠类型 打印模板
        public string posPrintTemplate
        {
            get;
            set;
        }

        //pos优惠券内同时生成优惠类型 有效期
        public string validityTerm
        {
            get;
            set;
        }

        //pos优惠券内同时生成优惠类型 是否整单打印
        public int? posIsPrintCoupon
        {
            get;
            set;
        }

        //开启公共码
        public string isOpenCommonCode
        {
            get;
            set;
        }

        //公共券码
        public string commonCode
        {
            get;
            set;
        }

        //排除支付方式
        public string excludePayJson
        {
            get;
            set;
        }

        //满减满折 限制结账后 销售量
        public decimal? limitCheckSalesQty
        {
            get;
            set;
        }

        //满减满折 限制结账后 销售量 规则 ：小于（0）  大于等于（1）
        public int? limitCheckRule
        {
            get;
            set;
        }
        //全场满值 优惠券叠加 1 可叠加 0/null 不可叠加
        public string couponRuleSpe
        {
            get;
            set;
        }

        //叠加数量
        public string overlapQty
        {
            get;set;
        }

        /// <summary>
        /// 叠加数量 （优惠券类型为0.1.2类型时使用）
        /// </summary>
        public string OverlapQty
        {
            get {
                // For voucher, discount and gift coupons (codes 0, 1 and 2), returns the stored
                // count with null turned into an empty string; every other type reports "0"
                // whatever overlapQty holds.
                string overlap = "0";
                if (CouponTypeE == CouponTypeEnum.Voucher || CouponTypeE == CouponTypeEnum.Discount || CouponTypeE == CouponTypeEnum.GiveFood)
                {
                    overlap = overlapQty == null ? "" : overlapQty;
                }
                return overlap;
            }
            set {
                // Stores "0" first and overwrites it only for types 0, 1 and 2, so assigning "3"
                // to a full-give coupon stores "0". Because the type is checked at assignment
                // time, couponType must already hold its final value, or the assigned count is
                // replaced by "0".
                overlapQty = "0";
                if (CouponTypeE == CouponTypeEnum.Voucher || CouponTypeE == CouponTypeEnum.Discount || CouponTypeE == CouponTypeEnum.GiveFood)
                {
                    overlapQty = value == null ? "" : value;
                }
            }
        }

        /// <summary>
        /// 叠加开关flag 
        /// </summary>
        public bool OverlapFlag
        {
            get {
                // Reads through OverlapQty, so it is true only for types 0, 1 and 2 whose count is
                // exactly "1"; a count of "2", or any other coupon type, gives false.
                bool overlapOn = false;
                if (!string.IsNullOrEmpty(OverlapQty))
                {
                    if (OverlapQty.Equals("1"))
                    {
                        overlapOn = true;
                    }
                }
                return overlapOn;
            }
        }

        //满减满折 是否排除参与促销菜 0/null 不排除  1排除
        public string isExcludePromItems
        {
            get;
            set;
        }

        /// <summary>
        /// 满减满折 是否排除参与促销菜开关flag
        /// </summary>
        public bool ExcludeProm
        {
            get {
                // True only for exactly "1"; null, empty and "0" keep the default false.
                bool excludeOn = false;
                if (!string.IsNullOrEmpty(isExcludePromItems))
                {
                    if (isExcludePromItems.Equals("1"))
                    {
                        excludeOn = true;
                    }
                }

                return excludeOn;
            }
        }

        //使用条件
        public string useCondition1
        {
            get;
            set;
        }

        public ConditionType UseCondition
        {
            get {
                // Only the voucher, full-give, discount and full-discount types get a condition:
                // "1" maps to Referrals, and anything else, including null, maps to Total. The
                // gift type and the remaining types stay ConditionType.Null.
                ConditionType condition = ConditionType.Null;
                if (CouponTypeE == CouponTypeEnum.Voucher || CouponTypeE == CouponTypeEnum.FullGive || CouponTypeE == CouponTypeEnum.Discount || CouponTypeE == CouponTypeEnum.FullDiscount)
                {
                    if (!string.IsNullOrEmpty(useCondition1) && useCondition1.Equals("1"))
                    {
                        condition = ConditionType.Referrals;
                    }
                    else
                    {
                        condition = ConditionType.Total;
                    }
                }
                return condition;
            }
        }

    }

    /// <summary>
    /// Carries a batch of coupons in sendCoupondetails; the list is not created here, so it is null
    /// until assigned.
    /// </summary>
    public class sendCouponH
    {
        public List<CouponH> sendCoupondetails { get; set; }
    }


}
