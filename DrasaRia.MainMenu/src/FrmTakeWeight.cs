using DrasaRia.ItemManage.Entity;
using System.Collections.Generic;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 商品取重: the weighing dialog of FrmTransWeight, opened at the price the sales row sells at
    /// (salesPrice) instead of the item's retail price; the quantity it returns is the weight
    /// itself (price × weight), not a count of portions. The prepackaging screen passes 1 as the
    /// last argument for a counted (PCS) item, which changes nothing further.
    /// </summary>
    public class FrmTakeWeight : FrmTransWeight
    {
        public FrmTakeWeight(decimal salesPrice, SalesDetailMaster objDetail, List<SalesDetailMaster> lstSales, bool changeQty, decimal currentSumWeight, ItemMaster obj, int type = 0)
            : base(salesPrice, objDetail, lstSales, changeQty, currentSumWeight, obj)
        {
        }
    }
}
