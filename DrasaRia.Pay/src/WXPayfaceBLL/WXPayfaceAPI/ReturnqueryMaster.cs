/*
 * Reply from the WeChat face-pay order query; trade_state gives the payment state.
 */
namespace DrasaRia.Pay.WXPayfaceBLL.WXPayfaceAPI
{
    /// <summary>
    /// 微信刷脸支付订单查询返回
    /// </summary>
    public class ReturnqueryMaster
    {
        public string return_code { get; set; }
        public string return_msg { get; set; }
        public string result_code { get; set; }
        public string err_code { get; set; }
        public string err_code_des { get; set; }
        public string trade_state { get; set; }
        public string out_trade_no { get; set; }
        public string transaction_id { get; set; }
    }
}
