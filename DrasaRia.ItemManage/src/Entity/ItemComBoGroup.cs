using System;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// One choice group of a set meal (refSpuId): its name, how many picks it takes (mustNum)
    /// and whether that number is fixed.
    /// </summary>
    [Serializable]
    public class ItemComBoGroup
    {
        public string id { get; set; }
        public string storeId { get; set; }
        public string groupType { get; set; }
        public string refSpuId { get; set; }
        public string comboName { get; set; }
        public int isFixedNum { get; set; }
        public int? mustNum { get; set; }
        public int canDuplicate { get; set; }
        public int isDelete { get; set; }
        public string storeSysCode { get; set; }
        public string createdBy { get; set; }
        public string createdTime { get; set; }
        public string lastUpdateBy { get; set; }
        public string lastUpdateTime { get; set; }
        public int lineNo { get; set; }
        public string batchDelNo { get; set; }

        /// <summary>
        /// True when isFixedNum is 1: the group's contents are set and need no choice.
        /// </summary>
        public bool FixedNum
        {
            get { return isFixedNum == 1; }
        }
    }
}
