/*
 * Holds one bonus plan header row as plain settable properties with no logic: identifiers, store
 * and plan name, a nullable isDelete flag, and creation, update and sync times kept as strings.
 */
using System;

namespace DrasaRia.ItemManage.Entity
{
    [Serializable]
    public class BonusPlanHMaster
    {
        public string id { get; set; }
        public string planCode { get; set; }
        public string storeId { get; set; }
        public string planName { get; set; }
        public string remark { get; set; }
        public int? isDelete { get; set; }
        public string createdTime { get; set; }
        public string createdBy { get; set; }
        public string lastUpdateTime { get; set; }
        public string lastUpdateBy { get; set; }
        public string sysUpdateTime { get; set; }
    }
}
