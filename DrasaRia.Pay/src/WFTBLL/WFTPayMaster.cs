using System.Collections.Generic;

namespace DrasaRia.Pay.WFTBLL
{
    /// <summary>
    /// 微付通商品集合
    /// </summary>
    public class WFTItemsMaster
    {
        /// <summary>
        /// Serialized as goods_detail. Property names must stay exactly as written to match the
        /// expected JSON.
        /// </summary>
        public List<WFTGoods> goods_detail { get; set; }
    }

    /// <summary>
    /// 微付通订单支付商品
    /// </summary>
    public class WFTGoods
    {
        /// <summary>
        /// 商品编号
        /// </summary>
        public string goods_id { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string goods_name { get; set; }
        /// <summary>
        /// 商品数量
        /// </summary>
        public int quantity { get; set; }
        /// <summary>
        /// 商品单价
        /// </summary>
        public int price { get; set; }
    }
}
