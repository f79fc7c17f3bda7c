namespace DrasaRia.Pay.HMQBLL
{
    /// <summary>
    /// 付款、查询订单返回
    /// </summary>
    public class ReturnOrderMaster
    {
        /// <summary>
        /// 返回码
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 交易状态
        /// </summary>
        public string trade_state { get; set; }
        /// <summary>
        /// 三方订单号
        /// </summary>
        public string trade_id { get; set; }
        /// <summary>
        /// 错误信息
        /// </summary>
        public string err_msg { get; set; }
    }
}
