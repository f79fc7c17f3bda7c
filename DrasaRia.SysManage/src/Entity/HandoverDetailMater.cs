/*
 * One payment line of a shift handover: the document that was paid (DocId, DocNo, DocType), the
 * pay code used and the amounts. It holds HandoverId and HandoverCode, which match
 * HandoverHMaster's Id and HandoverCode in name.
 */
namespace DrasaRia.SysManage.Entity
{
    /// <summary>
    /// 交班明细表 POS_HandoverDetail
    /// </summary>
    public class HandoverDetailMater
    {
        public string Id { get; set; }
        public string StoreId { get; set; }
        public string StoreCode { get; set; }
        public string StoreName { get; set; }
        public string POSId { get; set; }
        public string HandoverId { get; set; }
        public string HandoverCode { get; set; }
        public string DocId { get; set; }
        public string DocNo { get; set; }
        public string DocType { get; set; }
        public string DocTypeName { get; set; }
        public decimal DocAmt { get; set; }
        public string PayCode { get; set; }
        public string PayName { get; set; }
        public decimal PayAmt { get; set; }
        /// <summary>
        /// Dates and times are strings, so nothing here checks their format; IsUpload and IsDelete
        /// are int flags.
        /// </summary>
        public string PayDate { get; set; }
        public string PayTime { get; set; }
        public string TAType { get; set; }
        public int IsUpload { get; set; }
        public int IsDelete { get; set; }
        public string CreatedTime { get; set; }
        public string CreatedBy { get; set; }
    }
}
