/*
 * One selectable cancel reason, with its id paired with its display text.
 */
namespace DrasaRia.API
{
    public class ReturnDDCancelReason
    {
        public string id { set; get; }
        public string reaSon { get; set; }
    }
}
