/*
 * Response envelope of msg, code, errorCode and success strings around one CloudStkTakeData
 * payload.
 */
namespace DrasaRia.API
{
    public class CloudStkTakeInfosMaster
    {  
        public string msg { get; set; }
        public string code { get; set; }
        public string errorCode { get; set; }
        public string success { get; set; }
        public CloudStkTakeData data { get; set; }
    }
}
