using System;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// One add-on of an add-on group (groupId) with its price, plus the choice state at the
    /// till (IsChoice, SalesQty) and the group's settings copied onto it.
    /// </summary>
    [Serializable]
    public class ItemAdditionMaster
    {
        public string id { get; set; }
        public string storeId { get; set; }
        public string groupId { get; set; }
        public string groupName { get; set; }
        public string refSpuId { get; set; }
        public string additionName { get; set; }
        public decimal price { get; set; }
        public string itemId { get; set; }
        public string itemCode { get; set; }
        public int lineNo { get; set; }
        public int isDelete { get; set; }
        public string createdBy { get; set; }
        public string createdTime { get; set; }
        public string sysUpdateTime { get; set; }
        public string batchDelNo { get; set; }
        public string chargeType { get; set; }
        public int isMustSel { get; set; }
        public decimal mustSelNum { get; set; }
        public string selectMode { get; set; }
        public bool IsSingleChoice { get; set; }
        public bool IsChoice { get; set; }
        public decimal SalesQty { get; set; }

        /// <summary>
        /// True when isMustSel is 1.
        /// </summary>
        public bool IsMustChoice
        {
            get { return isMustSel == 1; }
        }
    }
}
