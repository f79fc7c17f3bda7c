namespace DrasaRia
{
    /// <summary>
    /// 一个品类的小计
    /// </summary>
    public class OneCatePrint
    {
        /// <summary>
        /// 品类代码
        /// </summary>
        public string cateCode { get; set; }

        /// <summary>
        /// 品类名称
        /// </summary>
        public string cateName { get; set; }

        /// <summary>
        /// 数量(小计用)
        /// </summary>
        public decimal cateQty { get; set; }
        /// <summary>
        /// 金额(小计用)
        /// </summary>
        public decimal cateAmt { get; set; }
    }
}
