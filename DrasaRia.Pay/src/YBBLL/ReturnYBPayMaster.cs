/*
 * Reply shapes for YB pay, query, refund and payment-code user lookup, each wrapping its fields in
 * a result object.
 */
namespace DrasaRia.Pay.YBBLL
{
    /// <summary>
    /// 易宝支付、查询、退款返回
    /// </summary>
    public class ReturnYBPayMaster
    {
        /// <summary>
        /// Fields sit under result, so a reply without it leaves this null.
        /// </summary>
        public YBPayResultMaster result { get; set; }
    }

    public class YBPayResultMaster
    {
        /// <summary>
        /// 返回码(YBCode)
        /// </summary>
        public string code { get; set; }
        public string message { get; set; }
        /// <summary>
        /// 订单状态(YBCode)
        /// </summary>
        public string status { get; set; }
        public string orderId { get; set; }
        /// <summary>
        /// 银行(第三方)订单号
        /// </summary>
        public string bankOrderId { get; set; }
    }

    /// <summary>
    /// 易宝付款码查询用户ID返回
    /// </summary>
    public class ReturnYBOpenIDMaster
    {
        public YBOpenIDResultMaster result { get; set; }
    }

    public class YBOpenIDResultMaster
    {
        public string code { get; set; }
        /// <summary>
        /// 用户ID(openid)
        /// </summary>
        public string userId { get; set; }
    }
}
