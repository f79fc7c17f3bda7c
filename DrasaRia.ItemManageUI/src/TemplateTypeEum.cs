/*
 * Template types with explicit values 1 to 9, so the default zero matches none of them.
 */
namespace DrasaRia.ItemManageUI
{
  public enum TemplateTypeEum
  {
    Breakage = 1,
    Stock = 2,
    Allocating = 3,
    Take = 4,
    Sales = 5,
    Purchase = 6,
    VipPrice = 7,
    WholePrice = 8,
    ItemInformation = 9,
  }
}
