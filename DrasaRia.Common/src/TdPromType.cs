namespace DrasaRia.Common
{
    /// <summary>
    /// 团购类型
    /// </summary>
    public enum TdPromType
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        Quantity = Count,
        /// <summary>
        /// 件数
        /// </summary>
        Count = 0,

        /// <summary>
        /// 金额
        /// </summary>
        Amt = 1,
        Amount = Amt,

        /// <summary>
        /// 组合
        /// </summary>
        Group = 2,
        C = 3,
        E = 4,
        Price = 5,
        Type_T = 6,
        W = 7,
    }
}
