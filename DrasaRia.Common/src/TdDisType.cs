namespace DrasaRia.Common
{
    /// <summary>
    /// 团购折扣方式类型
    /// </summary>
    public enum TdDisType
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        D = Discount,
        /// <summary>
        /// 折扣
        /// </summary>
        Discount = 0,
        /// <summary>
        /// 减价
        /// </summary>
        Reduction = 1,
        R = Reduction,
        /// <summary>
        /// 特价
        /// </summary>
        Special = 2,
        /// <summary>
        /// 一口价
        /// </summary>
        OnePrice = 3,
        M = 4,
        Type_D = 5,
        Type_F = 6,
        Type_Q = 7,
    }
}
