namespace DrasaRia.Pay.WXPayfaceBLL.WXPayfaceAPI
{
    /// <summary>
    /// 微信刷脸支付结果
    /// </summary>
    public class ReturnPayMaster
    {
        /// <summary>
        /// 返回码(SUCCESS为成功)
        /// </summary>
        public string returnCode { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string returnMessage { get; set; }
        /// <summary>
        /// 第三方订单号
        /// </summary>
        public string transaction_id { get; set; }
    }
}
