using System;

namespace DrasaRia.CustManage.Entity
{
    /// <summary>
    /// Marked serializable. Prices, quantity and sort weight are nullable decimals, so a missing
    /// value stays null rather than 0.
    /// </summary>
    [Serializable]
    /// <summary>
    /// 预付卡商品实体
    /// </summary>
    public class CustreChargeactItemListMaster
    {
        /// <summary>
        /// id
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 门店ID
        /// </summary>
        public string storeId { get; set; }
        /// <summary>
        /// 预付卡充值活动ID
        /// </summary>
        public string rechargeId { get; set; }
        /// <summary>
        /// 商品ID
        /// </summary>
        public string itemId { get; set; }
        /// <summary>
        /// 商品编码
        /// </summary>
        public string itemCode { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string itemName { get; set; }
        /// <summary>
        /// 商品规格
        /// </summary>
        public string specification { get; set; }
        /// <summary>
        /// 商品单价
        /// </summary>
        public Decimal? salesPrice { get; set; }
        /// <summary>
        /// 商品数量
        /// </summary>
        public Decimal? quantity { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string createdTime { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>
        public string createdBy { get; set; }
        /// <summary>
        /// 排序权重
        /// </summary>
        public Decimal? sort { get; set; }
        /// <summary>
        /// Sync timestamp kept as text.
        /// </summary>
        public string sysUpdateTime { get; set; }
    }
}
