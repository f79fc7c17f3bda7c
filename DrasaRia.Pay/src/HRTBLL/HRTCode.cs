/*
 * Defines shared read-only string constants: a single code value, five numbered status values from
 * "0" to "4", and one refunded status text.
 */
namespace DrasaRia.Pay.HRTBLL
{
    public class HRTCode
    {
        public static readonly string HRTCode0 = "0";

        public static readonly string HRTstatus0 = "0";
        public static readonly string HRTstatus1 = "1";
        public static readonly string HRTstatus2 = "2";
        public static readonly string HRTstatus3 = "3";
        public static readonly string HRTstatus4 = "4";
        public static readonly string HRTstatusREFUNDED = "REFUNDED";//退款
    }
}
