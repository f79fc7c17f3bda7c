/*
 * Declares the handler type for events carrying SelectAutoItemEventArgs.
 */
namespace DrasaRia.MainMenu
{
    public delegate void SelectAutoItemEventHandler(object sender, SelectAutoItemEventArgs e);
}
