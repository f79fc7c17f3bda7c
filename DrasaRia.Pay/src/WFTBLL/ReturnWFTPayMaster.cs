namespace DrasaRia.Pay.WFTBLL
{
    /// <summary>
    /// Result of the pay, order-query and refund calls in WFTPayBLL. Every field is a string, so
    /// codes are compared as text: result_code against WFTCode.WFTCode0 ("0"), trade_state against
    /// the WFTCode trade-state constants. A null instance returned by WFTPayBLL means the call
    /// threw, before or after the request went out, not that the gateway refused it.
    /// </summary>
    public class ReturnWFTPayMaster
    {
        /// <summary>
        ///1：表示是，0：表示否
        /// </summary>
        public string status { get; set; }

        /// <summary>
        ///描述状态返回原因
        /// </summary>
        public string message { get; set; }

        /// <summary>
        /// 1是，0否
        /// </summary>
        public string need_query { get; set; }

        /// <summary>
        /// 请求结果,0表示成功，其他表示失败
        /// </summary>
        public string result_code { get; set; }

        /// <summary>
        ///当result_code非0时候返回错误码
        /// </summary>
        public string err_code { get; set; }

        /// <summary>
        /// 当result_code非0时候返回错误描述
        /// </summary>
        public string err_msg { get; set; }

        /// <summary>
        /// 平台订单号
        /// </summary>
        public string transaction_id { get; set; }

        /// <summary>
        /// 第三方订单号
        /// </summary>
        public string out_transaction_id { get; set; }

        /// <summary>
        /// 第三方订单号
        /// </summary>
        public string third_order_no { get; set; }

        /// <summary>
        /// 交易状态
        /// 支付成功，交易状态为 SUCCESS
        /// 退款成功，交易状态为 REFUND
        /// 未支付， 交易状态为 NOTPAY
        /// 已关闭， 交易状态为 CLOSED
        /// 用户支付中，交易状态为USERPAYING（被扫支付返回该状态，请使用查单接口查询最终状态）
        ///已撤销，交易状态为REVOKED（仅刷卡支付时会返回）
        ///     状态PAYERROR
        /// </summary>
        public string trade_state { get; set; }



        /// <summary>
        /// 交易状态描述
        /// </summary>
        public string trade_state_desc { get; set; }
    }

    /// <summary>
    /// 微信查询退款状态返回参数
    /// </summary>
    public class ReturnWFTrefundQueryMaster
    {
        /// <summary>
        ///1：表示是，0：表示否
        /// </summary>
        public string status { get; set; }

        /// <summary>
        ///描述状态返回原因
        /// </summary>
        public string message { get; set; }

        /// <summary>
        /// 请求结果,0表示成功，其他表示失败
        /// </summary>
        public string result_code { get; set; }

        /// <summary>
        ///当result_code非0时候返回错误码
        /// </summary>
        public string err_code { get; set; }

        /// <summary>
        /// 当result_code非0时候返回错误描述
        /// </summary>
        public string err_msg { get; set; }


        /// <summary>
        ///处理中
        /// </summary>
        public string refund_status_0 { get; set; }
    }
}
