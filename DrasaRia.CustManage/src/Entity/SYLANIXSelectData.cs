namespace DrasaRia.CustManage.Entity
{
    /// <summary>
    /// Status and amount both arrive as strings. Parse payAmt before doing arithmetic.
    /// </summary>
    public class SYLANIXSelectData
    {
        /// <summary>
        /// 订单状态
        /// </summary>
        public string payStatus { get; set; }
        /// <summary>
        /// 订单NO
        /// </summary>
        public string salesNo { get; set; }
        /// <summary>
        /// 支付方式编码
        /// </summary>
        public string payCode { get; set; }
        /// <summary>
        /// 支付方式名称
        /// </summary>
        public string payName { get; set; }
        /// <summary>
        /// 充值金额
        /// </summary>
        public string payAmt { get; set; }
    }
}
