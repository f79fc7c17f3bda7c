/*
 * Defines two reply shapes: ReturnPayMaster keeps flat return_code and orderStat fields, while
 * ReturnPayNewMaster nests its order fields in ReturnPayData beneath code and message.
 */
namespace DrasaRia.Pay.XABLL
{
    /// <summary>
    /// 下单返回对象
    /// </summary>
    public class ReturnPayMaster
    {
        public string return_msg { get; set; }
        public string return_code { get; set; }
        public string order_no { get; set; }
        public string orderStat { get; set; }
    }

    public class ReturnPayNewMaster
    {
        public string code { get; set; }
        public string message { get; set; }
        /// <summary>
        /// Null unless assigned, so check it before reading tradeId or orderStatus.
        /// </summary>
        public ReturnPayData data { get; set; }
    }
    public class ReturnPayData
    {
        public string trpChannelId { get; set; }
        public string tradeId { get; set; }
        public string trpOrderId { get; set; }
        public string orderStatus { get; set; } 
    }
}
