namespace DrasaRia.Common
{
    /// <summary>
    /// 比率方式
    /// </summary>
    public enum RatioPays
    {
        /// <summary>
        /// The values follow declaration order, 0 to 3, matching the numbers in the notes.
        /// </summary>
        Zero, //0 无职业
        One, //1 实体
        Two, //2 外部
        Three, //3 删除
        AdPriorityLowSales = 4,
        AllAmt = 5,
        CustLevel = 6,
        OrderAmountRatio = 7,
        SHOPING_CARD = 8,
        YJZF = 9,
        passive = 10,
    }
}
