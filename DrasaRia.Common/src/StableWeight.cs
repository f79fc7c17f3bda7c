namespace DrasaRia.Common
{
    /// <summary>
    /// 稳定重量标志
    /// H:重量在0附近  S:重量闪烁 O:超载
    /// </summary>
    public enum StableWeight
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        Stable = StableOK,
        /// <summary>
        /// The values are explicit. Only StableOK, which is 0, marks a stable reading.
        /// </summary>
        StableOK = 0,
        StableNo = 1,
        Dynamic = StableNo,
    }
}
