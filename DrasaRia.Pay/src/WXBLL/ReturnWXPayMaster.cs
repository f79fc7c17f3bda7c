/*
 * Holds a payment reply's fields (app and merchant ids, transaction and order numbers, status
 * codes, message, trade state and error code) under snake_case names that match the reply's keys.
 */
namespace DrasaRia.Pay.WXBLL
{
    public class ReturnWXPayMaster
    {
        public string appid { get; set; }

        public string mch_id { get; set; }

        public string transaction_id { get; set; }

        public string out_trade_no { get; set;}

        public string result_code { get; set; }

        public string return_code { get; set; }

        public string return_msg { get; set; }

        public string sub_mch_id { get; set; }

        public string trade_state { get; set; }

        /// <summary>
        /// 付款失败时的错误码，USERPAYING表示用户支付中
        /// </summary>
        public string err_code { get; set; }

    }
}
