namespace DrasaRia.Pay.HDBLL
{
    /// <summary>
    /// QR order reply; qrCode is the content to show for the customer to scan.
    /// </summary>
    public class RetrunScanPayMaster
    {
        /// <summary>
        /// 返回结果
        /// </summary>
        public string resultCode { get; set; }
        /// <summary>
        /// 错误返回码
        /// </summary>
        public string errorCode { get; set; }
        /// <summary>
        /// 错误返回信息
        /// </summary>
        public string errorDesc { get; set; }
        /// <summary>
        /// 订单号
        /// </summary>       
        public string orderNo { get; set; }

        /// <summary>
        /// 二维码字段
        /// </summary>
        public string qrCode { get; set; }
    }
}
