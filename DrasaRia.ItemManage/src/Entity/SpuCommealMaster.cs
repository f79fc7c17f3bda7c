/*
 * Groups one SPU, its item list, its stock ledger entries, one image record and its extension
 * records into a single object. No property is initialised, so each is null until assigned.
 */
using System.Collections.Generic;


namespace DrasaRia.ItemManage.Entity
{
    public class SpuCommealMaster
    {
        public ItemSpuMaster SpuMaster
        {
            get;
            set;
        }
        public List<ItemMaster> ItemMaster {
            get;
            set;
        }
        public List<StockLedgerMaster> StockLedgerMaster
        {
            get;
            set;
        }
        public ItemimageMaster ItemimageMaster
        {
            get;
            set;
        }
        public List<ItemExtMaster> itemExtMaster
        {
            get;
            set;
        }


    }
}
