namespace DrasaRia.Pay.LKLBLL
{
    /// <summary>
    /// Request data for the payment-code to openid lookup, as sent inside reqData.
    /// </summary>
    public class LKLOpenidMaster
    {
        /// <summary>
        /// 商户号
        /// </summary>
        public string mercId { get; set; }
        /// <summary>
        /// 终端号
        /// </summary>
        public string termNo { get; set; }
        /// <summary>
        /// 用户授权用的条码，18位纯数字
        /// </summary>
        public string authCode { get; set; }
        /// <summary>
        /// 微信公众号：010303，微信小程序：010304
        /// </summary>
        public string tradeCode { get; set; }
        /// <summary>
        /// 当交易代码为010304 时，此字段必需，填写小程序方向的appid
        /// </summary>
        public string subAppid { get; set; }
    }
}
