namespace DrasaRia.Common
{
    /// <summary>
    /// 匹配条件类型
    /// </summary>
    public enum ConditionType
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        Null = None,
        /// <summary>
        /// None=0 is the default when no matching rule is set.
        /// </summary>
        None=0,
        /// <summary>
        /// 满足所有条件
        /// </summary>
        All=1,
        /// <summary>
        /// 满足其一条件
        /// </summary>
        One=2,
        ExcludeCate = 3,
        NoUse = 4,
        Referrals = 5,
        Total = 6,
    }
}
