namespace DrasaRia.Pay.YSZFBLL
{
    /// <summary>
    /// 易生支付接口返回(支付、查询、获取openid)
    /// </summary>
    public class ReturnYSZFPayMaster<T>
    {
        /// <summary>
        /// 系统返回码(YSZFCode)
        /// </summary>
        public string sysRetcode { get; set; }
        public string sysRetmsg { get; set; }
        public T data { get; set; }
    }

    /// <summary>
    /// 易生支付交易结果
    /// </summary>
    public class ReturnYSZFPayData
    {
        /// <summary>
        /// 交易返回码(YSZFCode)
        /// </summary>
        public string finRetcode { get; set; }
        public string appendRetmsg { get; set; }
        /// <summary>
        /// 第三方流水号
        /// </summary>
        public string outTrace { get; set; }
    }

    /// <summary>
    /// 易生支付获取openid结果
    /// </summary>
    public class ReturnYSZFOpenidMaster
    {
        public string oriFinRetcode { get; set; }
        /// <summary>
        /// 付款方标识(openid)
        /// </summary>
        public string payerOtherInfo { get; set; }
    }

    /// <summary>
    /// 易生支付退款接口返回
    /// </summary>
    public class ReturnYSZFRefundMaster<T>
    {
        public string sysRetCode { get; set; }
        public string sysRetMsg { get; set; }
        public T bizData { get; set; }
    }

    /// <summary>
    /// 易生支付退款结果
    /// </summary>
    public class ReturnYSZFRefundData
    {
        public string tradeRetCode { get; set; }
    }
}
