/*
 * Declares the handler type for events carrying SelectGoodsEventArgs.
 */
namespace DrasaRia.MainMenu
{
    public delegate void SelectGoodsEventHandler(object sender, SelectGoodsEventArgs e);
}
