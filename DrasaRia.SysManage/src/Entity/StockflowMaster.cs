/*
 * Two store-transfer options kept as strings; this class parses neither into a flag.
 */
namespace DrasaRia.SysManage.Entity
{
    /// <summary>
    /// 门店间调拨设置
    /// </summary>
    public class StockflowMaster
    {
        public string IsStockflowDefaultVendor { get; set; }
        public string IsStockflowSameItemCode { get; set; }
    }
}
