namespace DrasaRia.Common
{
    /// <summary>
    /// 周期类型
    /// </summary>
    public enum PeriodTypeEnum
    {
        /// <summary>
        /// day has no note but is 0, which makes it the default.
        /// </summary>
        day = 0,
        week = 1, //每周
        month = 2 //每月
    }
}
