namespace DrasaRia.Pay.XABLL
{
    /// <summary>
    /// 退款返回对象
    /// </summary>
    public class ReturnRefundMaster
    {
        /// <summary>
        /// 状态码
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 状态描述
        /// </summary>
        public string message { get; set; }
        /// <summary>
        /// 退款返回内容
        /// </summary>
        public ReturnRefundData data { get; set; }
    }
    /// <summary>
    /// Same fields as ReturnPayData minus trpChannelId. orderStatus stays a string and is compared
    /// as text, not parsed as a number.
    /// </summary>
    public class ReturnRefundData
    {
        public string tradeId { get; set; }
        public string trpOrderId { get; set; }
        public string orderStatus { get; set; }
    }
}
