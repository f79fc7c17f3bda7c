/*
 * Defines two groups of two-character codes, return codes and result codes, as static read-only
 * fields. The groups share the values "01" and "02", so the text alone does not say which group a
 * code belongs to.
 */
namespace DrasaRia.Pay.JLJHBLL
{
    public class JLJHCode
    {

        public static readonly string JLJHreturnCode01 = "01";
        public static readonly string JLJHreturnCode02 = "02";

        public static readonly string JLJHresultCode01 = "01";
        public static readonly string JLJHresultCode02 = "02";
        public static readonly string JLJHresultCode03 = "03";

    }
}
