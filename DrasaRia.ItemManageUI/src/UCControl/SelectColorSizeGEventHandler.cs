/*
 * Callback signature taking one SpecsGroupMaster entity, with no sender or return value.
 */
namespace DrasaRia.ItemManageUI.UCControl
{
  public delegate void SelectColorSizeGEventHandler(DrasaRia.ItemManage.Entity.SpecsGroupMaster SpecsG);
}
