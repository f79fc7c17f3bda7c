/*
 * Holds one store row: identity, contact and address fields, registration and expiry values,
 * third-party binding statuses, login fields and assorted flags, mostly strings with a few int and
 * bool flags. Two read-only properties derive values from the stored text. StoreVersion parses
 * StoreVersionType into StoreVersionInfo, ignoring case, and a null or unparseable value yields
 * standard. A parsed value at or below enterprise in that enum's order becomes Live when TradeType
 * equals "sv" in any case, and a value above enterprise is returned unchanged whatever TradeType
 * holds.
 */
using System;

namespace DrasaRia.SysManage.Entity
{
    /// <summary>
    /// 门店表 POS_Store
    /// </summary>
    public class StoreMaster
    {
        public string Id { get; set; }
        public string StoreSysCode { get; set; }
        public string Remark { get; set; }
        /// <summary>
        /// Disabled, IsDelete, IsUpload and IsSys are ints, not bools, and nothing here limits them
        /// to 0 or 1.
        /// </summary>
        public int Disabled { get; set; }
        public int IsDelete { get; set; }
        public int IsUpload { get; set; }
        public int IsSys { get; set; }
        public string CreatedTime { get; set; }
        public string CreatedBy { get; set; }
        public string LastUpdateTime { get; set; }
        public string LastUpdateBy { get; set; }
        public string Define1 { get; set; }
        public string StoreUserCode { get; set; }
        public string Define2 { get; set; }
        public string Define3 { get; set; }
        public string Define4 { get; set; }
        public string StoreName { get; set; }
        public string Contractman { get; set; }
        public string MobileNo { get; set; }
        public string ProvinceCode { get; set; }
        public string CityCode { get; set; }
        public string RegionCode { get; set; }
        public string Addres { get; set; }
        public string RegDate { get; set; }
        public int IsReg { get; set; }
        public string StoreCheckFlag { get; set; }
        public string ExpiretionTime { get; set; }
        public string ParentId { get; set; }
        public string StoreVersionType { get; set; }
        public string eleBindingStatus { get; set; }
        public string meituanBindingStatus { get; set; }
        public string microBindingStatus { get; set; }
        public string StoreClearFlag { get; set; }
        public string factAddress { get; set; }
        public string storeTh3dChannel { get; set; }
        public string TradeType { get; set; }
        public string StoreType { get; set; }
        public int clearFlag { get; set; }
        public string isCheckPos { get; set; }
        public string buyProducts { get; set; }
        public string bindingStatus { get; set; }
        public string isSmsDataCheck { get; set; }
        public bool yunVersionData { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// 连锁门店（有总店）
        /// </summary>
        /// <summary>
        /// 门店版本（由 StoreVersionType 得出；本地运行的生活服务门店 sv standard/professional/enterprise 为 Live）
        /// </summary>
        public StoreVersionInfo StoreVersion
        { get { StoreVersionInfo v; if (!Enum.TryParse(StoreVersionType, true, out v)) return StoreVersionInfo.standard; return v <= StoreVersionInfo.enterprise && "sv".Equals(TradeType, StringComparison.OrdinalIgnoreCase) ? StoreVersionInfo.Live : v; } }
        /// <summary>
        /// True whenever ParentId holds any text; null or "" gives false, and a ParentId of only
        /// spaces still counts as having a parent store.
        /// </summary>
        public bool includeMainStore { get { return !string.IsNullOrEmpty(ParentId); } }
    }
}
