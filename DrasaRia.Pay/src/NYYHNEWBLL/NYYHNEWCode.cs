/*
 * Holds seven two-digit code strings as static readonly fields for other code to compare against;
 * every member is static, and the class keeps no per-instance state.
 */
namespace DrasaRia.Pay.NYYHNEWBLL
{
    public class NYYHNEWCode
    {
        public NYYHNEWCode()
        {
        }

        public static readonly string NYYHNEWCode00 = "00";

        public static readonly string NYYHNEWCode01 = "01";

        public static readonly string NYYHNEWCode02 = "02";

        public static readonly string NYYHNEWCode03 = "03";

        public static readonly string NYYHNEWCode04 = "04";

        public static readonly string NYYHNEWCode05 = "05";

        public static readonly string NYYHNEWCode99 = "99";
    }
}
