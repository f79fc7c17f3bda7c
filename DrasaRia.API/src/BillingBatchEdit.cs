/*
 * Describes one batch edit of table billing: the store, customer and first salesman fields sit at
 * the top level, while areaTableList names the areas and tables affected and posPreSalesdetailList
 * carries the detail lines as TableSalesDetailMaster items.
 */
using System.Collections.Generic;

namespace DrasaRia.API
{
    public class BillingBatchEdit//桌台开单批量编辑
    {
        public string storeId { get; set; }
        public string storeSysCode { get; set; }
        public string custId { get; set; }
        public string custCode { get; set; }
        public string custName { get; set; }
        public string custPhone { get; set; }
        public string custAddr { get; set; }
        public string salesmanId1 { get; set; }
        public string salesmanCode1 { get; set; }
        public string salesmanName1 { get; set; }
        /// <summary>
        /// Nullable, so an absent rate stays null instead of defaulting to zero.
        /// </summary>
        public decimal? salesDeductRate { get; set; }
        public List<AreaTableBillingP> areaTableList { get; set; }
        public List<TableSalesDetailMaster> posPreSalesdetailList { get; set; }
    }

    public class AreaTableBillingP
    {
        public string areaId { get; set; }
        public string areaCode { get; set; }
        public string areaName { get; set; }
        public string tableId { get; set; }
        public string tableCode { get; set; }
        public string tableName { get; set; }
    }
}
