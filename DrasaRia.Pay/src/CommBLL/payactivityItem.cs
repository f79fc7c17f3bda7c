namespace DrasaRia.Pay.CommBLL
{
    /// <summary>
    /// 商户活动
    /// </summary>
    public class payactivityItem
    {
        /// <summary>
        /// id
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 项目编号
        /// </summary>
        public string ItemCode { get; set; }
        /// <summary>
        /// 支付渠道（alipay 支付宝、wxpay 微信、upop 银联）
        /// </summary>
        public string payChannel { get; set; }
        /// <summary>
        /// 支付方式编号
        /// </summary>
        public string PayCode { get; set; }
        /// <summary>
        /// 门店id
        /// </summary>
        public string StoreId { get; set; }
    }
}
