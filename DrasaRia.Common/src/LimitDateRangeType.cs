namespace DrasaRia.Common
{
    public enum LimitDateRangeType
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        DATENOTLIMIT = None,
        /// <summary>
        /// None is 0 and is the default. Reordering the members shifts every value.
        /// </summary>
        None = 0, //无限制
        NoLimitDate = None,
        VeryDay = 1, //每天限一次
        DAY = VeryDay,
        按时段 = TimeRange,
        指定时段 = TimeRange,
        TimeRange = 2, //时间段限制
        OrderLimit = 3, //单笔限量
        CumulativeLimit = 4, //累计限量
        DayAndSumLimit = 5, //日限量+累计限量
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
