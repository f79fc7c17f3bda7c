/*
 * Holds a response whose code fields are strings and whose payload is a plain string array.
 */
namespace DrasaRia.API
{
   public class ReturnStaffPermissMaster
    {
        public string msg { set; get; }
        public string code { set; get; }
        public string errorCode { set; get; }

        public string warnMsgType { set; get; }
        public string[] data { set; get; }
    }
}
