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
        DayAndSumLimit, //日限量+累计限量
        DATENOTLIMIT = None,
        NoLimitDate = None,
        DAY = VeryDay,
        按时段 = TimeRange,
        指定时段 = TimeRange,
        CountJoin = 6,
        EBaoCustPromDay = 7,
        EBaoCustomerDay = 8,
        EBaoDay = 9,
        EBaoProm = 10,
        EBaoPromDay = 11,
        Empty = 12,
        FRIDAY = 13,
        IllustrateTime = 14,
        MONDAY = 15,
        NoLimitCust = 16,
        PersonalLimit = 17,
        THURSDAY = 18,
        TIMES = 19,
        TUESDAY = 20,
        WEDNESDAY = 21,
        YF = 22,
        会员周期累计 = 23,
        会员每年 = 24,
        会员每月 = 25,
        周期累计不限次数 = 26,
        限时折扣 = 27,
    }
}
