/*
 * Response envelope for one service call: message, code, error fields and a data object whose
 * strings carry key material, an org id and mno. Every field is a string, success included, so
 * callers compare text such as "true" rather than test a bool, and data stays null until assigned.
 */
namespace DrasaRia.API
{
    public class ReturnSXFMaster
    {
        public string msg
        {
            get; set;
        }
        public string code
        {
            get; set;
        }
        public string errorCode
        {
            get; set;
        }
        public string warnMsgType
        {
            get; set;
        }
        public string success
        {
            get; set;
        }
        public SXF data
        {
            get; set;
        }
        
    }
    public class SXF
    {
        public string sxfPublicKey
        {
            get; set;
        }
        public string drasariaSxfPublicKey
        {
            get; set;
        }
        public string drasariaSxfPriKey
        {
            get; set;
        }
        public string drasariaSxfOrgid
        {
            get; set;
        }
        public string mno
        {
            get; set;
        }
    }
}
