namespace DrasaRia.Common
{
    /// <summary>
    /// 团购折扣方式类型
    /// </summary>
    public enum TdDisType
    {
        /// <summary>
        /// 折扣
        /// </summary>
        Discount,
        /// <summary>
        /// 减价
        /// </summary>
        Reduction,
        /// <summary>
        /// 特价
        /// </summary>
        Special,
        /// <summary>
        /// 一口价
        /// </summary>
        OnePrice
    }
}
