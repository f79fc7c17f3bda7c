using DrasaRia.API;

namespace DrasaRia.Pay.JSNSBLL
{
    /// <summary>
    /// 江苏农商行支付相关常量定义
    /// </summary>
    public class JSNSPayCode
    {
        /// <summary>
        /// 响应码-成功
        /// </summary>
        public static readonly string JSNSCd000000 = "000000";


        /// <summary>
        /// 业务状态-I:初始 P:扣款中 S:扣款完成
        /// </summary>
        public static readonly string JSNSStsCdI = "I";

        /// <summary>
        /// P:扣款中
        /// </summary>
        public static readonly string JSNSStsCdP = "P";

        /// <summary>
        /// S:扣款完成
        /// </summary>
        public static readonly string JSNSStsCdS = "S";
    }
}
