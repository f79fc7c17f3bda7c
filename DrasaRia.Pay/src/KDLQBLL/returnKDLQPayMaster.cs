namespace DrasaRia.Pay.KDLQBLL
{
    /// <summary>
    /// 支付返回数据
    /// </summary>
    public class returnKDLQPayMaster
    {
        /// <summary>
        /// 返回代码
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 状态描述
        /// </summary>
        public string message { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public returnKDLQData data { get; set; }


    }
    /// <summary>
    /// Payload nested under data. Both the pay reply and the query reply are read into this shape.
    /// </summary>
    public class returnKDLQData
    {
        /// <summary>
        /// 外部商户订单号
        /// </summary>
        public string outTradeNo { get; set; }
        /// <summary>
        /// 平台订单号
        /// </summary>
        public string outChannelNo { get; set; }
        /// <summary>
        /// 订单状态
        /// </summary>
        public string payStatus { get; set; }


    }
}
