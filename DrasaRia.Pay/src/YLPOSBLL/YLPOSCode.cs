namespace DrasaRia.Pay.YLPOSBLL
{
    /// <summary>
    /// 响应编码
    /// </summary>
    public class YLPOSCode
    {
        #region 展示响应码定义

        /// <summary>
        ///下单成功响应码
        /// </summary>
        public static readonly string YLPOSCode00 = "00";

        /// <summary>
        ///退款成功响应码
        /// </summary>
        public static readonly string YLPOSRefundCode00 = "00";

        /// <summary>
        ///交易未知状态
        /// </summary>
        public static readonly string YLPOSQueryCode0 = "0";

        /// <summary>
        ///交易未知状态
        /// </summary>
        public static readonly string YLPOSQueryCode1 = "1";

        /// <summary>
        ///交易成功
        /// </summary>
        public static readonly string YLPOSQueryCode2 = "2";

        #endregion
    }
}
