using System.Collections.Generic;

namespace DrasaRia.Pay.FYBLL
{
    /// <summary>
    /// Integer amounts; the unit is not stated here.
    /// </summary>
    public class FYWXItemMaster
    {
        /// <summary>
        /// 商品成本价
        /// </summary>
        public int cost_price { get; set; }
        /// <summary>
        /// 小票小票编号
        /// </summary>
        public string receipt_id { get; set; }
        /// <summary>
        /// 商品详细列表
        /// </summary>
        public List<FYWXItem> goods_detail { get; set; }
    }
}
