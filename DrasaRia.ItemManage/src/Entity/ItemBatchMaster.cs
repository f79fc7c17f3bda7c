using System;
using System.Drawing;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// One stock batch of an item (batchNo, production date, shelf life, stock on hand) and the
    /// quantity taken from it by the current sale or transfer (salesNum, check, image).
    /// </summary>
    [Serializable]
    public class ItemBatchMaster
    {
        public string id { get; set; }
        public string storeId { get; set; }
        public string storeSysCode { get; set; }
        public string itemId { get; set; }
        public string itemCode { get; set; }
        public string itemName { get; set; }
        public string batchNo { get; set; }
        public string productionDate { get; set; }
        public decimal validityDays { get; set; }
        public decimal curValidDays { get; set; }
        public decimal inQty { get; set; }
        public decimal curQty { get; set; }
        public string transNo { get; set; }
        public string transType { get; set; }
        public string createTime { get; set; }
        public decimal? costPrice { get; set; }
        public decimal costPriceOld { get; set; }
        public string pItemCode { get; set; }
        public decimal pcostPrice { get; set; }
        public string vendorId { get; set; }
        public string vendorName { get; set; }
        public int LineNo { get; set; }
        public decimal salesNum { get; set; }
        public decimal CurrentQty { get; set; }
        public bool check { get; set; }
        public Image image { get; set; }

        /// <summary>
        /// Stock left in the batch after this sale's quantity: curQty - salesNum.
        /// </summary>
        public decimal RemainderQty
        {
            get { return curQty - salesNum; }
        }
    }
}
