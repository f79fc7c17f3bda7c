namespace DrasaRia.Pay.KGBLL
{
    /// <summary>
    /// 交易商品明细
    /// </summary>
    public class goodsDetailMaster
    {
        /// <summary>
        /// 商品编码
        /// </summary>
        public string goodsId { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string goodsName { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public string quantity { get; set; }
        /// <summary>
        /// 单价
        /// </summary>
        public string price { get; set; }
    }
}
