/*
 * Identifies the record to audit by storeId, storeSysCode and stkId, plus the missResetZero value,
 * all as strings.
 */
namespace DrasaRia.API
{
    public class CloudClearAuditMaster//云端盘点单-审核
    {
        public string storeId { get; set; }
        public string storeSysCode { get; set; }
        public string stkId { get; set; }
        public string missResetZero { get; set; }       
    }
}
