/*
 * Holds the status codes, message and refund id read back from a WeChat refund reply.
 */
namespace DrasaRia.Pay.WXBLL
{
    public class ReturnRefundWXMaster
    {
        public string result_code { get; set; }

        public string return_code { get; set; }

        public string return_msg { get; set; }

        public string refund_id { get; set; }
    }
}
