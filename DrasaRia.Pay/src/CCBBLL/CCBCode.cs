namespace DrasaRia.Pay.CCBBLL
{
    /// <summary>
    /// Status codes returned by the bank; Y, N, U and Q describe a payment result, 00 and 02 a
    /// transaction result.
    /// </summary>
    public class CCBCode
    {
        /// <summary>
        /// Y 支付成功
        /// </summary>
        public readonly static string CCBCodeY= "Y";

        /// <summary>
        /// N 支付失败
        /// </summary>
        public readonly static string CCBCodeN= "N";

        /// <summary>
        /// U 转入轮询
        /// </summary>
        public readonly static string CCBCodeU = "U";

        /// <summary>
        /// Q 查询中
        /// </summary>
        public readonly static string CCBCodeQ = "Q";

        /// <summary>
        /// 00 交易成功
        /// </summary>
        public readonly static string CCBCode00= "00";

        /// <summary>
        /// 02 交易失败
        /// </summary>
        public readonly static string CCBCode02 = "02";
    }
}
