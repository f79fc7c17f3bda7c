namespace DrasaRia.Pay.ESXFBLL
{
    /// <summary>
    ///错误码参考 https://help.cloudpnr.com/doc/webpage/mecs014/errorCodeDoc.html
    /// </summary>
    public class RetrununifiedOrderClass
    {
        /// <summary>
        /// 成功/失败
        /// </summary>
        public string respCode { get; set; }
        /// <summary>
        /// 成功/失败描述
        /// </summary>
        public string respMsg { get; set; }
        /// <summary>
        /// 交易状态参考：https://help.cloudpnr.com/doc/webpage/mecs014/txnState.html
        /// </summary>
        public string txnState { get; set; }
        /// <summary>
        /// 交易流水号
        /// </summary>
        public string respTxnSsn { get; set; }
        /// <summary>
        /// 交易时间yyyyMMddHHmmss
        /// </summary>
        public string respTxnTime { get; set; }
        /// <summary>
        /// 当交易成功才返回，可用于退款和撤销
        /// </summary>
        public string txnTokenPayData { get; set; }
        /// <summary>
        /// 具体交易返回的报文内容。
        /// </summary>
        public string respData { get; set; }

        /// <summary>
        /// Voucher id of the transaction, as returned by the gateway.
        /// </summary>
        public string voucherId { get; set; }
    }
    /// <summary>
    /// Reply to an order query. The orig fields describe the queried transaction; respCode is for
    /// the query call itself.
    /// </summary>
    public class RetrunTradeQry
    {
        /// <summary>
        /// 成功/失败
        /// </summary>
        public string respCode { get; set; }
        /// <summary>
        /// 成功/失败描述
        /// </summary>
        public string respMsg { get; set; }
        /// <summary>
        /// 响应流水号
        /// </summary>
        public string respTxnSsn { get; set; }
        /// <summary>
        /// 响应时间yyyyMMddHHmmss
        /// </summary>
        public string respTxnTime { get; set; }
        /// <summary>
        /// 交易状态参考：https://help.cloudpnr.com/doc/webpage/mecs014/txnState.html
        /// </summary>
        public string txnState { get; set; }
        /// <summary>
        /// 原请求响应码
        /// </summary>
        public string origRespCode { get; set; }
        /// <summary>
        /// 原请求响应描述
        /// </summary>
        public string origRespMsg { get; set; }
        /// <summary>
        /// 请求方发出的订单号
        /// </summary>
        public string origTxnOrderId { get; set; }
        /// <summary>
        /// 原请求交易时间yyyyMMddHHmmss
        /// </summary>
        public string origTxnOrderTime { get; set; }
        /// <summary>
        /// 交易流水号
        /// </summary>
        public string origRespTxnSsn { get; set; }
        /// <summary>
        /// 原请求交易时间yyyyMMddHHmmss
        /// </summary>
        public string origRespTxnTime { get; set; }
        /// <summary>
        /// 原请求流水号
        /// </summary>
        public string origVoucherId { get; set; }
        /// <summary>
        /// 结算金额
        /// </summary>
        public string origSettleAmt { get; set; }
        /// <summary>
        /// 结算币种 156
        /// </summary>
        public string origSettleCcyType { get; set; }
        /// <summary>
        /// 交易清算日期yyyymmdd
        /// </summary>
        public string origSettleDate { get; set; }
        /// <summary>
        /// 订单金额
        /// </summary>
        public string origOrderAmt { get; set; }
    }

    /// <summary>
    /// Reply to a refund request, with its settlement amount, currency and date.
    /// </summary>
    public class RetrunRefundApply
    {

        /// <summary>
        /// 成功/失败
        /// </summary>
        public string respCode { get; set; }
        /// <summary>
        /// 成功/失败描述
        /// </summary>
        public string respMsg { get; set; }
        /// <summary>
        /// 响应流水号
        /// </summary>
        public string respTxnSsn { get; set; }
        /// <summary>
        /// 响应时间yyyyMMddHHmmss
        /// </summary>
        public string respTxnTime { get; set; }
        /// <summary>
        /// 结算金额
        /// </summary>
        public string settleAmt { get; set; }
        /// <summary>
        /// 结算币种 156
        /// </summary>
        public string settleCcyType { get; set; }
        /// <summary>
        /// 交易清算日期yyyymmdd
        /// </summary>
        public string settleDate { get; set; }
        /// <summary>
        /// 具体交易返回的报文内容。
        /// </summary>
        public string respData { get; set; }
    }
}
