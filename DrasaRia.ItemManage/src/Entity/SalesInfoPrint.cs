/*
 * Groups a store name, POS id, a start and end time, and a print name with the list of sales
 * headers to print for that range.
 */
using System.Collections.Generic;

namespace DrasaRia.ItemManage.Entity
{
    public class SalesInfoPrint
    {
        public string storeName { get; set; }
        public string PosID { get; set; }
        public string startTime { get; set; }
        public string endTime { get; set; }
        public string printName { get; set; }
        public List<SalesHInfoMaster> lstSalesInfo { get; set; }
    }
}
