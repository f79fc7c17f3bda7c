namespace DrasaRia.Pay.KGBLL
{
    /// <summary>
    /// Reply of the status query. responseCode covers the query itself, and the original fields
    /// cover the queried payment.
    /// </summary>
    public class ReturnKGQueryMaster
    {
        /// <summary>
        /// 响应码
        /// </summary>
        public string responseCode { get; set; }
        /// <summary>
        /// 响应信息
        /// </summary>
        public string responseMessage { get; set; }
        /// <summary>
        /// 原交易响应码
        /// </summary>
        public string originalTransactionResponseCode { get; set; }
        /// <summary>
        /// 原交易响应信息
        /// </summary>
        public string originalTransactionResponseMessage { get; set; }
      
    }
}
