using DrasaRia.ItemManage.Entity;
using System.Collections.Generic;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 商品取重: the weighing dialog of FrmTransWeight, opened at the price the sales row sells at
    /// (salesPrice) instead of the item's retail price. The prepackaging screen passes 1 as the
    /// last argument for a counted (PCS) item; the dialog counts its portions from the item's
    /// flag, so the value changes nothing further.
    /// </summary>
    public class FrmTakeWeight : FrmTransWeight
    {
        public FrmTakeWeight(decimal salesPrice, SalesDetailMaster objDetail, List<SalesDetailMaster> lstSales, bool changeQty, decimal currentSumWeight, ItemMaster obj, int type = 0)
            : base(salesPrice, objDetail, lstSales, changeQty, currentSumWeight, obj)
        {
        }
    }
}
