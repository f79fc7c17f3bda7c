/*
 * Holds one specification entry as a name and its value.
 */
namespace DrasaRia.ItemManage.Entity
{
    public class WMNewSpecs
    {
        public string name { get; set; }
        public string value { get; set; }
    }
}
