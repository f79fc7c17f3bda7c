/*
 * Carries three public settable strings with no validation; each stays null until assigned.
 */
namespace DrasaRia.Pay.WXPayfaceBLL.WXPayfaceSDK
{
    /// <summary>
    /// 微信刷脸Rawdata回调返回对象类
    /// </summary>
    public class ReturnRawdataMaster
    {
        public string return_code { get; set; }
        public string return_msg { get; set; }
        public string rawdata { get; set; }
    }
}
