namespace DrasaRia.Pay.LTFBLL
{
    /// <summary>
    /// 联富通支付、查询、退款返回
    /// </summary>
    public class ReturnMaster
    {
        public string code { get; set; }
        public string msg { get; set; }
        public string subCode { get; set; }
        public string subMsg { get; set; }
        /// <summary>
        /// 订单状态
        /// </summary>
        public string orderStatus { get; set; }
        public string outTradeNo { get; set; }
        /// <summary>
        /// 第三方订单号
        /// </summary>
        public string outTransactionId { get; set; }
        /// <summary>
        /// 优惠金额
        /// </summary>
        public string discountAmount { get; set; }
    }

    /// <summary>
    /// 联富通主扫下单返回
    /// </summary>
    public class ReturnLTFScanPayMaster
    {
        public string code { get; set; }
        public string msg { get; set; }
        public string outTradeNo { get; set; }
        /// <summary>
        /// 支付二维码地址
        /// </summary>
        public string url { get; set; }
    }

    /// <summary>
    /// 联富通微信刷脸凭证返回
    /// </summary>
    public class ReturnLTFFaceMaster
    {
        public string code { get; set; }
        public string msg { get; set; }
        public string authInfo { get; set; }
        public string serveAppId { get; set; }
        public string mchId { get; set; }
        public string subMchId { get; set; }
    }

    /// <summary>
    /// 联富通授权码换openid/会员返回
    /// </summary>
    public class ReturnOpenIdMaster
    {
        /// <summary>
        /// openid
        /// </summary>
        public string result { get; set; }
        /// <summary>
        /// 会员信息
        /// </summary>
        public LTFMemberMaster member { get; set; }
    }

    /// <summary>
    /// 联富通会员信息
    /// </summary>
    public class LTFMemberMaster
    {
        public string openId { get; set; }
        /// <summary>
        /// 会员等级
        /// </summary>
        public string mappingLevelId { get; set; }
    }
}
