/*
 * Defines a callback signature for events that pass MainSortersEventArgs.
 */
namespace DrasaRia.MainMenu
{
    /// <summary>
    /// Handlers receive the raising object as sender, following the standard .NET event pattern.
    /// </summary>
    public delegate void MainSortersEventHandler(object sender, MainSortersEventArgs e);
}
