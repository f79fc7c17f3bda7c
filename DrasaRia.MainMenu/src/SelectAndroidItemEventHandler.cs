/*
 * Declares the handler type for events carrying SelectAndroidItemEventArgs.
 */
namespace DrasaRia.MainMenu
{
    public delegate void SelectAndroidItemEventHandler(object sender, SelectAndroidItemEventArgs e);
}
