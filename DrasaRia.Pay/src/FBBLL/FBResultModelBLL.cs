namespace DrasaRia.Pay.FBBLL
{
    /// <summary>
    /// 退款返回
    /// </summary>
    public class returnFBRefundMaster
    {
        /// <summary>
        /// 返回码
        /// </summary>
        public string result_code { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string result_message { get; set; }
        /// <summary>
        /// 业务返回实体
        /// </summary>
        public fbRefundData data { get; set; }
    }
    
    
    /// <summary>
    /// 退款返回类
    /// </summary>
    public class fbRefundData
    {
        /// <summary>
        /// 退款状态
        /// </summary>
        public string refund_status { get; set; }
    }

    /// <summary>
    /// 返回类
    /// </summary>
    public class returnFBPayMaster
    {
        /// <summary>
        /// 返回码
        /// </summary>
        public string result_code { get; set; }
        /// <summary>
        /// 返回信息
        /// </summary>
        public string result_message { get; set; }
        /// <summary>
        /// 业务返回实体
        /// </summary>
        public fbPayData data { get; set; }
    }

    /// <summary>
    /// 返回数据类
    /// </summary>
    public class fbPayData
    {
        /// <summary>
        /// 订单号
        /// </summary>
        public string order_sn { get; set; }
        /// <summary>
        /// 交易状态
        /// </summary>
        public string trade_state { get; set; }
        /// <summary>
        /// 官方订单号
        /// </summary>
        public string trade_no { get; set; }
        /// <summary>
        /// 支付方式
        /// </summary>
        public string type { get; set; }
    }
}
