/*
 * Holds the string fields that the payment, status-query and refund calls in XYJHZFPayBLL
 * deserialize from the gateway's JSON reply.
 */
namespace DrasaRia.Pay.XYJHZFBLL
{
    public class ReturnXYJHZFPayMaster
    {
        public string code { get; set; }
        public string message { get; set; }
        public string status { get; set; }
        public string trade_no { get; set; }
        public string order_no { get; set; }
        public string bank_order_no { get; set; }
    }
}
