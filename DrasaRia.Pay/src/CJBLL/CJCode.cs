/*
 * Named string result codes for one payment channel; per their notes, "0" and "100" both mean
 * success and "3" an unknown outcome.
 */
namespace DrasaRia.Pay.CJBLL
{
    //畅捷支付状态码
    public class CJCode
    {
        public static readonly string CJCode0 = "0";//支付成功
        public static readonly string CJCode100 = "100";//支付成功
        public static readonly string CJCode1 = "1";//代表支付失败
        public static readonly string CJCode3 = "3";//支付未明
        public static readonly string CJCode5 = "5";//已经提交未查询到第三方的应答
    }
}
