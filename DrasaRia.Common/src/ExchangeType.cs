/*
 * Exchange kinds goods, coupon, timescard and amt, numbered 0 to 3 by position.
 */
namespace DrasaRia.Common
{
    public enum ExchangeType
    {
        goods,
        coupon,
        timescard,
        amt
    }
}
