/*
 * Holds a list of item records with only total and size counters, no pages or current. Each record
 * keeps its prices and avalQty as strings, alongside brand, category, spec and outStoreId.
 */
using System.Collections.Generic;

namespace DrasaRia.API
{
    public class ReturnTradeTrafficItemMaster
    {
        public int total { get; set; }//记录数
        public int size { get; set; }
        public List<TradeTrafficItemrecords> records { get; set; }      

    }

    public class TradeTrafficItemrecords

    {
        public string brandName { get; set; }
        public string unitName { get; set; }
        public string itemCode { get; set; }
        public string salesPrice { get; set; }
        public string cateName { get; set; }
        public string itemId { get; set; }
        public string itemName { get; set; }
        public string specName { get; set; }
        public string retailPrice { get; set; }
        /// <summary>
        /// avalQty is text, so any stock check needs parsing first.
        /// </summary>
        public string avalQty { get; set; }
        public string outStoreId { get; set; }

    }
}
