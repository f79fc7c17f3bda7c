/*
 * Holds one detail row of a stock count: item, category and unit identity, the count's period and
 * numbers, and quantity-and-amount pairs for stock-in, sales, other movements, loss and profit.
 * Identifiers, codes and times are strings, while every measured quantity, amount, price and rate
 * is a nullable decimal, so an absent figure stays null instead of reading as zero.
 */
namespace DrasaRia.API
{
    public class DailyStkDetail//盘点明细表DailyStkDetail
    {
        public string cateCode { get; set; }
        public string cateId { get; set; }
        public string cateName { get; set; }
        public string createdByName { get; set; }
        public string createdTime { get; set; }
        public string define1 { get; set; }
        public string define2 { get; set; }
        public string id { get; set; }
        /// <summary>
        /// imageQty, stkQty, stkRefQty and stkCountQty are separate quantities; nothing here
        /// derives one from another.
        /// </summary>
        public decimal? imageQty { get; set; }
        public decimal? inStockAmt { get; set; }
        public decimal? inStockAvgPrice { get; set; }
        public decimal? inStockQty { get; set; }
        public string isMissGoods { get; set; }
        public string itemCode { get; set; }
        public string itemId { get; set; }
        public string itemName { get; set; }
        public string itemType { get; set; }
        public decimal? lastStkAmt { get; set; }
        public decimal? lastStkQty { get; set; }
        /// <summary>
        /// Loss is stored as quantity, amount and rate side by side; the class does not compute or
        /// check any of them against the others.
        /// </summary>
        public decimal? loseAmt { get; set; }
        public decimal? loseQty { get; set; }
        public decimal? loseRate { get; set; }
        public decimal? otherInAmt { get; set; }
        public decimal? otherInQty { get; set; }
        public decimal? otherOutAmt { get; set; }
        public decimal? otherOutQty { get; set; }
        public decimal? outVendorInStockQty { get; set; }
        public decimal? profitAmt { get; set; }
        public decimal? purStsQty { get; set; }
        public string purStsUnitName { get; set; }
        public decimal? purchasePrice { get; set; }
        public string remark { get; set; }
        public decimal? retailPrice { get; set; }
        public decimal? salesAmt { get; set; }
        public decimal? salesAvgPrice { get; set; }
        public decimal? salesQty { get; set; }
        public string selfNum { get; set; }
        public string sortNo { get; set; }
        /// <summary>
        /// The period is bounded by two string fields, and the end one is named statEntTime, so any
        /// mapping by name must use that exact spelling.
        /// </summary>
        public string statBeginTime { get; set; }
        public string statEntTime { get; set; }
        public decimal? stkAmt { get; set; }
        public decimal? stkAvgPrice{ get; set; }
        public decimal? stkCountQty { get; set; }
        public string stkDate { get; set; }
        public string stkId { get; set; }
        public string stkMinItemCode { get; set; }
        public string stkMinItemId { get; set; }
        public string stkMinItemName { get; set; }
        public string stkNo { get; set; }
        public decimal? stkQty { get; set; }
        public decimal? stkRefQty { get; set; }
        public string storeId { get; set; }
        public string storeName { get; set; }
        public string storeSysCode { get; set; }
        public string sysUpdateTime { get; set; }
        public string timeBucket { get; set; }
        public string unitId { get; set; }
        public string unitName { get; set; }
    }
}
