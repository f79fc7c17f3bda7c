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
        /// <summary>
        /// Stored values are Auto=0 and Manual=1, which differ from the 1 and 2 named in the
        /// summary.
        /// </summary>
        Auto=0,
        Manual=1
    }
}
