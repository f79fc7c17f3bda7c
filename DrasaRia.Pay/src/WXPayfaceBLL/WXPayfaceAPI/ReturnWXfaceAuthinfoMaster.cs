/*
 * Reply from the WeChat face-pay authorization request, carrying the SDK credential and the
 * merchant IDs.
 */
namespace DrasaRia.Pay.WXPayfaceBLL.WXPayfaceAPI
{
    /// <summary>
    /// 微信刷脸支付获取授权接口返回
    /// </summary>
    public class ReturnWXfaceAuthinfoMaster
    {
        public string return_code { get; set; }
        public string return_msg { get; set; }
        public string result_code { get; set; }
        /// <summary>
        /// SDK调用凭证
        /// </summary>
        public string authinfo { get; set; }
        public string appid { get; set; }
        public string mch_id { get; set; }
        public string sub_mch_id { get; set; }
    }
}
