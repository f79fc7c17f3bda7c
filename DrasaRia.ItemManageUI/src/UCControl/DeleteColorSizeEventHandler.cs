/*
 * Callback signature taking one SpecsMaster entity, with no sender or return value.
 */
namespace DrasaRia.ItemManageUI.UCControl
{
  public delegate void DeleteColorSizeEventHandler(DrasaRia.ItemManage.Entity.SpecsMaster Specs);
}
