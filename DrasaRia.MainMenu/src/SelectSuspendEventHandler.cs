/*
 * Declares the handler type for events carrying SelectSuspendEventArgs.
 */
namespace DrasaRia.MainMenu
{
    public delegate void SelectSuspendEventHandler(object sender, SelectSuspendEventArgs e);
}
