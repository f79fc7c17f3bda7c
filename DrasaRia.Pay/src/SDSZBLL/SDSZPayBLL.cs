namespace DrasaRia.Pay.SDSZBLL
{
    /// <summary>
    /// 绑定返回模型
    /// </summary>
    public class returnSDSZBdMaster
    {
        /// <summary>
        /// 错误码
        /// </summary>
        public string errCode { get; set; }
        /// <summary>
        /// 错误描述
        /// </summary>
        public string errInfo { get; set; }
        /// <summary>
        /// 授权跳转链接
        /// </summary>
        public string mchntMiniAppPath { get; set; }
        /// <summary>
        /// 调起商户小程序的凭证，调起商户小程序时透传给商户小程序
        /// </summary>
        public string palmToken { get; set; }
        /// <summary>
        /// 商户小程序appId
        /// </summary>
        public string appId { get; set; }
        /// <summary>
        /// 盛店e钱包分发的商户号
        /// </summary>
        public string mid { get; set; }
        /// <summary>
        /// 门店号，上游若无返回空
        /// </summary>
        public string tid { get; set; }
        /// <summary>
        /// 如果结果码为no_bind，用这个链接跳转绑定小程序
        /// </summary>
        public string bindUrl { get; set; }
    }
    /// <summary>
    /// 绑定入参
    /// </summary>
    public class SDSZBdMaster
    {
        /// <summary>
        /// 授权跳转链接
        /// </summary>
        public string mchntMiniAppPath { get; set; }
        /// <summary>
        /// 调起商户小程序的凭证，调起商户小程序时透传给商户小程序
        /// </summary>
        public string palmToken { get; set; }
        /// <summary>
        /// 商户小程序appId
        /// </summary>
        public string appId { get; set; }
        /// <summary>
        /// 盛店e钱包分发的商户号
        /// </summary>
        public string mid { get; set; }
        /// <summary>
        /// 门店号，上游若无返回空
        /// </summary>
        public string tid { get; set; }
    }
    /// <summary>
    /// 支付返回模型
    /// </summary>
    public class returnSDSZPayMaster
    {
        /// <summary>
        /// 错误码
        /// </summary>
        public string errCode { get; set; }
        /// <summary>
        /// 错误描述
        /// </summary>
        public string errInfo { get; set; }
        /// <summary>
        /// 交易状态
        /// </summary>
        public string status { get; set; }
    }
    /// <summary>
    /// 退款返回模型
    /// </summary>
    public class returnSDSZRefundMaster
    {
        /// <summary>
        /// 错误码
        /// </summary>
        public string errCode { get; set; }
        /// <summary>
        /// 错误描述
        /// </summary>
        public string errInfo { get; set; }
        /// <summary>
        /// 交易状态
        /// </summary>
        public string refundStatus { get; set; }
    }
    /// <summary>
    /// 签约查询返回模型
    /// </summary>
    public class returnSDSZSginQueryMaster
    {
        /// <summary>
        /// 错误码
        /// </summary>
        public string errCode { get; set; }
        /// <summary>
        /// 错误描述
        /// </summary>
        public string errInfo { get; set; }
        /// <summary>
        /// NOAUTH:未授权;AUTHORIZATION:已有普通授权;SUCCSS:已有会员授权
        /// </summary>
        public string authorizationStatus { get; set; }
        /// <summary>
        /// UNSIGN:未签约;SIGN:已签约;SIGN_SUCCESS:已签约;CLOSED:签约关闭
        /// </summary>
        public string signStatus { get; set; }
        /// <summary>
        /// NO_BIND: 不允许绑定; BIND_SUCCESS: 允许绑定
        /// </summary>
        public string leftBindStatus { get; set; }
        /// <summary>
        /// NO_BIND: 不允许绑定; BIND_SUCCESS: 允许绑定
        /// </summary>
        public string rightBindStatus { get; set; }
        /// <summary>
        /// 用户唯一标识
        /// </summary>
        public string userId { get; set; }
    }
}
