/*
 * Holds shared string constants: the result code "0" and the status values "0", "1" and "2".
 */
namespace DrasaRia.Pay.ABYXFJ
{
    public class ABYXFJCode
    {
        public static readonly string ABYXFJCode0 = "0";
        public static readonly string ABYXFJStatus0 = "0";
        public static readonly string ABYXFJStatus1 = "1";
        public static readonly string ABYXFJStatus2 = "2";
        public ABYXFJCode()
        { }
    }
}
