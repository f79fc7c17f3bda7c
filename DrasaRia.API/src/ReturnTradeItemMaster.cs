/*
 * Holds a response with an integer code whose data wraps a list of sale detail lines. Each line
 * keeps its quantities, prices and amounts as strings.
 */
using DrasaRia.ResultModel;
using System.Collections.Generic;

namespace DrasaRia.API
{
    public class ReturnTradeItemMaster
    {
        public string msg { get; set; }
        public int code { get; set; }
        public TradeItemData data { get; set; }

    }
    public class TradeItemData
    {
        /// <summary>
        /// data and this list both stay null until set, so callers must check both before
        /// iterating.
        /// </summary>
        public  List<SalesdetailsItem> posSalesdetails { get; set; }
        
    }
    public class SalesdetailsItem
    {
        public string lineNo { get; set; }
        public string avalQty { get; set; }
        public string itemId { get; set; }
        public string itemCode { get; set; }
       public string itemName { get; set; }
       public string unitName { get; set; }
        public string salesQty { get; set; }
        public string salesPrice { get; set; }
       public string salesAmt { get; set; }
       public string remark { get; set; }
        public string retailPrice { get; set; }


    }
}
