namespace DrasaRia.Common
{
    /// <summary>
    /// "正常累计：累计窗标签打印样式同正常打印样式"
    /// "连续累计：标签上的单价和金额为当前累计窗内单品的平均价格和累计金额"
    /// </summary>
    public enum ElecAccum
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        No = Nomal,
        NotAccum = Nomal,
       /// <summary>
       /// "正常累计：累计窗标签打印样式同正常打印样式",
       /// </summary>
        Nomal = 0,
        Y = Continu,
       /// <summary>
       /// "连续累计：标签上的单价和金额为当前累计窗内单品的平均价格和累计金额"
       /// </summary>
        Continu = 1,
        ZeorAndAccum = 2,
    }
}
