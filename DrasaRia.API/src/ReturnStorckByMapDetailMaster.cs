/*
 * Holds a list of stock in/out detail rows with the same four integer counters as the other record
 * wrappers. Every detail field is a string, the numeric ones included.
 */
using System.Collections.Generic;

namespace DrasaRia.API
{
    public class ReturnStorckByMapDetailMaster
    { 
        public int total { get; set; }
        public int size { get; set; }
        public int pages { get; set; }
        public int current { get; set; }
        public List<StockByMapDetail> records { get; set; }
    }

    public class StockByMapDetail
    {
        public string id { get; set; }
        public string storeName { get; set; }
        public string outInCode { get; set; }
        public string itemCode { get; set; }
        public string selfNum { get; set; }
        public string itemName { get; set; }
        public string itemType { get; set; }
        public string cateName { get; set; }
        public string status { get; set; }
        /// <summary>
        /// qty, the prices, profit, profitPercent and the totals are strings, so sums or
        /// comparisons need parsing first. Compared as text, "10" orders before "9".
        /// </summary>
        public string qty { get; set; }
        public string price { get; set; }
        public string unitName { get; set; }
        public string outInType { get; set; }
        public string state { get; set; }
        public string remark { get; set; }
        public string color { get; set; }
        public string size { get; set; }
        public string retailPrice { get; set; }
        public string purchasePrice { get; set; }
        public string profit { get; set; }
        public string profitPercent { get; set; }
        public string costAmt { get; set; }
        public string ttlretailAmt { get; set; }
        public string ttlamt { get; set; }
        public string ttlpurchaseAmt { get; set; }
        /// <summary>
        /// sysUpdateTime is also text, so ordering by time depends on its format.
        /// </summary>
        public string sysUpdateTime { get; set; }
    }
}
