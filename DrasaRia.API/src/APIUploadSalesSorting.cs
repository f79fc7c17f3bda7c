/*
 * Plain property-only classes with no behaviour: a header with company codes, an overwrite value
 * held as text, and a list of detail rows that carry decimal quantities.
 */
using System.Collections.Generic;

namespace DrasaRia.API
{
    /// <summary>
    /// 上传订单分拣量
    /// </summary>
    public class APIUploadSalesSorting
    {
        public string compCode { get; set; }
        public string overwrite { get; set; }
        public string parentCompCode { get; set; }
        /// <summary>
        /// The detail rows start as null and stay null until the caller assigns a list.
        /// </summary>
        public List<UploadSalesDetail> list { get; set; }
    }

    /// <summary>
    /// 分拣明细
    /// </summary>
    public class UploadSalesDetail
    {
        public string detailId { get; set; }
        public decimal dhQty { get; set; }
        public decimal outQty { get; set; }
        public string outStatus { get; set; }
        public string salesId { get; set; }
        public decimal spLablePiecesQty { get; set; }
        public decimal spLableSackQty { get; set; }
    }
}
