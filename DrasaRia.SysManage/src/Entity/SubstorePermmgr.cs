namespace DrasaRia.SysManage.Entity
{
    /// <summary>
    /// Links a sub-store to its parent store.
    /// </summary>
    public class SubstorePermmgr
    {
        public string id { get; set; }
        /// <summary>
        /// 子店ID
        /// </summary>
        public string storeId { get; set; }
        /// <summary>
        /// 父店ID
        /// </summary>
        public string parentStoreId { get; set; }
        /// <summary>
        /// 权限串
        /// </summary>
        public string permissionJson { get; set; }
    }
}
