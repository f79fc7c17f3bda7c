namespace DrasaRia.Common
{
    /// <summary>
    /// 匹配条件类型
    /// </summary>
    public enum ConditionType
    {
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
    }
}
