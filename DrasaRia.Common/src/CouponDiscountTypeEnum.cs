namespace DrasaRia.Common
{
    /// <summary>
    /// 券方案折扣类型
    /// </summary>
    public enum CouponDiscountTypeEnum
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        deductCash = DeductibleCash,
        /// <summary>
        /// 可抵扣现金
        /// </summary>
        DeductibleCash = 0,
        discountRatio = DeductionRatio,
        /// <summary>
        /// 抵扣额度
        /// </summary>
        DeductionRatio = 1,
        Count = 2,
        Full = 3,
        Off = 4,
        Value = 5,
    }
}
