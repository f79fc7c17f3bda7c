/*
 * Declares the handler type for events carrying SelectUcAdditionEventArgs.
 */
namespace DrasaRia.MainMenu
{
    public delegate void SelectItemAdditionEventHandler(object sender, SelectUcAdditionEventArgs e);
}
