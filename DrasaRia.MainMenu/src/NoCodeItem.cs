namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 无码商品
    /// </summary>
    public class NoCodeItem
    {
        /// <summary>
        /// 行号
        /// </summary>
        public int lineNo { get; set; }
        /// <summary>
        /// 商品Id
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string ItemName { get; set; }
        /// <summary>
        /// 商品单价
        /// </summary>
        public decimal ItemPrice { get; set; }
        /// <summary>
        /// 购买数量
        /// </summary>
        public int ItemQty { get; set; }
        /// <summary>
        /// 商品规格
        /// </summary>
        public string specification { get; set; }
        /// <summary>
        /// 商品单位
        /// </summary>
        public string ItemUnit { get; set; }
        /// <summary>
        /// 商品单位名称
        /// </summary>
        public string ItemUnitName { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks { get; set; }

        /// <summary>
        /// 删除按钮
        /// </summary>
        public string Delete { get; set; }
    }
}
