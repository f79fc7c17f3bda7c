/*
 * Carries the data of one face-payment request: a decimal amount, store identifiers, the captured
 * image data, order number, pay method, auth number, a broadcast screen code and two IP addresses.
 */
namespace DrasaRia.Pay.WXPayfaceBLL.WXPayfaceAPI
{
    public class WXpayFaceMaster
    {
        public decimal amt { get; set; }

        public string store_id { get; set; }

        public string store_name { get; set; }

        public string storeCode { get; set; }

        public string rawdata { get; set; }

        public string order_no { get; set; }

        public string PayWay { get; set; }

        public string PayAuthNo { get; set; }
        /// <summary>
        /// 广播屏屏幕code
        /// </summary>
        public string screen_index { get; set; }
        /// <summary>
        /// 外网IP
        /// </summary>
        public string InternetIP { get; set; }
        /// <summary>
        /// 支付IP
        /// </summary>
        public string PayIP { get; set; }
    }
}
