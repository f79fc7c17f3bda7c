/*
 * Holds the status code, message, openid and sub_openid read from a WeChat reply.
 */
namespace DrasaRia.Pay.WXBLL
{
    public class ReturnWXOpenIdMaster
    {
        public string return_code { get; set; }

        public string return_msg { get; set; }

        public string openid{get;set;}

        public string sub_openid { get; set; }

    }
}
