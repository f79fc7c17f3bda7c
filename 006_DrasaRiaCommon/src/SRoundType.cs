namespace DrasaRia.Common
{
    /// <summary>
    /// 条码秤四舍五入方式
    /// </summary>
    public enum SRoundType
    {
        /// <summary>
        /// The values follow declaration order: fen 0, jiao 1, yuan 2, round half 3.
        /// </summary>
        Zero,//分
        One,//角
        Two,//元
        Three///四舍五入
    }
}
