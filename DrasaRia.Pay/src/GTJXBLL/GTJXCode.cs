using DrasaRia.Common;

namespace DrasaRia.Pay.GTJXBLL
{
    /// <summary>
    /// 状态码
    /// </summary>
    public class GTJXCode
    {
        public GTJXCode()
        {
        }
        /// <summary>
        /// 请求成功
        /// </summary>
        public static readonly string GTJXCodeSUCCESS = "SUCCESS";
        /// <summary>
        /// 交易处理中
        /// </summary>
        public static readonly string GTJXStatus202 = "202";
        /// <summary>
        /// 用户支付中
        /// </summary>
        public static readonly string GTJXStatus201 = "201";
    }
}
