/*
 * Response envelope whose data describes one service registration: its number, status, failure
 * reason, contact details, device mac and activation code. Every field, status included, is a
 * string, so callers compare text rather than numeric codes.
 */
namespace DrasaRia.API
{   /// <summary>
    /// 返回的参数
    /// </summary>
    public class ReturnLKLMaster
    {
        public string msg { set; get; }
        public string code { set; get; }
        public LKLData data { set; get; }
        public string errorCode { set; get; }
        public string warnMsgType { set; get; }
        public string success { set; get; }
    }
    public class LKLData
    {
        public string serviceNo { set; get; }
        public string status { set; get; }
        public string checkFailReson { set; get; }
        public string mobileNo { set; get; }
        public string contactMan { set; get; }
        public string sericeType { set; get; }
        public string mac { set; get; }
        public string activationCode { set; get; }
    }
}
