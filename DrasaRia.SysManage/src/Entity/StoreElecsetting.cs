/*
 * Plain string record of one store's link to a scale or self-service platform: the store's code,
 * name and address on that platform, and the platform type.
 */
namespace DrasaRia.SysManage.Entity
{
    /// <summary>
    /// 门店电子秤/自助平台设置 pos_store_elecsetting
    /// </summary>
    public class StoreElecsetting
    {
        public string id { get; set; }
        public string StoreId { get; set; }
        public string etStoreCode { get; set; }
        public string etStoreName { get; set; }
        public string etStoreAddr { get; set; }
        public string platformType { get; set; }
    }
}
