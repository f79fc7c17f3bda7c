namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// 实体类ItemColorSizeMaster 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class ItemColorSizeMaster
    {
        /// <summary>
        /// Plain value holder with every field a string, including the helper quantity and price,
        /// which callers must parse.
        /// </summary>
        public string ColorCode { get; set; }
        public string ColorName { get; set; }
        public string SizeCode { get; set; }
        public string SizeName { get; set; }
        /// <summary>
        /// 辅助使用 数量
        /// </summary>
        public string PurchaseQty { get; set; }
        /// <summary>
        /// 辅助使用 价格
        /// </summary>
        public string PurchasePrice { get; set; }
    }
}
