
namespace DrasaRia.Pay.KDLQBLL
{
    /// <summary>
    /// 口袋零钱返回码
    /// </summary>
    public class KDLQCode
    {
        /// <summary>
        ///成功
        /// </summary>
        public static readonly string KDLQCode00 = "00";
        /// <summary>
        ///交易不存在
        /// </summary>
        public static readonly string KDLQCode01 = "01";
        /// <summary>
        /// 失败
        /// </summary>
        public static readonly string KDLQCode02 = "02";
        /// <summary>
        /// 待支付
        /// </summary>
        public static readonly string KDLQpayStatusI = "I";
        /// <summary>
        /// 支付成功
        /// </summary>
        public static readonly string KDLQpayStatusP = "P";
        /// <summary>
        /// 已退款
        /// </summary>
        public static readonly string KDLQpayStatusR = "R";

    }
}
