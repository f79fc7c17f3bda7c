/*
 * Holds a response with seven string fields; even success and fail are text, not booleans or
 * counts.
 */
namespace DrasaRia.API
{
    public class ReturnTradeGoodsTraffic
    {
        public string msg { get; set; }
        public string code { get; set; }
        public string errorCode { get; set; }
        public string warnMsgType { get; set; }
        public string extMap { get; set; }
        public string success { get; set; }
        public string fail { get; set; }

    }
}
