/*
 * Pairs an item code with a warning message text.
 */
namespace DrasaRia.API
{
    public class dates
    {
        public string itemCode { set; get; }
        public string warnMsg { set; get; }
    }
}
