/*
 * Callback signature that passes one UCAutoNewItem row to its handlers.
 */
namespace DrasaRia.MainMenu
{
    public delegate void DeleteAutoNewItemEventHandler(UCAutoNewItem row);
}
