/*
 * Holds a single boolean outcome in ReturnResult for callers to read.
 */
namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 储值卡支付结果
    /// </summary>
    public class ReturnMsg
    {
        public bool ReturnResult { get; set; }
    }
}
