namespace DrasaRia.Common
{
    /// <summary>
    /// 商品数据是否包含折扣
    /// </summary>
    public enum IncludeDis
    {
        /// <summary>
        /// The members have implicit values: Zero is 0, One is 1, Two is 2.
        /// </summary>
        Zero,
        One,
        Two
    }
}
