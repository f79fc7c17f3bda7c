/*
 * Holds a block of item records with four integer counters (total, size, pages, current) beside
 * the list. Nothing in these types ties the counters to the list, so records.Count need not equal
 * size or total.
 */
using System.Collections.Generic;

namespace DrasaRia.API
{
    public class ReturnStockItemAllMaster
    { 
        public int total { get; set; }
        public int size { get; set; }
        public int pages { get; set; }
        public int current { get; set; }
        public List<recordAllocatingDetails> records { get; set; }
    }

    public class recordAllocatingDetails
    {
        public string id { get; set; }
        public string stockFlowId { get; set; }
        public string vendorName { get; set; }
        public string vendorCode { get; set; }
        public string vendorId { get; set; }
        public string itemCode { get; set; }
        public string itemName { get; set; }
        public string unitName { get; set; }
        /// <summary>
        /// These prices and quantities are non-nullable decimals, so an unset one reads as 0 and
        /// cannot be told apart from a real zero. vipPrice1 and sortNo below are nullable instead.
        /// </summary>
        public decimal salesPrice { get; set; }
        public decimal transPrice { get; set; }
        public decimal freeQty { get; set; }
        public decimal transQty { get; set; }
        public decimal totalAmt { get; set; }
        public decimal realRsvQty { get; set; }
        public decimal realFreeQty { get; set; }
        public decimal qty { get; set; }
        public decimal orgSendQty { get; set; }
        public decimal purchasePrice { get; set; }
        public string remark { get; set; }
        public int LineNo { get; set; }
        /// <summary>
        /// vipPrice is a string while vipPrice1 is a decimal?, and nothing here converts one into
        /// the other.
        /// </summary>
        public string vipPrice { get; set; }
        public int? sortNo { get; set; }
        public string SelfNum { get; set; }//商品自编码 非必传
         public string color { get; set; }//颜色
        public string size { get; set; }//尺码
        public decimal? vipPrice1 { get; set; }//会员价
        public string Specification { get; set; }//规格
        public string orderNo { get; set; }//本店订单号
    }
}
