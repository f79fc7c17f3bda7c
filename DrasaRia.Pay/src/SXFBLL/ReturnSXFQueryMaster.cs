namespace DrasaRia.Pay.SXFBLL
{
    public class ReturnSXFQueryMaster
    {
        /// <summary>
        /// 业务返回码（0：成功；<0：失败；）
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 业务返回描述
        /// </summary>
        public string msg { get; set; }
        /// <summary>
        /// 响应数据
        /// </summary>
        public SXFQueryOrderData respData { get; set; }
    }

    public class SXFQueryOrderData
    {
        public string bizCode { get; set; }

        public string bizMsg { get; set; }
        /// <summary>
        /// 该笔订单天阙号UUID
        /// </summary>
        public string uuid { get; set; }
        /// <summary>
        /// 该笔交易的交易状态
        /// 初始值: NOTPAY
        /// 枚举: SUCCESS=支付成功; REFUNDSUC=已退款; FAIL=支付失败; DEALING=交易中; NOTPAY=已下单未支付;CLOSED=交易关闭;CANCELED=交易取消
        /// </summary>
        public string tranSts { get; set; }
        /// <summary>
        /// 响应报文描述
        /// </summary>
        public string tradeMsg { get; set; }
    }
}
