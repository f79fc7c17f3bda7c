/*
 * Holds a list of stock in/out header rows with four integer counters beside it. Each header is
 * all strings except outInTTLAmt, including flags such as isUpload and isDelete and every time
 * field.
 */
using System.Collections.Generic;

namespace DrasaRia.API
{
    public class ReturnStorckByMapMaster
    { 
        public int total { get; set; }
        public int size { get; set; }
        public int pages { get; set; }
        public int current { get; set; }
        public List<StockByMap> records { get; set; }
    }

    public class StockByMap
    {
        public string id { get; set; }
        public string handlerBy { get; set; }
        public string isUpload { get; set; }
        /// <summary>
        /// define1 to define4 are untyped string slots; nothing here gives them a meaning.
        /// </summary>
        public string define3 { get; set; }
        public string createdByName { get; set; }
        public string outInDate { get; set; }
        public string define4 { get; set; }
        public string isDelete { get; set; }
        public string createdTime { get; set; }
        public string sysUpdateTime { get; set; }
        public string lastUpdateTime { get; set; }
        public string createdBy { get; set; }
        public string lastUpdateBy { get; set; }
        public string define2 { get; set; }
        public string define1 { get; set; }
        public string shardingDB { get; set; }
        public string storeId { get; set; }
        public string remark { get; set; }
        public string status { get; set; }
        public string aprrovedTime { get; set; }
        /// <summary>
        /// outInTTLAmt is the only numeric field. It is a non-nullable decimal that reads 0 when
        /// unset, whereas StockByMapDetail keeps its amounts as strings.
        /// </summary>
        public decimal outInTTLAmt { get; set; }
        public string outInCode { get; set; }
        public string outInType { get; set; }
        public string aprrovedByName { get; set; }
        public string aprrovedBy { get; set; }
    }
}
