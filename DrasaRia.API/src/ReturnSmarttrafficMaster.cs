namespace DrasaRia.API
{
    /// <summary>
    /// 智流通详细返回对象
    /// </summary>
    public class ReturnSmarttrafficMaster
    {
        /// <summary>
        /// 智流通ID
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 智流通名称
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 品类天数/备货天数 (能正常进行察货的天数)
        /// </summary>
        public string selItemDays { get; set; }
        /// <summary>
        /// 商品类型(G:进销商品,GP进货包装,N进货商品)
        /// </summary>
        public string selItemType { get; set; }
        /// <summary>
        /// 主打推荐类型 
        /// </summary>
        public string selType { get; set; }
    }
}
