/*
 * Holds one stock count header: store, number, times, handler, status, flags and audit fields, all
 * as strings with no logic.
 */
namespace DrasaRia.API
{
    public class DailyStkTake//日清盘点表
    {
        /// <summary>
        /// newestStk, isDelete, isUpload and missResetZero are stored as text, so any test of them
        /// is a string comparison.
        /// </summary>
        public string newestStk { get; set; }
        public string id { get; set; }
        public string storeId { get; set; }
        public string storeSysCode { get; set; }
        public string stkNo { get; set; }
        public string stkTime { get; set; }
        public string statBeginTime { get; set; }
        public string handlerBy { get; set; }
        public string remark  { get; set; }
        public string stkStatus { get; set; }
        public string missResetZero { get; set; }
        public string isDelete { get; set; }
        public string isUpload { get; set; }
        public string createdTime  { get; set; }
        public string createdByName { get; set; }
        /// <summary>
        /// aprrovedTime and aprrovedByName keep this spelling, and it must match wherever these
        /// properties are mapped by name.
        /// </summary>
        public string aprrovedTime { get; set; }
        public string aprrovedByName { get; set; }
        public string define1 { get; set; }
        public string define2 { get; set; }
        public string sysUpdateTime { get; set; }
        public string calTime { get; set; }
        public string lastUpdateBy { get; set; }
        public string lastUpdateTime { get; set; }
        public string feeItems { get; set; }
    }
}
