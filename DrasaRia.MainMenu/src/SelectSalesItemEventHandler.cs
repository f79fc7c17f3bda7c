/*
 * Declares the handler type for events carrying SelectSalesItemEventArgs.
 */
namespace DrasaRia.MainMenu
{
    public delegate void SelectSalesItemEventHandler(object sender, SelectSalesItemEventArgs e);
}
