/*
 * Bundles a stock-take header, its detail lines and its ledger entries so they can be passed
 * together; XmlIgnore keeps all three out of XML serialization.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.StockManage.Entity
{
    public class STKTakeCommMaster
    {
        [XmlIgnore()]
        public STKTakeMaster STKTakeMaster { get; set; }
        [XmlIgnore()]
        public List<STKDetailMaster> STKDetailList { get; set; }
        [XmlIgnore()]
        public List<StockLedgerMaster> StockLedgerList { get; set; }
    }
}
