namespace DrasaRia.Common
{
    /// <summary>
    /// 券方案折扣类型
    /// </summary>
    public enum CouponDiscountTypeEnum
    {
        /// <summary>
        /// 可抵扣现金
        /// </summary>
        DeductibleCash = 0,
        /// <summary>
        /// 抵扣额度
        /// </summary>
        DeductionRatio = 1
    }
}
