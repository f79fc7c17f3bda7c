/*
 * Groups one stock out/in header, its detail lines and its stock-ledger entries into one object.
 */
using System.Collections.Generic;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.StockManage.Entity
{
    public class STKOutInCommMaster
    {
        public STKOutInHMaster STKOutInHMaster { get; set; }

        public List<STKOutInDetailMaster> STKOutInDetailList { get; set; }

        public List<StockLedgerMaster> StockLedgerList { get; set; }
    }
}
