/*
 * Plain data shapes for the WFTZF channel: replies to pay, query and refund; the pay parameters
 * looked up by device ID; the openid looked up from a payment code; and the goods lines sent with
 * a payment.
 */
namespace DrasaRia.Pay.WFTZFBLL
{
    /// <summary>
    /// 皖付通支付、查询、退款返回
    /// </summary>
    public class ReturnWFTZFPayMaster
    {
        /// <summary>
        /// return_code and result_code are compared with the values in WFTZFCode.
        /// </summary>
        public string return_code { get; set; }
        public string return_msg { get; set; }
        public string result_code { get; set; }
        public string out_trade_no { get; set; }
        /// <summary>
        /// 第三方订单号
        /// </summary>
        public string trade_no { get; set; }
    }

    /// <summary>
    /// 皖付通设备ID获取的支付参数
    /// </summary>
    public class ReturnWFTZFPayParmMaster
    {
        /// <summary>
        /// 状态("1"为有效)
        /// </summary>
        public string status { get; set; }
        public string store_id { get; set; }
        public string merchant_id { get; set; }
        public string device_type { get; set; }
    }

    /// <summary>
    /// 皖付通付款码获取openid返回
    /// </summary>
    public class ReturnWFTZFOpenidMaster
    {
        public string openId { get; set; }
    }

    /// <summary>
    /// 皖付通上送商品明细
    /// </summary>
    public class WFTZFItemMaster
    {
        public string goods_code { get; set; }
        public string goods_name { get; set; }
        /// <summary>
        /// Price and count are strings, so the sender decides their formatting.
        /// </summary>
        public string goods_price { get; set; }
        public string count { get; set; }
    }
}
