/*
 * Holds the cloud's store fields as strings only. Flags, statuses and the expiry time therefore
 * arrive as text, and any parsing or comparison is left to the code that reads them.
 */
namespace DrasaRia.API
{
    /// <summary>
    /// 云端门店信息 (data of api/posStore/getStoreInfo), checked against the local store at login.
    /// </summary>
    public class StoreInfoByJson
    {
        public string parentId { get; set; }

        public string storeVersionType { get; set; }

        public string expiretionTime { get; set; }

        public string isCheckPos { get; set; }

        public string storeClearFlag { get; set; }

        public string forceUpgrade2Version { get; set; }

        public string eleBindingStatus { get; set; }

        public string meituanBindingStatus { get; set; }

        public string microBindingStatus { get; set; }

        public string th3dChannel { get; set; }
    }
}
