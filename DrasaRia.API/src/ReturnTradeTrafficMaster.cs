/*
 * Holds a list of order rows with total, size and pages but no current counter. Each row is all
 * strings, including salesQty, salesAmt and deliverDate.
 */
using System.Collections.Generic;

namespace DrasaRia.API
{
    public class ReturnTradeTrafficMaster
    {
        public int total { get; set; }
        public int size { get; set; }
        public int pages { get; set; }
        public List<TradeTraffic> records { get; set; }

    }

    public class TradeTraffic
    {
        public string id { get; set; }
        public string salesNo { get; set; }
        public string orderStatusName { get; set; }
        public string salesQty { get; set; }
        public string salesAmt { get; set; }
        public string remark { get; set; }
        public string deliverDate { get; set; }

    }
}
