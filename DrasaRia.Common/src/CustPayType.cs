/*
 * Customer payment kinds with explicit values 0 to 5; Zero is the default.
 */
namespace DrasaRia.Common
{
    public enum CustPayType
    {
        Zero = 0,
        One = 1,//储值付
        Two=2,//优惠券付
        BackRemainder = 3,
        Custom = 4,
        OnlyRemainder = 5,
    }
}
