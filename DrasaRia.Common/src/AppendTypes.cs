namespace DrasaRia.Common
{
    /// <summary>
    /// Values are set explicitly, so they can be stored or sent as numbers and stay stable if
    /// members are reordered.
    /// </summary>
    public enum AppendTypes
    {
        /// <summary>
        /// 正常销售
        /// </summary>
        None=0,
        /// <summary>
        /// 坏黑添加
        /// </summary>
        Append=1,
        /// <summary>
        /// 坏黑作废
        /// </summary>
        Cancel=2,
        /// <summary>
        ///  坏黑退单
        /// </summary>
        Return=3,
        /// <summary>
        /// 扫码
        /// </summary>
        TakeOrder=4
    }
}
