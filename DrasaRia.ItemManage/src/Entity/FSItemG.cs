namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// 套餐赠品：赠品商品编码及其所属套餐行与成分
    /// </summary>
    public class FSItemG
    {
        /// <summary>
        /// 套餐销售明细行ID
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 赠品商品编码
        /// </summary>
        public string ItemCode { get; set; }

        /// <summary>
        /// 套餐成分商品ID
        /// </summary>
        public string mxId { get; set; }

        /// <summary>
        /// 成分数量
        /// </summary>
        public decimal? itemQty { get; set; }
    }
}
