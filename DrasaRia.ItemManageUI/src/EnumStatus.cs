/*
 * Three statuses, SKU, BRAND and CATEGORY, numbered 0 to 2 by default.
 */
namespace DrasaRia.ItemManageUI
{
  public enum EnumStatus
  {
    SKU,
    BRAND,
    CATEGORY,
  }
}
