/*
 * Declares the handler type for events carrying SelectNoCodeItemEventArgs.
 */
namespace DrasaRia.MainMenu
{
    public delegate void SelectNoCodeItemEventHandler(object sender, SelectNoCodeItemEventArgs e);
}
