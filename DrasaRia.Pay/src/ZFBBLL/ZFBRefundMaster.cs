namespace DrasaRia.Pay.ZFBBLL
{
    /// <summary>
    /// Request body model for a refund. Amounts are strings in yuan, and only one of out_trade_no
    /// or trade_no may be set.
    /// </summary>
    public class ZFBRefundMaster
    {
        /// <summary>
        /// 商城订单号(若填写此项则trade_no不可填，否则出错)
        /// </summary>
        public string out_trade_no { get; set; }
        /// <summary>
        /// 支付宝交易号(若填写此项则out_trade_no不可填，否则出错)
        /// </summary>
        public string trade_no { get; set; }
        /// <summary>
        /// 退款金额(以元为单位)
        /// </summary>
        /// <remarks>
        /// 注意：此金额必须大于等于0.01元，小于等于原金额，否则提示调用失败。
        /// </remarks>
        public string refund_amount { get; set; }
    }
}
