/*
 * Declares the handler type for events carrying SelectItemEventArgs.
 */
namespace DrasaRia.MainMenu
{
    public delegate void SelectItemEventHandler(object sender, SelectItemEventArgs e);
}
