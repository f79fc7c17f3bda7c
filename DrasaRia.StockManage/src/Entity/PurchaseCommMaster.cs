/*
 * Groups one purchase header, its detail lines and its stock-ledger entries into one object.
 */
using System.Collections.Generic;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.StockManage.Entity
{
    public class PurchaseCommMaster
    {
        public PurchaseHMaster PurchaseHMaster { get; set; }

        public List<PurchaseDetailMaster> PurchaseDetailList { get; set; }

        public List<StockLedgerMaster> StockLedgerList { get; set; }

    }
}
