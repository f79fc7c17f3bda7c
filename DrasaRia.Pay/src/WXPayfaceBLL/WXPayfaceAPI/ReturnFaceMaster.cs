namespace DrasaRia.Pay.WXPayfaceBLL.WXPayfaceAPI
{
    /// <summary>
    /// 刷脸支付参数(各支付通道返回的调用凭证)
    /// </summary>
    public class ReturnFaceMaster
    {
        /// <summary>
        /// 错误码(PayCode.PaySUCCESS为成功)
        /// </summary>
        public string errCode { get; set; }
        /// <summary>
        /// 错误描述
        /// </summary>
        public string errMsg { get; set; }
        /// <summary>
        /// 调用凭证
        /// </summary>
        public string authinfo { get; set; }
        /// <summary>
        /// 公众号
        /// </summary>
        public string appid { get; set; }
        /// <summary>
        /// 商户号
        /// </summary>
        public string mch_id { get; set; }
        /// <summary>
        /// 子商户号
        /// </summary>
        public string sub_mch_id { get; set; }
    }
}
