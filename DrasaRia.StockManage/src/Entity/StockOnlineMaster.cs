using System.Collections.Generic;

namespace DrasaRia.StockManage.Entity
{
    /// <summary>
    /// 在线查询库存品项数量数据集
    /// </summary>
    public class StockOnlineMaster
    {
        /// <summary>
        /// 品项标识
        /// </summary>
        public string itemId { get; set; }

        /// <summary>
        /// 门店当前库存数量
        /// </summary>
        public decimal? qty { get; set; }

        /// <summary>
        /// 门店在途库存数量
        /// </summary>
        public decimal? gitQty { get; set; }
    }


    /// <summary>
    /// Wrapper for the online stock query's reply: a result code plus the item list, which may be
    /// null.
    /// </summary>
    public class StockOnlineResult
    {
        /// <summary>
        /// 结果码
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 结果数据集
        /// </summary>
        public List<StockOnlineMaster> data { get; set; }
    }
}
