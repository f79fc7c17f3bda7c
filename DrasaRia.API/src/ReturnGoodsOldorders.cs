/*
 * Holds paged query results for goods orders and related lookups. ReturnGoodsOldorders pages order
 * headers, each carrying its own list of stock-flow detail lines. ReturnGoodsTrans pages item rows
 * with their prices and category, and ReturnGoodsTraffic is a bare code, msg and data reply.
 * Header totals stay strings while detail quantities and amounts are decimals, so sums over the
 * lines need no parsing but the header totals do.
 */
using System.Collections.Generic;

namespace DrasaRia.API
{
    /// <summary>
    /// 返回的订单查询
    /// </summary>
    public class ReturnGoodsOldorders
    {
        /// <summary>
        /// Paging metadata gives total records, page size, page count and current page index as the
        /// server reports them; nothing here recomputes pages from total and size.
        /// </summary>
        public int total { set; get; }
        public int size { set; get; }
        public int pages { set; get; }
        public int current { set; get; }
        public List<GoodsOldorders> records { set; get; }
    }
    public class GoodsOldorders
    {
        public string orderNo { set; get; }
        public string transStatus { set; get; }
        public string orderType { set; get; }
        public string createdByTime { set; get; }
        public string inStoreName { set; get; }
        public string ttlQty { set; get; }
        public string ttlAmt { set; get; }
        public string remark { set; get; }
        public List<PosStockflowdetailList> posStockflowdetailList { set; get; }
    }
    public class PosStockflowdetailList
    {
        public string itemCode { set; get; }
        public string itemName { set; get; }
        public string unitName { set; get; }
        public string vendorName { set; get; }
        /// <summary>
        /// Quantities and amounts are decimal, so a value absent from the payload leaves 0 rather
        /// than null, and a zero cannot be told apart from a missing figure.
        /// </summary>
        public decimal transQty { set; get; }
        public decimal freeQty { set; get; }
        public decimal orgSendQty { set; get; }
        public decimal realFreeQty { set; get; }
        public decimal transPrice { set; get; }
        public decimal totalAmt { set; get; }

    }

    public class ReturnGoodsTraffic
    {
        public string code { set; get; }
        public string msg { set; get; }
        public string data { set; get; }

    }
    /// <summary>
    /// 返回主表商品参数
    /// </summary>
    public class ReturnGoodsTrans
    {
        public int current { set; get; }
        public int pages { set; get; }
        public int size { set; get; }
        public int total { set; get; }
        public List<recordqs> records { set; get; }
    }
    public class recordqs
    {
        public string itemName { set; get; }
        public string itemCode { set; get; }
        public string UnitName { set; get; }
        public decimal qty { set; get; }
        public decimal purchasePrice { set; get; }
        public decimal retailPrice { set; get; }
        public string unitId { set; get; }
        public string itemId { set; get; }
        public string selfNum { set; get; }
        public string cateCode { set; get; }
        public string cateName { set; get; }
    }
}
