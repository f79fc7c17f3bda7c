/*
 * Property bags with no behaviour. One holds an item's code, price, quantity and deducted amounts,
 * with a status and activity name. Another groups a category code, count, flag and list of
 * activity-name records.
 */
using System.Collections.Generic;

namespace DrasaRia
{
    public   class DYvoucherMaster
    {
        public string ItemCode { set; get; }
        public decimal SellingPrice { set; get; }
        public decimal SalesQty { set; get; }
        public decimal DeductedAmt { set; get; }
        public string DuctedStatus { set; get; }
        public string ActivityName { set; get; }
        public decimal DeductedTotal { set; get; }
    }

    public class DYvoucherCategoryMaster
    {
        public string VoucherCateCode { set; get; }
        public int VoucherCount { set; get; }
        public bool isDaType { set; get; }
        public List<DYvoucherData> lstActivityData { set; get; }
    }

    public class DYvoucherData
    {
        public string ActivityName { set; get; }
    }
}
