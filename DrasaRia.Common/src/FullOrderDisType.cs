/*
 * Whole-order discount modes; DisAmt is 0, so an unset field reads as DisAmt.
 */
namespace DrasaRia.Common
{
    public enum FullOrderDisType
    {
        DisAmt=0,
        DisRate=1,
        CouponAmt=2,
        None=3,
        RoundTTLAmt = 4,
        优惠取小 = 5,
    }
}
