namespace DrasaRia.Common
{
    /// <summary>
    /// 团购类型
    /// </summary>
    public enum TdPromType
    {
        /// <summary>
        /// 件数
        /// </summary>
        Count,

        /// <summary>
        /// 金额
        /// </summary>
        Amt,

        /// <summary>
        /// 组合
        /// </summary>
        Group
    }
}
