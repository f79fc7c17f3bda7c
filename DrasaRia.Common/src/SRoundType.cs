namespace DrasaRia.Common
{
    /// <summary>
    /// 条码秤四舍五入方式
    /// </summary>
    public enum SRoundType
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        /// <summary>
        /// The values are: fen 0, jiao 1, yuan 2, round half 3.
        /// </summary>
        Zero = 0,//分
        One = 1,//角
        Jiao = One,
        Round_jiao = One,
        Two = 2,//元
        Integer = Two,
        toInt = Two,
        Three = 3,///四舍五入
        DOWN = 4,
        Decimal = 5,
        Decimal1 = 6,
        Decimal2 = 7,
        EnablePosition = 8,
        FenNotRound = 9,
        HalfUp = 10,
        NoRound = 11,
        None = 12,
        NotRound = 13,
        POS = 14,
        Round = 15,
        ROUND = Round,
        Round05 = 16,
        Round45 = 17,
        SINGLE_ROUNDING = 18,
        SSWZ = 19,
        Truncated = 20,
        Value_1 = 21,
        bhls = 22,
        bottom = 23,
        one = 24,
        stNo = 25,
        stRound = 26,
        two = 27,
        不四舍五入 = 28,
        不四舍五入也不分 = 29,
        不处理 = 30,
        不抹零 = 31,
        不操作 = 32,
        中国 = 33,
        向下舍入到分 = 34,
        四舍五入到分 = 35,
        按小数保留 = 36,
        整单抹零 = 37,
        直接截取到分 = 38,
        直接舍弃尾数 = 39,
        系统内部计算 = 40,
    }
}
