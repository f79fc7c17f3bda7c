/*
 * Holds an order-placement reply in four string properties; codes and statuses stay as text.
 */
namespace DrasaRia.Pay.WYFBLL
{
    /// <summary>
    /// 下单返回对象
    /// </summary>
    public class ReturnWYFPayMaster
    {
        public string result_code { get; set; }
        public string pay_status { get; set; }
        public string error_msg { get; set; }
        public string transaction_id { get; set; }
    }
}
