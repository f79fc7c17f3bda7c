/*
 * Holds one store's configuration row: payment service account and token fields, communication
 * server settings, the current version, the creation time and four spare Define columns. Every
 * value is a string except ObjectState, a DataState that travels with the data. No property
 * carries logic or validation, so any string, null included, is accepted as is.
 */
namespace DrasaRia.SysManage.Entity
{
    /// <summary>
    /// 门店配置表 POS_StoreConfig
    /// </summary>
    public class StoreConfigMaster
    {
        public string Id { get; set; }
        public string StoreId { get; set; }
        public string PayStoreName { get; set; }
        public string PayMobile { get; set; }
        public string PayPassword { get; set; }
        public string PayServiceProxyID { get; set; }
        public string PaySoftwareServiceID { get; set; }
        public string PayServiceNo { get; set; }
        public string PayserviceToken { get; set; }
        public string CommServerURL { get; set; }
        public string CommServerAccocunt1 { get; set; }
        public string CurrentVersion { get; set; }
        public string CreatedTime { get; set; }
        public string Define1 { get; set; }
        public string Define2 { get; set; }
        public string Define3 { get; set; }
        public string Define4 { get; set; }
        public DataState ObjectState { get; set; }
    }
}
