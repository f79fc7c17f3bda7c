/*
 * Declares the handler type for events carrying SelectShopOrderItemEventArgs.
 */
namespace DrasaRia.MainMenu
{
    public delegate void SelectShopOrderItemEventHandler(object sender, SelectShopOrderItemEventArgs e);
}
