/*
 * Rule pairing a card value with an optional length, null when unset.
 */
namespace DrasaRia.API
{
    public class APIMealNoCheckRule
    {
        public string card { get; set; }
        public int? len { get; set; }
    }
}
