namespace DrasaRia.Pay.WYFBLL
{
    /// <summary>
    /// 退款返回对象
    /// </summary>
    public class ReturnWYFRefundMaster
    {
        /// <summary>
        /// 交易返回码
        /// </summary>
        public string result_code { get; set; }

        /// <summary>
        /// 错误原因
        /// </summary>
        public string error_msg { get; set; }
        /// <summary>
        /// 处理状态
        /// 退款状态为“退款中”还需调用查询退款接口，请勿延用支付结果通知中指定的签名认证方式
        /// 0：退款exception
        /// 1：退款timeout，重试中
        /// 2：退款error，请检查入参
        /// 3：退款成功
        /// </summary>
        public string refund_status { get; set; }
    }
}
