namespace DrasaRia.Pay.JCBLL
{
    public class OrangeCode
    {
        /// <summary>
        /// status、result_code成功
        /// </summary>
        public static readonly string JCPay0 = "0";
        /// <summary>
        /// trade_state、refund_status_0成功
        /// </summary>
        public static readonly string JCSUCCESS = "SUCCESS";
        /// <summary>
        /// trade_state用户支付中
        /// </summary>
        public static readonly string JCUSERPAYING = "USERPAYING";
    }
}
