/*
 * Declares the handler type for events carrying SelectSpecificationsEventArgs.
 */
namespace DrasaRia.MainMenu
{
    public delegate void SelectSpecificationsEventHandler(object sender, SelectSpecificationsEventArgs e);
}
