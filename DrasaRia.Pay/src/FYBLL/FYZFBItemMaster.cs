namespace DrasaRia.Pay.FYBLL
{
    /// <summary>
    /// Unlike FYWXItem, quantity is a string and price is a decimal.
    /// </summary>
    public class FYZFBItemMaster
    {
        /// <summary>
        /// 商品编码
        /// </summary>
        public string goods_id { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string goods_name { get; set; }
        /// <summary>
        /// 商品数量
        /// </summary>
        public string quantity { get; set; }
        /// <summary>
        /// 商品单价
        /// </summary>
        public decimal price { get; set; }
    }
}
