/*
 * Declares a handler receiving a sender and the chosen UCCoupon row.
 */
using DrasaRia.MainMenu.UCControl;

namespace DrasaRia.MainMenu
{
    public delegate void SelectExchangItemEventHandler(object sender, UCCoupon row);
}
