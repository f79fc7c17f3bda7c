/*
 * Serializable data carriers for coupon handling. There are plain rows (ComCoupon, CouponItems,
 * CouponStores), four response envelopes and two types with computed members. The envelopes share
 * msg, code, errorCode and Success and differ in the shape of data. ListCoupons builds a quoted,
 * comma-joined string from its ListDescription list and can carry one PosCoupondetail. CouponTip
 * turns its raw couponType code into an enum value and a display name through two parallel
 * if-chains. No member calls another member's logic, and each computed value is rebuilt on every
 * property read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrasaRia.Common;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// One coupon entry as carried in ComCouponData.data. Type, discount type and value are all
    /// strings here, so couponValue has to be parsed before any arithmetic, unlike CouponTip and
    /// PosCoupondetail, which hold it as decimal?.
    /// </summary>
    [Serializable]
    public class ComCoupon
    {
        public string storeId { get; set; }
        public string storeName { get; set; }
        public string couponName { get; set; }
        public string couponType { get; set; }
        public string couponTypeName { get; set; }
        public string couponDiscountType { get; set; }
        public string couponValue { get; set; }
        public string commonCode { get; set; }
        public string couponRemark { get; set; }
        /// <summary>
        /// 行号
        /// </summary>
        public int LineNo { get; set; }
        public bool Check { get; set; }
        public int SortNo { get; set; }
    }
    /// <summary>
    /// Envelope whose data is a single CouponH. CouponData, CouponDataPL and CouponLstData have
    /// identical other members, so the choice between them rests only on whether the payload is one
    /// CouponH, a list of CouponH or a list of PosCoupondetail.
    /// </summary>
    [Serializable]
    public class CouponData
    {
        /// <summary>
        /// 提示信息
        /// </summary>
        public string msg { get; set; }

        /// <summary>
        /// 提示代码：200请求成功,201请求失败,202数据警告,203数据异常
        /// </summary>
        public int code { get; set; }

        /// <summary>
        /// 优惠券明细
        /// </summary>
        public CouponH data { get; set; }

        /// <summary>
        /// 错误类型Code
        /// </summary>
        public int errorCode { get; set; }

        /// <summary>
        /// 提示信息类型
        /// </summary>
        public string warnMsgType { get; set; }

        /// <summary>
        /// 优惠券使用是否成功
        /// </summary>
        public bool Success { get; set; }
    }
    /// <summary>
    /// Same members as CouponData but data is a List&lt;CouponH&gt;; it has no initializer, so it
    /// reads null until assigned.
    /// </summary>
    [Serializable]
    public class CouponDataPL
    {
        /// <summary>
        /// 提示信息
        /// </summary>
        public string msg { get; set; }

        /// <summary>
        /// 提示代码：200请求成功,201请求失败,202数据警告,203数据异常
        /// </summary>
        public int code { get; set; }

        /// <summary>
        /// 优惠券明细
        /// </summary>
        public List<CouponH> data { get; set; }

        /// <summary>
        /// 错误类型Code
        /// </summary>
        public int errorCode { get; set; }

        /// <summary>
        /// 提示信息类型
        /// </summary>
        public string warnMsgType { get; set; }

        /// <summary>
        /// 优惠券使用是否成功
        /// </summary>
        public bool Success { get; set; }
    }
    /// <summary>
    /// Same envelope again with data typed as List&lt;PosCoupondetail&gt;, likewise null until
    /// assigned.
    /// </summary>
    [Serializable]
    public class CouponLstData
    {
        /// <summary>
        /// 提示信息
        /// </summary>
        public string msg { get; set; }

        /// <summary>
        /// 提示代码：200请求成功,201请求失败,202数据警告,203数据异常
        /// </summary>
        public int code { get; set; }

        /// <summary>
        /// 优惠券明细
        /// </summary>
        public List<PosCoupondetail> data { get; set; }

        /// <summary>
        /// 错误类型Code
        /// </summary>
        public int errorCode { get; set; }

        /// <summary>
        /// 提示信息类型
        /// </summary>
        public string warnMsgType { get; set; }

        /// <summary>
        /// 优惠券使用是否成功
        /// </summary>
        public bool Success { get; set; }
    }
    /// <summary>
    /// 券信息
    /// </summary>
    [Serializable]
    public class ListCoupons
    {
        /// <summary>
        /// ComCouponDetail主键ID
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 券类型
        /// </summary>
        public CouponTypeEnum CouponType { get; set; }
        /// <summary>
        /// 券额
        /// </summary>
        public decimal CouponAmt { get; set; }
        /// <summary>
        /// 券使用日期
        /// </summary>
        public string Validity { get; set; }

        /// <summary>
        /// 券号
        /// </summary>
        public string CouponNo { get; set; }
        /// <summary>
        /// 商品类型
        /// </summary>
        public string ItemType { get; set; }
        /// <summary>
        /// 商品Id
        /// </summary>
        public string ItemId { get; set; }
        /// <summary>
        /// 商品编码
        /// </summary>
        public string ItemCode { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string ItemName { get; set; }
        /// <summary>
        /// 商品分类主键ID
        /// </summary>
        public string CategoryId { get; set; }
        /// <summary>
        /// 商品分类编码
        /// </summary>
        public string CategoryCode { get; set; }
        /// <summary>
        /// 商品分类名称
        /// </summary>
        public string CategoryName { get; set; }
        /// <summary>
        /// 商品分类编码字符串
        /// </summary>
        public string strDescription
        {
            // Rebuilt on each read from ListDescription: ["A01","B02"] gives 'A01','B02' and ["X"]
            // gives 'X'.
            get
            {
                string quotedList = "";        // DESCRIPTION
                // Null and empty lists both skip the join and yield the empty string.
                // ListDescription starts as an empty list, so null only arises if a caller assigns
                // it.
                if (this.ListDescription != null && this.ListDescription.Count > 0)
                {
                    // string.Join puts the quote-comma-quote separator between items and the outer
                    // quotes close the first and last item, so every item ends up in its own quote
                    // pair.
                    quotedList = "'" + string.Join("','", ListDescription.ToArray()) + "'";
                }
                return quotedList;
            }
        }

        /// <summary>
        /// 最低消费金额
        /// </summary>
        public decimal? MinSalesAmt { get; set; }

        /// <summary>
        /// 是否开启最低消费
        /// 5:商品类别优惠券
        /// </summary>
        public bool IsOpenMinSales { get; set; }
        /// <summary>
        /// 统一密码
        /// </summary>
        public string commonCode { get; set; }
        #region 未持久化字段
        /// <summary>
        /// 券信息
        /// </summary>
        public PosCoupondetail Coupondetail { get; set; }

        /// <summary>
        /// 商品分类集合
        /// </summary>
        public List<string> ListDescription { get; set; } = new List<string>();

        /// <summary>
        /// 0:未包含任何折扣或折扣
        /// 1:削后
        /// </summary>
        public IncludeDis IsIncludeNoDis { get; set; } = IncludeDis.Discounted;

        /// <summary>
        /// 券值
        /// </summary>
        public decimal CouponValue { get; set; }

        /// <summary>
        /// 单品、类别使用限制
        /// 0：不限制
        /// </summary>
        public string limitSalesRange { get; set; } = "0";
        /// <summary>
        /// 是否开启统一券码
        /// 0：否，1：是
        /// </summary>
        public string isOpenCommonCode { get; set; } = "0";
        #endregion
    }
    /// <summary>
    /// Envelope for ComCoupon rows; unlike the three coupon envelopes above it has no warnMsgType
    /// member.
    /// </summary>
    [Serializable]
    public class ComCouponData
    {
        /// <summary>
        /// 提示信息
        /// </summary>
        public string msg { get; set; }

        /// <summary>
        /// 提示代码：200请求成功,201请求失败,202数据警告,203数据异常
        /// </summary>
        public int code { get; set; }

        /// <summary>
        /// 统一券码优惠券集合
        /// </summary>
        public List<ComCoupon> data { get; set; }

        /// <summary>
        /// 错误类型Code
        /// </summary>
        public int errorCode { get; set; }

        /// <summary>
        /// 请求是否成功
        /// </summary>
        public bool Success { get; set; }
    }
    /// <summary>
    /// Coupon summary carried with a message text; its enum type and type name are both derived
    /// from the raw couponType string on every read.
    /// </summary>
    [Serializable]
    public class CouponTip
    {
        /// <summary>
        /// 提供提示券号
        /// </summary>
        public string CouponNo { get; set; }
        /// <summary>
        /// 券名称
        /// </summary>
        public string CouponName { get; set; }

        /// <summary>
        /// 券类型
        /// </summary>
        public string couponType { get; set; }
        /// <summary>
        /// 券类型
        /// </summary>
        public CouponTypeEnum CouponType
        {
            // Codes "0" to "5" map in order onto the six deduct and discount enum values; any
            // other string, such as "" or "6", becomes giveCoupon. Equals is ordinal and
            // case-sensitive, so " 1" with a space also lands on giveCoupon. Because Equals is
            // called on couponType itself, it must be non-null before this is read, or a
            // NullReferenceException follows.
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
        /// 券类型名称
        /// </summary>
        /// <returns></returns>
        public string CouponTypeName
        {
            // Follows the same code order as CouponType, so a code added to one chain has to be
            // added to the other to keep name and enum in step. The final else names the give
            // coupon for every unlisted code, and a null couponType throws here as well.
            get
            {
                if (couponType.Equals("0"))
                {
                    return "全场抵扣券";
                }
                else if (couponType.Equals("1"))
                {
                    return "类别抵扣券";
                }
                else if (couponType.Equals("2"))
                {
                    return "单品抵扣券";
                }
                else if (couponType.Equals("3"))
                {
                    return "全场打折券";
                }
                else if (couponType.Equals("4"))
                {
                    return "类别打折券";
                }
                else if (couponType.Equals("5"))
                {
                    return "单品打折券";
                }
                else
                    return "赠送提货券";
            }
        }
        /// <summary>
        /// 券值
        /// </summary>
        public decimal? couponValue { get; set; }

        /// <summary>
        /// 信息提示
        /// </summary>
        public string MsgTip { get; set; }
    }
    /// <summary>
    /// Item row linked to a coupon through couponRefId; quantity and timestamps are kept as
    /// strings.
    /// </summary>
    [Serializable]
    public class CouponItems
    {
        public string id { get; set; }
        public string couponRefId { get; set; }
        public string itemType { get; set; }
        public string itemId { get; set; }
        public string itemCode { get; set; }
        public string itemName { get; set; }
        public string createdTime { get; set; }

        public string createdBy { get; set; }

        public string lastUpdateTime { get; set; }
        public string lastUpdateBy { get; set; }

        public string sysUpdateTime { get; set; }

        public string itemQty { get; set; }

        /// <summary>
        /// Initialized to 0, so a newly constructed row reads 0 rather than null.
        /// </summary>
        public int? isDelete { get; set; } = 0;
    }
    /// <summary>
    /// Store row linked to a coupon through couponRefId, one storeId per row.
    /// </summary>
    [Serializable]
    public class CouponStores
    {
        public string id { get; set; }
        public string couponRefId { get; set; }

        public string storeId { get; set; }

        public string createdTime { get; set; }

        public string createdBy { get; set; }

        public string lastUpdateTime { get; set; }
        public string lastUpdateBy { get; set; }

        public string sysUpdateTime { get; set; }

        /// <summary>
        /// Likewise starts at 0 on a newly constructed row.
        /// </summary>
        public int? isDelete { get; set; } = 0;
    }
}
