namespace DrasaRia.Pay.HDBLL
{
    /// <summary>
    /// Identity lookup reply from a customer payment code.
    /// </summary>
    public class ReturnHDOpenIdMaster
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
        /// 主扫码openId
        /// </summary>
        public string openId { get; set; }
        /// <summary>
        /// 付款码对应的子公众号的open_id返回
        /// </summary>
        public string subOpenId { get; set; }
    }
}
