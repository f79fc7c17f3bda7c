namespace DrasaRia.Pay.KGBLL
{
    /// <summary>
    /// Reply shape shared by the pay request and the refund request.
    /// </summary>
    public class ReturnKGPayMaster
    {
        /// <summary>
        /// 卡购响应码
        /// </summary>
        public string responseCode { get; set; }
        /// <summary>
        /// 卡购响应信息
        /// </summary>
        public string responseMessage { get; set; }
        /// <summary>
        /// 卡购交易ID 
        /// </summary>
        public string kargoCardTransactionID { get; set; }
    }
}
