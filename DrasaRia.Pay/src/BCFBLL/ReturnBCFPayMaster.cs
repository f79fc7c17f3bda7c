namespace DrasaRia.Pay.BCFBLL
{
    /// <summary>
    /// Only the nested content object is mapped. Any other response fields are ignored during
    /// parsing.
    /// </summary>
    public class ReturnBCFPayMaster
    {
        public PayContent content { get; set; }
    }
    /// <summary>
    /// status holds one of the BCFPayCode trade states. id is the gateway trade number that a later
    /// refund sends as outTradeNo.
    /// </summary>
    public class PayContent
    {
        /// <summary>
        /// 必城付返回码
        /// </summary>
        public string returnCode { get; set; }
        /// <summary>
        /// 必城付返回描述
        /// </summary>
        public string returnMsg { get; set; }
        /// <summary>
        /// 商户流水号
        /// </summary>
        public string outTradeNo { get; set; }
        /// <summary>
        /// 交易状态：SUCCESS：支付成功；USERPAYING：用户支付中；WAITING：待付款；
        /// </summary>
        public string status { get; set; }
        /// <summary>
        /// 交易描述
        /// </summary>
        public string content { get; set; }
        /// <summary>
        /// 第三方交易号
        /// </summary>
        public string id { get; set; }
    }
}
