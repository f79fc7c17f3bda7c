/*
 * Two plain data holders for stock query results. StockTotalJson carries totals for one query as
 * non-nullable decimals, which default to 0. StockQueryJson carries one result row, with every
 * value held as text, numbers included.
 */
namespace DrasaRia.StockManage.Entity
{
    /// <summary>
    /// 库存统计Json实体
    /// </summary>
    public class StockTotalJson
    {
        /// <summary>
        /// 库存数量
        /// </summary>
        public decimal myTtlQty { get; set; }

        /// <summary>
        /// 配货数量
        /// </summary>
        public decimal myTtlGitQty { get; set; }

        /// <summary>
        /// 商品种类数
        /// </summary>
        public decimal cnt { get; set; }

        /// <summary>
        /// 库存金额
        /// </summary>
        public decimal myTtlPurchaseSumPrice { get; set; }
    }

    /// <summary>
    /// 库存查询json实体
    /// </summary>
    public class StockQueryJson
    {
        public string itemCode { get; set; }
        public string itemName { get; set; }
        public string specification { get; set; }
        public string unitName { get; set; }
        /// <summary>
        /// Quantities and the retail price are strings, so callers must parse them before doing
        /// arithmetic; an unset value is null, not 0.
        /// </summary>
        public string qty { get; set; }
        public string SelfNum { get; set; }
        public string gitQty { get; set; }
        public string pycode { get; set; }
        public string reQty { get; set; }
        public string Color { get; set; }
        public string Size { get; set; }
        public string spuCode { get; set; }
        public string isColorSize { get; set; }
        public string RetailPrice { get; set; }


    }



}
