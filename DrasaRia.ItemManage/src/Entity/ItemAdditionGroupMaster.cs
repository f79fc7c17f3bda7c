using System;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// One add-on group of a product (refSpuId); selectMode is how many add-ons a single-choice
    /// group takes.
    /// </summary>
    [Serializable]
    public class ItemAdditionGroupMaster
    {
        public string id { get; set; }
        public string storeId { get; set; }
        public string groupName { get; set; }
        public string refSpuId { get; set; }
        public string tradeType { get; set; }
        public int isDelete { get; set; }
        public string createdBy { get; set; }
        public string createdTime { get; set; }
        public string lastUpdateBy { get; set; }
        public string sysUpdateTime { get; set; }
        public int lineNo { get; set; }
        public string batchDelNo { get; set; }
        public int isSingleSel { get; set; }
        public string selectMode { get; set; }

        /// <summary>
        /// True when isSingleSel is 1.
        /// </summary>
        public bool IsSingleChoice
        {
            get { return isSingleSel == 1; }
        }
    }
}
