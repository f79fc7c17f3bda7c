namespace DrasaRia.Pay.HDBLL
{
    /// <summary>
    /// Payment reply; fields map by name from the JSON response.
    /// </summary>
    public class RetrunPayMaster
    {
        /// <summary>
        /// 返回结果
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 错误返回码
        /// </summary>
        public string errorCode { get; set; }
        /// <summary>
        /// 错误返回信息
        /// </summary>
        public string errorDesc { get; set; }
        /// <summary>
        /// 商户流水号
        /// </summary>
        public string outOrderNo { get; set; }
        /// <summary>
        /// 终端号字段
        /// </summary>
        public string snNo { get; set; }
        /// <summary>
        /// 返回支付成功或正在支付
        /// 支付状态（WAITPAY:等待支付；SUCCESS: 支付成功；FAILURE: 支付失败）
        /// </summary>
        public string tradeStatus { get; set; }
        /// <summary>
        /// 渠道订单号
        /// </summary>
        public string channelOrderNo { get; set; }
    }
}
