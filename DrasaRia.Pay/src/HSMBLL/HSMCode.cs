/*
 * String constants for one reply code and several status values; being strings, they are compared
 * as text, not parsed as numbers.
 */
namespace DrasaRia.Pay.HSMBLL
{
    /// <summary>
    /// 惠收米返回码
    /// </summary>
    public class HSMCode
    {
        public static readonly string HSMCode200 = "200";
        public static readonly string HSMStatus0 = "0";
        public static readonly string HSMStatus1 = "1";
        public static readonly string HSMStatus2 = "2";
        public static readonly string HSMRefundStatus3 = "3";
    }
}
