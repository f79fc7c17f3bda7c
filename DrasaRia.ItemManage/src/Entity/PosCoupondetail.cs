/*
 * Holds one issued coupon as a row: ids, coupon number, activation and usage flags, customer,
 * validity dates, amounts, type and discount codes, and use limits. A trailing region adds a line
 * number, two CouponH references and an exclusion flag. Lists of these rows form the data of
 * CouponLstData, and ListCoupons can hold one in Coupondetail. Three read-only properties turn raw
 * string codes into typed values on each read: CouponType, DiscountTypeName and ExcludeProm.
 * CouponType follows the same chain as CouponTip; the other members are plain auto-properties.
 */
using System;
using DrasaRia.Common;
using System.Drawing;
using DrasaRia.SysManage;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// 实体类PosCoupondetail 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    /// 
    [Serializable]
    public class PosCoupondetail
    {
        /// <summary>
        /// 主键
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 门店ID
        /// </summary>
        public string storeId { get; set; }

        public string couponRefId { get; set; }

        public string couponDesignId { get; set; }

        /// <summary>
        /// 券号
        /// </summary>
        public string couponNo { get; set; }

        public string activeStatus { get; set; }

        public string activeDate { get; set; }

        /// <summary>
        /// Status flags such as this one are kept as strings, so any check against them compares
        /// text.
        /// </summary>
        public string isUsed { get; set; }

        public string usedStoreId { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }

        public string custId { get; set; }

        public string custCode { get; set; }

        public string custName { get; set; }

        /// <summary>
        /// 是否删除
        /// </summary>
        public int? isDelete { get; set; }

        public string createdTime { get; set; }

        public string createdBy { get; set; }

        public string lastUpdateTime { get; set; }

        public string lastUpdateBy { get; set; }

        public string sysUpdateTime { get; set; }

        /// <summary>
        /// 券名称
        /// </summary>
        public string couponName { get; set; }

        /// <summary>
        /// Validity period and dates are strings; nothing in this class parses or orders them.
        /// </summary>
        public string termValidity { get; set; }

        public string startDate { get; set; }

        public string endDate { get; set; }

        /// <summary>
        /// 实际金额
        /// </summary>
        public decimal? couponRetialPriceStr { get; set; }

        /// <summary>
        /// 老实际金额
        /// </summary>
        public decimal? oldCouponRetialPrice { get; set; }

        /// <summary>
        /// 失效时间
        /// </summary>
        public string expirationDate { get; set; }

        /// <summary>
        /// coupondetail 表Id
        /// </summary>
        public string couponId { get; set; }

        /// <summary>
        /// couponDetailId
        /// </summary>
        public string couponDetailId { get; set; }

        public decimal? salesPrice { get; set; }

        public string couponPurDetailId { get; set; }

        /// <summary>
        /// 券类型
        /// </summary>
        public string couponType { get; set; }
        /// <summary>
        /// 券类型
        /// </summary>
        public CouponTypeEnum CouponType
        {
            // Codes "0" to "5" map in order to the six deduct and discount values, and anything
            // else maps to giveCoupon. The comparison is ordinal and case-sensitive. A null
            // couponType throws NullReferenceException because Equals is called on it. The chain
            // matches CouponTip.CouponType, so a new code has to be added in both places to keep
            // them agreeing.
            get
            {
                if (couponType.Equals("0"))
                {
                    return CouponTypeEnum.wholeDeductCoupon;
                }
                else if (couponType.Equals("1"))
                {
                    return CouponTypeEnum.lbDeductCoupon;
                }
                else if (couponType.Equals("2"))
                {
                    return CouponTypeEnum.singleDeductCoupon;
                }
                else if (couponType.Equals("3"))
                {
                    return CouponTypeEnum.wholeDiscountCoupon;
                }
                else if (couponType.Equals("4"))
                {
                    return CouponTypeEnum.lbDiscountCoupon;
                }
                else if (couponType.Equals("5"))
                {
                    return CouponTypeEnum.singleDiscountCoupon;
                }
                else
                    return CouponTypeEnum.giveCoupon;
            }
        }

        /// <summary>
        /// 券值
        /// </summary>
        public decimal? couponValue { get; set; }

        /// <summary>
        /// 选择图片
        /// </summary>
        public Image ChoiceImage { get; set; }

        /// <summary>
        /// 优惠券是否选中
        /// </summary>
        public bool Check { get; set; }

        /// <summary>
        /// 券类别名称
        /// </summary>
        /// <returns></returns>
        public string couponTypeName { get; set; }

        /// <summary>
        /// 券折率类型 0：固定金额，1：折扣比率
        /// </summary>
        public string couponDiscountType { get; set; }

        /// <summary>
        /// 折扣方式名称
        /// </summary>
        public string DiscountTypeName
        {
            // Null, "" and exactly "0" give the cash-deduction label. Any other non-empty value,
            // such as "1" or "2", gives the discount-ratio label, so unknown codes show as ratio
            // coupons.
            get
            {
                if (!string.IsNullOrEmpty(this.couponDiscountType) && !this.couponDiscountType.Equals("0"))
                {
                    return "折扣比例";
                }
                else
                    return "抵扣现金";
            }
        }

        /// <summary>
        /// 主键列字符
        /// </summary>
        public string KeyColumn { get; set; }
        /// <summary>
        /// 统一码主表Id
        /// </summary>
        public string commonCode { get; set; }
        /// <summary>
        /// 是否开启统一券码
        /// 0：否，1：是
        /// </summary>
        public string isOpenCommonCode { get; set; }

        /// <summary>
        /// 使用限制类型
        /// 0：无限制, 1：限定日使用次数，2：可使用次数
        /// </summary>
        public string usedLimitType { get; set; }
        /// <summary>
        /// 每日限制使用次数
        /// </summary>
        public int? dayUsedLimitQty { get; set; }
        /// <summary>
        /// 已使用次数
        /// </summary>
        public int? usedQty { get; set; }
        /// <summary>
        /// 剩余次数
        /// </summary>
        public int? remainQty { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string note { get; set; }

        #region 未保存到数据库需要

        /// <summary>
        /// 行号
        /// </summary>
        public int LineNo { get; set; }
        
        /// <summary>
        /// 各门店优惠券主表
        /// </summary>
        public CouponH couponH { get; set; }
        /// <summary>
        /// POS 本地优惠券主表
        /// </summary>
        public CouponH posCouponh { get; set; }
        /// <summary>
        /// isExcludePromItems
        /// </summary>
        public string isExcludePromItems { get; set; }

        /// <summary>
        /// 排除活动商品
        /// </summary>
        public bool ExcludeProm
        {
            // True only when isExcludePromItems is exactly "1"; null, "", "0", " 1" and "true" all
            // give false.
            get
            {
                bool _excludePromItems = false;
                if (!string.IsNullOrEmpty(this.isExcludePromItems) && this.isExcludePromItems.Equals("1"))
                {
                    _excludePromItems = true;
                }
                return _excludePromItems;
            }            
        }
        #endregion
    }
}
