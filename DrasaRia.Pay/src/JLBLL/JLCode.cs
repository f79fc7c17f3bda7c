/*
 * Exposes four fixed string codes as static read-only fields that callers read without creating an
 * instance.
 */
namespace DrasaRia.Pay.JLBLL
{
    public class JLCode
    {
        public static readonly string JLCode00 = "00";
        public static readonly string JLCode1 = "1";
        public static readonly string JLCode2 = "2";
        public static readonly string JLCode3 = "3";
    }
}
