/*
 * Event signature taking the sender and a SelectColorSizeEventArgs.
 */
namespace DrasaRia.ItemManageUI.CommonFile
{
  public delegate void SelectColorSizeEventHandler(object sender, SelectColorSizeEventArgs e);
}
