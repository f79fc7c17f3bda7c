/*
 * Holds a list of store rows plus four integer counters; each row has an integer leq, an id, a
 * name and an address.
 */
using System.Collections.Generic;

namespace DrasaRia.API
{
    public class ReturnStoreInfoExend
    { 
        public int total { get; set; }
        public int size { get; set; }
        public int pages { get; set; }
        public int current { get; set; }
        public List<StoreInfoData> records { get; set; }
    }
    public class StoreInfoData
    {
        public int leq { get; set; }
        public string id { get; set; }
        public string storeName { get; set; }
        public string factAddress { get; set; }
    }
}
