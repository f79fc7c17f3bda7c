/*
 * YB reply codes "00000" and "OPR00000", and the order states SUCCESS and PROCESSING.
 */
namespace DrasaRia.Pay.YBBLL
{
    /// <summary>
    /// 返回码与订单状态
    /// </summary>
    public class YBCode
    {
        public static readonly string YBcode00000 = "00000";
        public static readonly string YBcodeOPR00000 = "OPR00000";
        public static readonly string YBstaSUCCESS = "SUCCESS";
        public static readonly string YBstaPROCESSING = "PROCESSING";
    }
}
