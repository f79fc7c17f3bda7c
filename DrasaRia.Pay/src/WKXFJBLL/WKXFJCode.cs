namespace DrasaRia.Pay.WKXFJBLL
{
    /// <summary>
    /// Fixed transaction codes for the stored-value card service. Member names do not match their
    /// values: WKCode03 holds "05", and WKCode05 holds "6B".
    /// </summary>
    public class WKXFJCode
    {
        public WKXFJCode()
        {

        }

        /// <summary>
        /// 查询码
        /// </summary>
        public static readonly string WKCode00 = "00";

        /// <summary>
        /// D0交易码
        /// </summary>
        public static readonly string WKCode01 = "01";

        /// <summary>
        /// 充值码
        /// </summary>
        public static readonly string WKCode03 = "05";

        /// <summary>
        /// 退货交易码
        /// </summary>
        public static readonly string WKCode05 = "6B";

        /// <summary>
        /// 扣款充值码
        /// </summary>
        public static readonly string WKCodeAB = "AB";

    }
}
