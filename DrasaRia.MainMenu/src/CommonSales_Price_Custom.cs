/*
 * Chooses an item's base price: the shelf RetailPrice, or VipPrice1 when IsPriceCustom is on and
 * VipPrice1 is positive.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.SysManageUI;
using DrasaRia.TData;
using DrasaRia.TLog;
using DrasaRia.TControl;
using DrasaRia.API;


namespace DrasaRia.MainMenu
{
    public partial class CommonSales
    {
        /// <summary>
        /// 根据价格维护参数获取价格
        /// </summary>
        public static decimal GetPriceCustom(ItemMaster objItem)
        {
            decimal retailPrice = objItem.RetailPrice;
            if (SysConfig.GetInstance().G_BaseParamConfig.IsPriceCustom) { retailPrice = objItem.VipPrice1 <= 0 ? objItem.RetailPrice : objItem.VipPrice1; }
            // This check runs last, so under this NoVNDisType, without IsADPay, the shelf price
            // overrides the VipPrice1 choice.
            if (SysConfig.GetInstance().G_BaseParamConfig.NoVNDisType == BaseNoVNDisType.价格允许没有会员折扣规则 && !CommonParam.GetInstance().IsADPay) { retailPrice = objItem.RetailPrice; }
            return retailPrice;
        }
    }
}
