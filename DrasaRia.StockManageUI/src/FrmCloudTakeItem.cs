using System.Collections.Generic;
using System.Windows.Forms;
using DrasaRia.GoodTraffic;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.StockManageUI
{
    /// <summary>
    /// 单品盘点:选择盘点商品(库存商品查询,返回ReturnItemList)
    /// </summary>
    public class FrmCloudTakeItem : FrmSearchItem
    {
        /// <param name="strSelect">查询条件</param>
        /// <param name="stkItemId">盘点计划的商品Id</param>
        /// <param name="bItem">是否按类别、品牌、供应商盘点</param>
        /// <param name="lstSelect">已选商品</param>
        /// <param name="owner">调用窗体</param>
        /// <param name="isSingle">是否只选一个商品</param>
        /// <param name="stkType">盘点类型</param>
        public FrmCloudTakeItem(string strSelect, string stkItemId, bool bItem, List<ItemMaster> lstSelect, Form owner, bool isSingle, string stkType)
            : base(strSelect, "S", "ST", string.Empty, owner)
        {
            Text = "选择盘点商品";
        }
    }
}
