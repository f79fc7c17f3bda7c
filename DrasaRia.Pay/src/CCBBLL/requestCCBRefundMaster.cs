namespace DrasaRia.Pay.CCBBLL
{
    /// <summary>
    /// 建设银行退款请求
    /// </summary>
    public class requestCCBRefundMaster
    { 
        /// <summary>
        /// 请求编号
        /// </summary>
        public string REQUEST_SN { get; set; }

        /// <summary>
        /// 用户编号
        /// </summary>
        public string CUST_ID { get; set; }

        /// <summary>
        /// 退款信息主体
        /// </summary>
        public TX_INFO TX_INFO { get; set; }
    }

    /// <summary>
    /// 退款信息主体
    /// </summary>
    public class TX_INFO
    {
        /// <summary>
        /// 单位为元
        /// </summary>
        public string MONEY { get; set; }
        /// <summary>
        /// 原第三方支付订单号
        /// </summary>
        public string Ordr_ID { get; set; }
    }
}
