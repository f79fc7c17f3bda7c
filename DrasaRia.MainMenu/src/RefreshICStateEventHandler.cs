/*
 * Declares the handler type for a parameterless refresh notification.
 */
namespace DrasaRia.MainMenu
{
    public delegate void RefreshICStateEventHandler();
}
