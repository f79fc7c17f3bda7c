/*
 * Holds a query reply in four string properties; status codes are kept as text, not parsed
 * numbers.
 */
namespace DrasaRia.Pay.WYFBLL
{
    /// <summary>
    /// 查询返回对象
    /// </summary>
    public class ReturnWYFQueryMaster
    {
        public string result_code { get; set; }
        public string error_msg { get; set; }

        public string order_status { get; set; }

        public string transaction_id { get; set; }
    }
}
