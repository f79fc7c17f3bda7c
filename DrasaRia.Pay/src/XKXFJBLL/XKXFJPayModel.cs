/*
 * Holds the JSON shape of the submit reply, including the nested payInfo, and two string code
 * constants used to compare reply values.
 */
namespace DrasaRia.Pay.XKXFJBLL
{
    public class ReturnXKXFJPayMaster
    {
        public string state { get; set; }

        public string msg { get; set; }

        public XKXFJPayInfo payInfo { get; set; }
    }

    public class XKXFJPayInfo
    {
        public string orderNumber { get; set; }

        public string studentName { get; set; }

        public string xfzh { get; set; }
    }

    public class XKXFJCode
    {
        public static readonly string XKXFJCode0 = "0";

        public static readonly string XKXFJCodeOK = "OK";
    }
}
