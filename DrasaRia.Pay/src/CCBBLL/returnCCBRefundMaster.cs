namespace DrasaRia.Pay.CCBBLL
{
    /// <summary>
    /// 建设银行退款返回
    /// </summary>
    public class returnCCBRefundMaster
    {
        /// <summary>
        /// 返回信息
        /// </summary>
        public string msg { get; set; }

        /// <summary>
        /// 返回编码 
        /// </summary>
        public string code { get; set; }

        /// <summary>
        /// 退款信息
        /// </summary>
        public string data { get; set; }
    }

    /// <summary>
    /// 退款信息
    /// </summary>
    public class CCBRefundData
    {

        /// <summary>
        /// 业务描述
        /// </summary>
        public string busiCode { get; set; }

        /// <summary>
        /// 响应码
        /// </summary>
        public string respCode { get; set; }
    }

    /// <summary>
    /// 建行退款查询
    /// </summary>
    public class CCBRefundQueryData
    {
        /// <summary>
        /// JSon数据
        /// </summary>
        public string returnJson { get; set; }
    }

    /// <summary>
    /// 退款查询
    /// </summary>
    public class CCBRefundQuery
    {
        /// <summary>
        /// 退款查询对象
        /// </summary>
        public CCBRefundTX_INFO TX_INFO { get; set; }
    }

    /// <summary>
    /// 退款查询对象
    /// </summary>
    public class CCBRefundTX_INFO
    { 
        /// <summary>
        /// 退款对象集合
        /// </summary>
        public CCBRefundLIST LIST { get; set; }
    }

    /// <summary>
    /// 退款查询对象集合
    /// </summary>
    public class CCBRefundLIST
    { 

        /// <summary>
        /// 退款订单号
        /// </summary>
        public string REFUND_CODE { get; set; }

        /// <summary>
        /// 订单状态
        /// </summary>
        public string STATUS { get; set; }
    }
}
