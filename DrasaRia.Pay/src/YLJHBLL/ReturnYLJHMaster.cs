namespace DrasaRia.Pay.YLJHBLL
{
    /// <summary>
    /// 新生支付收银台返回记录
    /// </summary>
    public class ReturnYLJHMaster
    {
        /// <summary>
        /// 状态响应码
        /// </summary>
        public string status { get; set; }
        /// <summary>
        /// 响应信息
        /// </summary>
        public string message { get; set; }
        /// <summary>
        /// 是否需要继续查询（是：Y 否：N）
        /// </summary>
        public string need_query { get; set; }
        /// <summary>
        /// 业务结果
        /// </summary>
        public string result_code { get; set; }
        /// <summary>
        /// 业务结果响应码
        /// </summary>
        public string err_code { get; set; }
        /// <summary>
        /// 业务结果响应信息
        /// </summary>
        public string err_msg { get; set; }
        /// <summary>
        /// 盒子上送的交易流水号，唯一标识
        /// </summary>
        public string transaction_id { get; set; }
        /// <summary>
        /// 新生平台唯一标识
        /// </summary>
        public string out_transaction_id { get; set; }
        /// <summary>
        /// 三方订单号(C扫B类型返回渠道订单号；B扫C类型返回新生支付订单号)
        /// </summary>
        public string third_order_no { get; set; }
        /// <summary>
        /// 交易状态( B扫C、退款 请参考 《业务——交易状态》;C 扫B 请参考 《查询——交易状态》)
        /// </summary>
        public string trade_state { get; set; }
        /// <summary>
        /// 交易状态描述(B扫C、退款 请参考 《业务——交易状态》;C 扫B 请参考 《查询——交易状态》)
        /// </summary>
        public string trade_state_desc { get; set; }
    }
}
