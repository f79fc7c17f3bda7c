/*
 * Response envelope whose data is a plain string, with the success and error codes also kept as
 * text.
 */
namespace DrasaRia.API
{    /// <summary>
     /// 返回参数
     /// </summary>
    public class ReturnDeleteAprrove
    {
        public string msg { set; get; }
        public string code { set; get; }
        public string errorCode { set; get; }
        public string warnMsgType { set; get; }
        public string data { set; get; }
        public string success { set; get; }
    }
}
