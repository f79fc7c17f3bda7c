namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// 赠送物料商品实体
    /// </summary>
    public class PresentItemMaster
    {
        /// <summary>
        /// 商品编码
        /// </summary>
        public string itemCode { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string itemName { get; set; }

        /// <summary>
        /// 商品数量
        /// </summary>
        public decimal? itemQty { get; set; }

        /// <summary>
        /// This ID is held as a string, and nothing in this class gives it a meaning or checks it.
        /// </summary>
        public string mxId { get; set; }
    }
}
