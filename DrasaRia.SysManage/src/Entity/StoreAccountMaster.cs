/*
 * Plain string record that ties one account setting row to a store through storeId.
 */
namespace DrasaRia.SysManage.Entity
{
    /// <summary>
    /// 门店账户设置
    /// </summary>
    public class StoreAccountMaster
    {
        public string id { get; set; }
        public string storeId { get; set; }
        public string isCzAmtLimit { get; set; }
    }
}
