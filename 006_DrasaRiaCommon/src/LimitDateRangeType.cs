namespace DrasaRia.Common
{
    public enum LimitDateRangeType
    {
        /// <summary>
        /// None is 0 and is the default. Reordering the members shifts every value.
        /// </summary>
        None, //无限制
        VeryDay, //每天限一次
        TimeRange, //时间段限制
        OrderLimit, //单笔限量
        CumulativeLimit, //累计限量
        DayAndSumLimit //日限量+累计限量
    }
}
