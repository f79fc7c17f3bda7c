namespace DrasaRia.Pay.ZFNHBLL
{
    /// <summary>
    /// 下单、查询、退款返回
    /// </summary>
    public class returnZFNHPayMaster
    {
        /// <summary>
        /// 返回码(ZFNHCode)
        /// </summary>
        public string code { get; set; }
        public string message { get; set; }
        public string out_trade_no { get; set; }
        /// <summary>
        /// 第三方订单号
        /// </summary>
        public string transaction_id { get; set; }
    }
}
