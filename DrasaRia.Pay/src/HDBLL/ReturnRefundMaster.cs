/*
 * Holds the refund and refund-query reply fields. Order numbers are kept as strings and tradeTime
 * as a DateTime.
 */
using System;

namespace DrasaRia.Pay.HDBLL
{
    /// <summary>
    /// 退款返回对象
    /// </summary>
    public class ReturnRefundMaster
    {
        public string origOutOrderNo { get; set; }
        public string origOrderNo { get; set; }
        /// <summary>
        /// This is a non-nullable DateTime, so a reply without tradeTime leaves it at
        /// DateTime.MinValue.
        /// </summary>
        public DateTime tradeTime { get; set; }
        public string errorDesc { get; set; }
        public string tradeNo { get; set; }
        /// <summary>
        /// 退款单号
        /// </summary>
        public string refundOrderNo { get; set; }
        public string origTradeNo { get; set; }
        /// <summary>
        /// 返回来的状态
        /// </summary>
        public string resultCode { get; set; }
        public string errorCode { get; set; }
        public string origOutTradeNo { get; set; }
        /// <summary>
        /// 交易状态
        /// </summary>
        public string tradeStatus { get; set; }
    }
}
