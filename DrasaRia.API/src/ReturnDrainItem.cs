/*
 * Response envelope carrying a list of stkSheetdetails, with ErrorMessage as an extra field beside
 * the usual msg and errorCode.
 */
using System.Collections.Generic;

namespace DrasaRia.API
{
    public class ReturnDrainItem
    {
        public string msg { set; get; }
        public string code { set; get; }
        public List<stkSheetdetails> data { set; get; }
        public string errorCode { set; get; }
        public string warnMsgType { set; get; }
        public string success { set; get; }
        public string ErrorMessage { get; set; }
    }
}
