/*
 * Callback signature that passes one UCCouponItem row to its handlers.
 */
namespace DrasaRia.MainMenu
{
    public delegate void DeleteCouponItemEventHandler(UCCouponItem row);
}
