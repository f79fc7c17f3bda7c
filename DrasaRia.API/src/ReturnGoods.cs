/*
 * Minimal response envelope with a string data payload and string status fields.
 */
namespace DrasaRia.API
{
    public class ReturnGoods
    {
        public string msg { set; get; }
        public string code { set; get; }
        public string data { set; get; }
        public string errorCode { set; get; }
        public string warnMsgType { set; get; }
        public string success { set; get; }
    }
}
