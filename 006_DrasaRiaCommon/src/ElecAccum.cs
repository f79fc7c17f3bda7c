namespace DrasaRia.Common
{
    /// <summary>
    /// "正常累计：累计窗标签打印样式同正常打印样式"
    /// "连续累计：标签上的单价和金额为当前累计窗内单品的平均价格和累计金额"
    /// </summary>
    public enum ElecAccum
    {
       /// <summary>
       /// "正常累计：累计窗标签打印样式同正常打印样式",
       /// </summary>
        Nomal,
       /// <summary>
       /// "连续累计：标签上的单价和金额为当前累计窗内单品的平均价格和累计金额"
       /// </summary>
        Continu,
        No = 2,
        NotAccum = No,
        Y = 3,
        ZeorAndAccum = 4,
    }
}
