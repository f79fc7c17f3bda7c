namespace DrasaRia
{
    /// <summary>
    /// 扫码支付按钮显示方式
    /// </summary>
    public class OnlinePayScan
    {
        /// <summary>
        /// 支付方式代码
        /// </summary>
        public string PayCode { get; set; }

        /// <summary>
        /// 是否只显示聚合支付按钮
        /// </summary>
        public bool isPayment { get; set; }
    }
}
