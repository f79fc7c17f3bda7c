/*
 * Declares the handler type for events carrying SelectBarcodeItemEventArgs.
 */
namespace DrasaRia.MainMenu
{
    public delegate void SelectBarcodeItemEventHandler(object sender, SelectBarcodeItemEventArgs e);
}
