namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// Short item record. The string fields default to empty except id and MeasureFlag, which start
    /// as null.
    /// </summary>
    public class ItemSimpleMaster
    {
        #region 属性

        /// <summary>
        /// 主鍵
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 商品编码
        /// </summary>
        public string Itemcode { get; set; } = string.Empty;
        /// <summary>
        /// 商品简称
        /// </summary>
        public string Itemname { get; set; } = string.Empty;
        /// <summary>
        /// 计量标志
        /// </summary>
        public string MeasureFlag { get; set; }
        /// <summary>
        /// 自编码
        /// </summary>
        public string SelfNum { get; set; } = string.Empty;
        /// <summary>
        /// 拼音首字母
        /// </summary>
        public string PYCode { get; set; } = string.Empty;
        /// <summary>
        /// SPU编码
        /// </summary>
        public string SpuCode { get; set; } = string.Empty;
        #endregion
    }
}
