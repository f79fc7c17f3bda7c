/*
 * Holds a single settable string property and has no other behavior.
 */
namespace DrasaRia.Common
{
    public class CommonIniData
    {
        public string TempProperty { get; set; }
    }
}
