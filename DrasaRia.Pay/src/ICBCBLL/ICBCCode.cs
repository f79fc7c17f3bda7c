/*
 * String constants for the success return code and two payment status values, compared as text.
 */
namespace DrasaRia.Pay.ICBCBLL
{
    /// <summary>
    /// 工商银行返回码与支付状态
    /// </summary>
    public class ICBCCode
    {
        public static readonly string ICBCreturn0 = "0";
        public static readonly string ICBCpay_status0 = "0";
        public static readonly string ICBCpay_status1 = "1";
    }
}
