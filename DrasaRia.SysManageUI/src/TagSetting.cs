namespace DrasaRia.SysManageUI
{
    /// <summary>
    /// Layout settings for a scale label; row count and spacing are kept as text.
    /// </summary>
    public class TagSetting
    {
        /// <summary>
        /// 商品代码关联行数(普通标签打印X行,循环打印X标签)
        /// </summary>
        public string ColumnNumber { get; set; }
        /// <summary>
        /// 商品代码关联行间距(标签行间距)
        /// </summary>
        public string ColumnClearance { get; set; }
        /// <summary>
        /// 表格宽度
        /// </summary>
        public decimal Width { get; set; }
        /// <summary>
        /// 表格高度
        /// </summary>
        public decimal Height { get; set; }
    }
}
