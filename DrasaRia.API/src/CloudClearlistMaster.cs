/*
 * Models one page of results: total, size, pages and current describe the paging, and records
 * holds the CloudClearRecords on that page.
 */
using System.Collections.Generic;

namespace DrasaRia.API
{
    public class CloudClearlistMaster
    {
        public int total { get; set; }
        public int size { get; set; }
        public int pages { get; set; }
        public int current { get; set; }
        public List<CloudClearRecords> records { get; set; }
    }
    public class CloudClearRecords
    {
        public int linq { get; set; }
        public string id { get; set; }
        public string storeId { get; set; }
        public string storeSysCode { get; set; }
        public string stkNo { get; set; }
        public string stkTime { get; set; }
        public string statBeginTime { get; set; }
        public string handlerBy { get; set; }
        public string remark { get; set; }
        /// <summary>
        /// Status and missResetZero appear both as raw values and as display names (stkStatusName,
        /// missResetZeroName), kept side by side as independent fields.
        /// </summary>
        public string stkStatus { get; set; }
        public string missResetZero { get; set; }
        public string isDelete { get; set; }
        public string isUpload { get; set; }
        /// <summary>
        /// Timestamps are strings, so ordering and comparison depend on their text format.
        /// </summary>
        public string createdTime { get; set; }
        public string createdByName { get; set; }
        public string aprrovedTime { get; set; }
        public string aprrovedByName { get; set; }
        public string define1 { get; set; }
        public string define2 { get; set; }
        public string sysUpdateTime { get; set; }
        public string lastUpdateBy { get; set; }
        public string lastUpdateTime { get; set; }
        public string stkStatusName { get; set; }
        public string missResetZeroName { get; set; }
        /// <summary>
        /// The three detail lists are typed as string, not as lists, so any nested content stays as
        /// unparsed text until the caller decodes it.
        /// </summary>
        public string stkdetailList { get; set; }
        public string stkdetailMrz1List { get; set; }
        public string stkdetailMrz0List { get; set; }
    }
}
