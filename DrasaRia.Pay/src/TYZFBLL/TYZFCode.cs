/*
 * Holds fixed response code strings as static read-only fields, so callers can compare reply codes
 * against one shared value instead of repeating literals.
 */
namespace DrasaRia.Pay.TYZFBLL
{
    public class TYZFCode
    {
        public TYZFCode() { }

        public static readonly string TYZFCode00 = "0000";
        public static readonly string TYZFRespcodeCode00 = "00";
        public static readonly string TYZFRespcodeCodeNP = "NP";
        public static readonly string TYZFRespcodeCodeRB = "RB";
    }
}
