namespace DrasaRia.Common
{
    /// <summary>
    /// 商品数据是否包含折扣
    /// </summary>
    public enum IncludeDis
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        /// <summary>
        /// The values are: Zero is 0, One is 1, Two is 2.
        /// </summary>
        Zero = 0,
        UnIncludeItem = Zero,
        One = 1,
        UnIncludeLargeTab = One,
        UnIncludeSmallTab = Two,
        Two = 2,
        Discounted = 3,
        Include = 4,
        No = 5,
        NoInclude = 6,
        Yes = 7,
    }
}
