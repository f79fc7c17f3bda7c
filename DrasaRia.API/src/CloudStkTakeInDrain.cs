/*
 * Models a response envelope (msg, code, errorCode, success) whose data is a list of DrainItemData
 * rows, each describing an item with its codes, prices, stock levels, vendor, brand, category and
 * display flags. Every field, including quantities, prices and yes/no flags, is a string, so any
 * arithmetic or comparison needs parsing first.
 */
using System.Collections.Generic;

namespace DrasaRia.API
{
    public class CloudStkTakeInDrain//查询盘后滞销列表商品数量
    {
        public string msg { get; set; }
        public string code { get; set; }
        public string errorCode { get; set; }
        /// <summary>
        /// success is text rather than bool, so checks must compare strings.
        /// </summary>
        public string success { get; set; } 
        public List<DrainItemData> data { get; set; }
    }

    public class DrainItemData
    {
        public string barCode { get; set; }
        public string otherCode { get; set; }
        /// <summary>
        /// Several values appear twice, as a raw field and as a Str or Name variant (soldoutNum and
        /// soldoutNumStr, sortNo and sortNoStr, status and statusName); each pair is two
        /// independent properties, so setting one does not update the other.
        /// </summary>
        public string soldoutNumStr { get; set; }
        public string storeName { get; set; }
        /// <summary>
        /// stockQtyReal and stockQty are separate fields; nothing here relates them, so read the
        /// one the caller actually expects.
        /// </summary>
        public string stockQtyReal { get; set; }
        public string stockQty { get; set; }
        public string outStockQtys { get; set; }
        public string outInRemark { get; set; }
        public string imageQty { get; set; }
        public string isYunItem { get; set; }
        public string measureFlagName { get; set; }
        public string statusName { get; set; }
        public string sortNoStr { get; set; }
        public string initStockStr { get; set; }
        public string maxStockStr { get; set; }
        public string minStockStr { get; set; }
        public string warnMsg { get; set; }
        public string dataRowNum { get; set; }
        public string inQty { get; set; }
        public string isBatchCtl { get; set; }
        public string cateCode { get; set; }
        public string purStsUnitName { get; set; }
        public string vendorName { get; set; }
        public string qty { get; set; }
        public string brandName { get; set; }
        public string unitName { get; set; }
        public string cateName { get; set; }
        public string saleNum { get; set; }
        public string favoriteId { get; set; }
        public string isPoint { get; set; }
        public string sourceGoodsId { get; set; }
        /// <summary>
        /// The price fields (vipPrice1, wholePrice1, purchasePrice, retailPrice) are strings too,
        /// so empty or non-numeric text must be handled when parsing.
        /// </summary>
        public string vipPrice1 { get; set; }
        public string wholePrice1 { get; set; }
        public string pycode { get; set; }
        public string fullName { get; set; }
        public string color { get; set; }
        public string vendorId { get; set; }
        public string storeId { get; set; }
        public string remark { get; set; }
        public string id { get; set; }
        public string status { get; set; }
        public string unitId { get; set; }
        public string specification { get; set; }
        public string selfNum { get; set; }
        public string itemType { get; set; }
        public string purchasePrice { get; set; }
        public string brandId { get; set; }
        public string categoryId { get; set; }
        public string itemCode { get; set; }
        public string itemName { get; set; }
        public string retailPrice { get; set; }
        public string sortNo { get; set; }
        public string soldoutNum { get; set; }
        public string favoriteSeqNo { get; set; }
        public string isColorSize { get; set; }
    }
}
