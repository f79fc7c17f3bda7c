using System.Collections.Generic;

namespace DrasaRia.API
{
    /// <summary>
    /// 上传库存模型
    /// </summary>
    public class StoreStockMaster
    {
        /// <summary>
        ///门店id集合
        /// </summary>
        public string storeId { get; set; }
        /// <summary>
        /// 商品编码集合
        /// </summary>
        public string itemCodes { get; set; }
        /// <summary>
        ///  是否包含当前门店
        /// </summary>
        public string containCurrStore { get; set; }
    }
    /// <summary>
    /// 接收库存
    /// </summary>
    public class ReternStock
    {
        /// <summary>
        /// 返回说明
        /// </summary>
        public string msg { get; set; }
        /// <summary>
        /// 返回编码
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 库存数据
        /// </summary>
        public List<StockData> data { get; set; }
        /// <summary>
        /// 错误类型
        /// </summary>
        public string errorCode { get; set; }
        /// <summary>
        /// 信息类型
        /// </summary>
        public string warnMsgType { get; set; }
        /// <summary>
        /// 请求状态
        /// </summary>
        public string success { get; set; }

    }
    /// <summary>
    /// 云端库存模板
    /// </summary>
    public class StockData
    {
        /// <summary>
        /// 在途库存
        /// </summary>
        public decimal? gitQty { get; set; }
        /// <summary>
        /// 商品编码
        /// </summary>
        public string itemCode { get; set; }
        /// <summary>
        /// 数量SKC（款式颜色）
        /// </summary>
        public decimal? qty { get; set; }
        /// <summary>
        /// 门店名称
        /// </summary>
        public string storeName { get; set; }
        /// <summary>
        /// 门店编码
        /// </summary>
        public string storeId { get; set; }
        /// <summary>
        /// 商品尺寸
        /// </summary>
        public string size { get; set; }
        /// <summary>
        /// 商品颜色
        /// </summary>
        public string color { get; set; }
        /// <summary>
        /// SKU即件（多尺码中的一种尺码）
        /// </summary>
        public decimal? stockQty { get; set; }

    }
}
