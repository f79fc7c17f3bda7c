/*
 * Lists point-of-sale kinds numbered 1 to 6, so an unset value, 0, matches no name.
 */
namespace DrasaRia.Common
{
    public enum POSCategory
    {
        POSRetail = 1,
        POSFruit = 2,
        FoodShop = 3,
        Register = 4,
        Robot = 5,
        Weight = 6,
    }
}
