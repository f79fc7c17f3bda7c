/*
 * Holds a response whose code, message and data are all strings.
 */
namespace DrasaRia.API
{
    public class ReturnStorePrinter
    {
        public string code { get; set; }
        public string msg { get; set; }
        public string data { get; set; }
    }

}
