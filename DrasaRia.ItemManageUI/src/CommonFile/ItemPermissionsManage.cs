/*
 * Decides whether the logged-in staff may change prices from the SysConfig singleton's state;
 * stores that include a main store first need a sub-store grant.
 */
using DrasaRia.Common;

namespace DrasaRia.ItemManageUI.CommonFile
{
  public class ItemPermissionsManage
  {
    public bool IsModifyPrice()
    {
      bool allowed = false;
      if (SysConfig.GetInstance().StoreSysCodeIsNull)
        return allowed;
      if (SysConfig.GetInstance().G_StoreInfo != null && SysConfig.GetInstance().G_StoreInfo.includeMainStore)
      {
        // Without code "2702" in the sub-store list, a message box is shown and the staff rights
        // below are never consulted.
        if (!JsonFile<bool>.IsSubstorePermmgr("2702", SysConfig.GetInstance().SubstorePermmgrList))
        {
          DrasaRiaMessageBox.ShowMsg("总店没有授权分店此权限!");
          return false;
        }
        // Staff code "1001" always passes; other staff need the PriceAdjustment flag or the
        // INVENTORY_PRICE rule.
        return !(SysConfig.GetInstance().G_LoginStaff.StaffCode != "1001") || SysConfig.GetInstance().G_LoginStaff.PriceAdjustment || BaseForm.GetStaffRule(BaseForm.Authorize.INVENTORY_PRICE, SysConfig.GetInstance().G_LoginStaff.StaffCode);
      }
      return !(SysConfig.GetInstance().G_LoginStaff.StaffCode != "1001") || SysConfig.GetInstance().G_LoginStaff.PriceAdjustment || BaseForm.GetStaffRule(BaseForm.Authorize.INVENTORY_PRICE, SysConfig.GetInstance().G_LoginStaff.StaffCode);
    }
  }
}
