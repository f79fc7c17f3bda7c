/*
 * Holds one item of a set-meal choice group as plain serializable properties with no behaviour of
 * its own. The group's settings (groupName, isFixedNum, canDuplicate, gMustNum) are carried on
 * each item beside its own price and choice state.
 */
using System;
using System.Collections.Generic;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// One item of a set-meal group (groupId): its quantities and surcharge, plus the
    /// choice state (sCombo "1" = chosen, salesQty) and flavours/add-ons picked at the till.
    /// </summary>
    [Serializable]
    public class ItemComBo
    {
        public string id { get; set; }
        public string storeId { get; set; }
        public string groupId { get; set; }
        public string groupType { get; set; }
        public string refSpuId { get; set; }
        public int isMust { get; set; }
        /// <summary>
        /// mustNum, gMustNum, increasePrice and salesQty are nullable, so an unset value reads as
        /// null, not 0.
        /// </summary>
        public decimal? mustNum { get; set; }
        public decimal? gMustNum { get; set; }
        public decimal? increasePrice { get; set; }
        public string spuId { get; set; }
        public string itemId { get; set; }
        public int lineNo { get; set; }
        public string remark { get; set; }
        public int isDelete { get; set; }
        public string storeSysCode { get; set; }
        public string createdBy { get; set; }
        public string createdTime { get; set; }
        public string batchDelNo { get; set; }
        public string itemName { get; set; }
        public decimal retailPrice { get; set; }
        public int isFixedNum { get; set; }
        public int canDuplicate { get; set; }
        public string groupName { get; set; }
        public string gLineNo { get; set; }
        public string sCombo { get; set; }
        public decimal? salesQty { get; set; }
        /// <summary>
        /// Neither list is initialised, so both stay null until assigned, and readers must check
        /// for null.
        /// </summary>
        public List<ItemDynamicAttrHMaster> lstFlavor { get; set; }
        public List<ItemAdditionMaster> lstAddition { get; set; }
    }
}
