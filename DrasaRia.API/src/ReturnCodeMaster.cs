/*
 * Response envelope whose data payload carries only an id; every status field, success included,
 * is held as a raw string.
 */
namespace DrasaRia.API
{
    public class ReturnCodeMaster
    {
        public string msg { set; get; }
        public string code { set; get; }
        public codeData data { set; get; }
        public string errorCode { set; get; }
        public string warnMsgType { set; get; }
        public string success { set; get; }
    }
    public class codeData
    {

        public string id { set; get; }
    }
}
