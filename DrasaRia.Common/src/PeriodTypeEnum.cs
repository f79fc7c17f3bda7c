namespace DrasaRia.Common
{
    /// <summary>
    /// 周期类型
    /// </summary>
    public enum PeriodTypeEnum
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        /// <summary>
        /// day has no note but is 0, which makes it the default.
        /// </summary>
        day = 0,
        Day = day,
        week = 1, //每周
        Week = week,
        month = 2, //每月
        Mon = month,
    }
}
