namespace DrasaRia.Common
{
    /// <summary>
    /// 设置了自动确定
    /// 
    ///1:自动确定
    ///2：手动确认
    /// </summary>
    public enum ElecAutoConfirm
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        自动确认重量 = Auto,
        /// <summary>
        /// Stored values are Auto=0 and Manual=1, which differ from the 1 and 2 named in the
        /// summary.
        /// </summary>
        Auto=0,
        Manual=1,
    }
}
