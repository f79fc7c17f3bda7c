/*
 * Holds one order log record as plain strings, including price and date, with no parsing or
 * checks; SalesCommonMaster carries one in GZXFJLogMaster.
 */
using System;

namespace DrasaRia.ItemManage.Entity
{
    [Serializable]
        public class YGZXFJOrderMasterLog
        {
            public string user_no { get; set; }

            public string total_price { get; set; }

            public string card_no { get; set; }

            public string pay_type { set; get; }

            public string create_date { set; get; }

            public string order_no { get; set; }

            public string pattern { set; get; } 
        }
}
