namespace DrasaRia.Pay.ZFBBLL
{
    /// <summary>
    /// Serialized by JsonConvert into biz_content. With default settings, properties left unset,
    /// such as operator_id and store_id, are written as JSON null.
    /// </summary>
    public class ZFBScanOrderMaster
    { /// <summary>
      /// 支付请求流水号
      /// </summary>
        public string out_trade_no { get; set; }
        /// <summary>
        /// 支付宝商户PID
        /// </summary>
        public string seller_id { get; set; }
        /// <summary>
        /// 订单总金额
        /// </summary>
        public string total_amount { get; set; }
        /// <summary>
        /// 订单标题
        /// </summary>
        public string subject { get; set; }
        /// <summary>
        /// 商户操作员编号
        /// </summary>
        public string operator_id { get; set; }
        /// <summary>
        /// 商户门店编号（暂时用不到）
        /// </summary>
        public string store_id { get; set; }
        /// <summary>
        /// 业务扩展参数
        /// </summary>
        public extend_params extend_params { set; get; }
    }
}
