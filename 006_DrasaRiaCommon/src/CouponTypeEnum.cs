namespace DrasaRia.Common
{
    /// <summary>
    /// 券方案类型
    /// </summary>
    public enum CouponTypeEnum
    {
        /// <summary>
        /// 0整单抵用
        /// </summary>
        FullCourtDeduction = 0,

        /// <summary>
        /// 1品类抵用
        /// </summary>
        CategoryDeduction = 1,
        /// <summary>
        /// 2单品抵用
        /// </summary>
        SingleDeduction = 2,
        /// <summary>
        /// 3整单折扣
        /// </summary>
        FullDiscount = 3,
        /// <summary>
        /// 4品类折扣
        /// </summary>
        CategoryDiscount = 4,
        /// <summary>
        /// 5指定单品折扣
        /// </summary>
        SingleDiscount = 5,
        /// <summary>
        /// 6赠品包
        /// </summary>
        GiftCoupons = 6

    }
}
