/*
 * Holds one attribute group as plain properties with no methods. Unlike the neighbouring entities
 * it is not marked Serializable.
 */
namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// One attribute group of pos_item_dynamic_attr; allAttr holds its values joined by commas.
    /// </summary>
    public class ItemDynamicAttr
    {
        public string id { get; set; }
        public string storeId { get; set; }
        public string attrGroupName { get; set; }
        public string tradeType { get; set; }
        public int lineNo { get; set; }
        /// <summary>
        /// Unset int fields default to 0.
        /// </summary>
        public int isMust { get; set; }
        public int maxNum { get; set; }
        /// <summary>
        /// The separate values are only reachable by splitting this single string.
        /// </summary>
        public string allAttr { get; set; }
        public int isDelete { get; set; }
        public string createdBy { get; set; }
        public string createdTime { get; set; }
        public string lastUpdateBy { get; set; }
        public string lastUpdateTime { get; set; }
    }
}
