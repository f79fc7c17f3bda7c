namespace DrasaRia.Pay.BCFBLL
{
    /// <summary>
    /// Envelope shape of a gateway request. BCFPay builds the same fields as an anonymous object
    /// rather than using this type.
    /// </summary>
    public class BCFPayMaster<T>
    {
        /// <summary>
        /// 商户应用ID（必填）
        /// </summary>
        public string appId { get; set; }
        /// <summary>
        ///  用户会话标识 商户号或渠道appid（必填）
        /// </summary>
        public string userId { get; set; }
        /// <summary>
        /// 签名
        /// </summary>
        public string sign { get; set; }
        /// <summary>
        /// 签名类型
        /// </summary>
        public string signType { get; set; }
        /// <summary>
        /// 业务数据加密数据
        /// </summary>
        public T bizContent { get; set; }
    }
    //bizContent  业务数据加密数据
    public class bizContentPayMaster
    {
        /// <summary>
        /// 用户付款码 支付宝或微信付款码（必填）
        /// </summary>
        public string authCode { get; set; }
        /// <summary>
        /// 商户订单号 商户平台订单号，支持英文（必填）
        /// </summary>
        public string outTradeNo {get; set;}
        /// <summary>
        /// 支付总金额  单位为分 (必填）
        /// </summary>
        public string totalFee {get;set;}
    }

}
