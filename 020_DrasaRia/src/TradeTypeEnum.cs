namespace DrasaRia
{
    /// <summary>
    /// 交易方式
    /// </summary>
    public enum TradeTypeEnum
    {
        /// <summary>
        /// 零售
        /// </summary>
        Retail = 1,
        /// <summary>
        /// 服装
        /// </summary>
        Clothing = 3
    }
}
