namespace DrasaRia.Pay.XABLL
{
    /// <summary>
    /// Card-terminal transaction details. Every field stays a string as sent, amounts and times
    /// included. Any parsing or arithmetic happens in the caller and must cope with empty or
    /// missing values. transType tells a payment from a reversal, so the same shape serves both.
    /// </summary>
    public class ReturnPOSMaster
    {
        /// <summary>
        /// 大写金额
        /// </summary>
        public string amount { get; set; }
        /// <summary>
        /// 批次号
        /// </summary>
        public string batchNo { get; set; }
        /// <summary>
        /// 卡号
        /// </summary>
        public string cardNo { get; set; }
        /// <summary>
        /// 自己定义的通道枚举
        /// </summary>
        public string channelId { get; set; }
        /// <summary>
        /// 扩展开关...快刷特有参数（多币种/活动）拼接后单笔请求时返回
        /// </summary>
        public string extendParams { get; set; }
        /// <summary>
        /// 商户号
        /// </summary>
        public string merchantId { get; set; }
        /// <summary>
        /// 商户访问和对接的流水号
        /// </summary>
        public string outOrderNo { get; set; }
        /// <summary>
        /// 检索参考号（流水）
        /// </summary>
        public string referenceNo { get; set; }
        /// <summary>
        /// 卡机返回的主机应答码
        /// </summary>
        public string responseCode { get; set; }
        /// <summary>
        /// 终端号
        /// </summary>
        public string terminalId { get; set; }
        /// <summary>
        /// 没有格式化的金额
        /// </summary>
        public string transAmount { get; set; }
        /// <summary>
        /// 交易时间
        /// </summary>
        public string transTime { get; set; }
        /// <summary>
        /// 交易类型，本次请求返回为"pay",撤销请求返回为"refund"。
        /// </summary>
        public string transType { get; set; }
        /// <summary>
        /// 凭证号 
        /// </summary>
        public string voucherNo { get; set; }

    }
}
