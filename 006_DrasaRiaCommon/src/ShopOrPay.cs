namespace DrasaRia.Common
{
    public enum ShopOrPay
    {
        /// <summary>
        /// Shop is 0 and Pay is 1, in declaration order.
        /// </summary>
        Shop,
        Pay
    }
}
