namespace DrasaRia.Pay.FYBLL
{
    /// <summary>
    /// Integer quantity and unit price for one goods line.
    /// </summary>
    public class FYWXItem
    {
        /// <summary>
        /// 商品编码
        /// </summary>
        public string goods_id { get; set; }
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
