/*
 * Holds one static readonly string code that marks a successful transaction.
 */
namespace DrasaRia.Pay.KGBLL
{
    public class KGPayCode
    {
        /// <summary>
        /// 交易成功
        /// </summary>
        public static readonly string KGCode00 = "0000";
    }
}
