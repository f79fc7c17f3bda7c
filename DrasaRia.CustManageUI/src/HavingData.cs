namespace DrasaRia.CustManageUI
{
    /// <summary>
    /// Members have no explicit values, so having=0, nothing=1, close=2; reordering changes them.
    /// </summary>
    public enum HavingData
    {
        /// <summary>
        /// 能进入内容
        /// </summary>
        having,
        /// <summary>
        /// 不能进入内容
        /// </summary>
        nothing,
        /// <summary>
        /// 叉掉不看
        /// </summary>
        close
    }
}
