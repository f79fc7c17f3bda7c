/*
 * Carries one record as plain public properties with no behaviour: audit fields such as creators,
 * times and remark come first, followed by identity, hierarchy, contact, location and status
 * values. Every date and time, including regDate and expiretionTime, is held as a string, so
 * callers must parse or format these values themselves. Several numeric and flag values are
 * nullable, so null means "not supplied" rather than zero.
 */
using System;
using SqlSugar;

namespace DrasaRia.ItemManage.Entity
{
    [Serializable]
    public class SortingCompMaster
    {
        public string createBy { get; set; }
        public string createTime { get; set; }
        public string updateBy { get; set; }
        public string updateTime { get; set; }
        public string createById { get; set; }
        public string createByDeptId { get; set; }
        public string remark { get; set; }

        public string id { get; set; }
        public string compCode { get; set; }
        /// <summary>
        /// This is only a string link to another compCode; no object reference or check ties it to
        /// an existing record.
        /// </summary>
        public string parentCompCode { get; set; }
        public string storeSysCode { get; set; }
        public string storeName { get; set; }
        public string contractman { get; set; }
        public string mobileNo { get; set; }
        public string provinceCode { get; set; }
        public string cityCode { get; set; }
        public string regionCode { get; set; }
        public string addres { get; set; }
        public string factAddress { get; set; }
        public decimal? storeArea { get; set; }
        public string define1 { get; set; }
        public string define2 { get; set; }
        public string define3 { get; set; }
        public string define4 { get; set; }
        public string regDate { get; set; }
        public int? storeType { get; set; }
        public string tradeType { get; set; }
        public string storeUserCode { get; set; }
        public string activationStatus { get; set; }
        public string regChannal { get; set; }
        public string regChannalSysName { get; set; }
        public string tagName { get; set; }
        public string expiretionTime { get; set; }
        /// <summary>
        /// disabled, isDelete, isSys and unable are nullable ints, so a missing value reads as null
        /// rather than 0; check HasValue before comparing.
        /// </summary>
        public int? disabled { get; set; }
        public int? isDelete { get; set; }
        public int? isSys { get; set; }
        public string pyCode { get; set; }
        public string custRegionId { get; set; }
        public int? unable { get; set; }
        public string erpStoreId { get; set; }
        public string pickType { get; set; }
        public string pid { get; set; }
        /// <summary>
        /// length is text, not a number, so it must be parsed before any numeric comparison.
        /// </summary>
        public string length { get; set; }
        public string parentSysDefaultCode { get; set; }
        public string sysDefaultCode { get; set; }
        public string pstoreName { get; set; }
    }
}
