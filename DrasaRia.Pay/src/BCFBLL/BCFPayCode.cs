/*
 * Holds string constants for the gateway's success response code and its three trade status
 * values: paid, user paying, and waiting for payment.
 */
namespace DrasaRia.Pay.BCFBLL
{
    public class BCFPayCode
    {
        //业务响应码
        public static readonly string BCFCode = "SUCCESS";
        //交易状态：SUCCESS：支付成功；USERPAYING：用户支付中；WAITING：待付款；
        public static readonly string BCFStaSUCCESS = "SUCCESS";
        public static readonly string BCFStaUSERPAYING = "USERPAYING";
        public static readonly string BCFStaWAITING = "WAITING";
    }
}
