/*
 * Callback signature that hands one DataSwapStateArgs to its handlers.
 */
namespace DrasaRia.MainMenu
{
    public delegate void DataSwapEventHandler(DataSwapStateArgs eventArgs);
}
