/*
 * Header of a count document that owns a list of stkClearDetailList rows, each naming an item with
 * its quantity, type and sort position.
 */
using System.Collections.Generic;

namespace DrasaRia.API
{
    public class CloudClearMaster//云端盘点单表头
    {
        public string id { get; set; }
        public string storeId { get; set; }
        public string stkNo { get; set; }
        public string storeSysCode { get; set; }
        public string remark { get; set; }
        public string missResetZero { get; set; }  
        public List<stkClearDetailList> stkDetailList { get; set; }
    }

    public class stkClearDetailList
    {
        public string itemId { get; set; }
        public string itemCode { get; set; }
        public string itemName { get; set; }
        /// <summary>
        /// Quantity and sort number are strings here, so callers must format and parse them
        /// themselves.
        /// </summary>
        public string stkQty { get; set; }
        public string itemType { get; set; }
        public string sortNo { get; set; }
    }
}
