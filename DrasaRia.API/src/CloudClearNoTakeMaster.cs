/*
 * Wraps a response envelope of msg, code and errorCode around a CloudData payload that holds only
 * an id and an stkNo.
 */
namespace DrasaRia.API
{
    public class CloudClearNoTakeMaster//查询最新一次未审核单据
    {
        public string msg { get; set; }
        public string code { get; set; }
        public string errorCode { get; set; }
        public CloudData data { get; set; }
    }
    public class CloudData 
    {
        public string id { get; set; }
        public string stkNo { get; set; }
    }
}
