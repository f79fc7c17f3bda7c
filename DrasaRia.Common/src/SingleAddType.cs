namespace DrasaRia.Common
{
    /// <summary>
    /// 单项新品投
    /// </summary>
    public enum SingleAddType
    {
        /// <summary>
        /// Continue is 0 and is the default.
        /// </summary>
        Continue, // 连续
        End // 结束
    }
}
