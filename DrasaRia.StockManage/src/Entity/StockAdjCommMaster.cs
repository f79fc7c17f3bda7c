/*
 * Groups a loss-adjustment header with its item lines and ledger entries so they can be passed as
 * one unit; XmlIgnore excludes all three from XML serialization.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.StockManage.Entity
{
    public class StockAdjCommMaster
    {
        [XmlIgnore()]
        public StockAdjHMaster StockAdjHMaster { get; set; }
        [XmlIgnore()]
        public List<StockAdjItemMaster> StockAdjItemList { get; set; }
        [XmlIgnore()]
        public List<StockLedgerMaster> StockLedgerList { get; set; }
    }
}
