using System.Collections.Generic;
namespace DrasaRia.API
{
    /// <summary>
    /// 商品查询结果
    /// </summary>
    public class ReturnGoodsItemsMaster
    {
        /// <summary>
        /// 当前页数
        /// </summary>
        public int current { get; set; }
        /// <summary>
        /// 总页数
        /// </summary>
        public int pages { get; set; }
        /// <summary>
        /// 每页大小
        /// </summary>
        public int size { get; set; }
        /// <summary>
        /// 总条数
        /// </summary>
        public int total { get; set; }
        /// <summary>
        /// 商品数组
        /// </summary>
        public List<goodsItem> records { get; set; }
    }

    /// <summary>
    /// One item row from a paged goods query. Prices and quantities arrive as strings and are not
    /// parsed here.
    /// </summary>
    public class goodsItem
    {
        /// <summary>
        /// 品牌名称
        /// </summary>
        public string brandName { get; set; }
        /// <summary>
        /// 品类名称
        /// </summary>
        public string cateName { get; set; }
        /// <summary>
        /// 品类id 
        /// </summary>
        public string categoryId { get; set; }
        /// <summary>
        /// 商品ID
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 商品图片数量
        /// </summary>
        public string imageQty { get; set; }
        /// <summary>
        /// 货号
        /// </summary>
        public string itemCode { get; set; }
        /// <summary>
        /// POS商品名称
        /// </summary>
        public string itemName { get; set; }
        /// <summary>
        /// 商品类型
        /// </summary>
        public string itemType { get; set; }
        /// <summary>
        /// 最小起订量
        /// </summary>
        public string minPurchNum { get; set; }
        /// <summary>
        /// Kept as a string exactly as the server sends it; any parsing is left to the caller.
        /// </summary>
        public string outStockQtys { get; set; }
        /// <summary>
        /// 进价 
        /// </summary>
        public string purchasePrice { get; set; }
        /// <summary>
        /// 零售价
        /// </summary>
        public string retailPrice { get; set; }
        /// <summary>
        /// 自编码
        /// </summary>
        public string selfNum { get; set; }
        /// <summary>
        /// 库存数量
        /// </summary>
        public string stockQty { get; set; }
        /// <summary>
        /// 会员价 
        /// </summary>
        public string vipPrice1 { get; set; }
        /// <summary>
        /// 规格
        /// </summary>
        public string specification { get; set; }
        /// <summary>
        /// 基本单位 
        /// </summary>
        public string unitName { get; set; }
        /// <summary>
        /// 采购进货单位
        /// </summary>
        public string purStsUnitName { get; set; }
        /// <summary>
        /// 是否支持成倍订货商品
        /// "Y"允许成倍数订购 "N" 不允许成倍数订购
        /// </summary>
        public string isMultipleOrder { get; set; }
        /// <summary>
        /// 辅助单位列表
        /// </summary>
        public List<AssistUnitListItem> assistUnitList { get; set; }
    }

    /// <summary>
    /// 辅助单位列表
    /// </summary>
    public class AssistUnitListItem
    {
        /// <summary>
        /// 辅助单位名称
        /// </summary>
        public string unitName { get; set; }
        /// <summary>
        /// 辅助单位换算收系数，最多6位小数
        /// </summary>
        public string assistUnitRate { get; set; }
    }
}
