namespace DrasaRia.Pay.KGBLL
{
    /// <summary>
    /// Reply of the getkey request, read from the response text.
    /// </summary>
    public class ReturnKGKeyMaster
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
        /// 交易支付key
        /// </summary>
        public string cryptogram { get; set; }

    }
}
