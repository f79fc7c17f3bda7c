namespace DrasaRia.StockManage.Entity
{
    /// <summary>
    /// Holds summed figures for one bill, possibly per SpuCode.
    /// </summary>
    public class StatisticsMaster
    {
        /// <summary>
        /// 单据所有物品数量总和
        /// </summary>
        public decimal Qty { get; set; }

        /// <summary>
        /// 单据物品详情库存数量
        /// </summary>
        public decimal SUMQty { get; set; }

        public string SpuCode { get; set; }

        /// <summary>
        /// 损溢数量
        /// </summary>
        public decimal SUMDeqty { get; set; }

        /// <summary>
        /// 受订数量
        /// </summary>
        public decimal SUMPqty { get; set; }

        /// <summary>
        /// 单据所有物品进销价格总和
        /// </summary>
        public decimal price { get; set; }
    }
}
