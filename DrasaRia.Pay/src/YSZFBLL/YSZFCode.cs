/*
 * Holds read-only return code strings for this payment channel's replies, exposed as static
 * fields.
 */
namespace DrasaRia.Pay.YSZFBLL
{
    /// <summary>
    /// 返回码
    /// </summary>
    public class YSZFCode
    {
        public static readonly string YSZFRetcode00 = "00";
        public static readonly string YSZFRetcode000000 = "000000";
        public static readonly string YSZFRetcode98 = "98";
        public static readonly string YSZFRetcode99 = "99";
    }
}
