using System.Collections.Generic;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// Bundle of everything saved for one combo-meal item: the base and extended records, the combo
    /// lines, stock, cooking methods, the image and extra codes. The list members can be null when
    /// not loaded.
    /// </summary>
    public class ItemCommealCommMaster
    {
        /// <summary>
        /// 基础档案
        /// </summary>
        public ItemMaster ItemManage { get; set; }
        /// <summary>
        /// 扩展档案
        /// </summary>
        public ItemExtMaster ItemExtMaster { get; set; }
        /// <summary>
        /// 套餐档案
        /// </summary>
        public List<ItemCommealMaster> ItemCommealMaster { get; set; }
        /// <summary>
        /// 库存档案
        /// </summary>
        public List<StockLedgerMaster> StockLedgerMaster { get; set; }
        /// <summary>
        /// 菜品做法
        /// </summary>
        public List<ItemCopyMaster> ItemCopyMaster { get; set; }
        /// <summary>
        /// 图片实体
        /// </summary>
        public ItemimageMaster ItemimageMaster { get; set; }
        /// <summary>
        /// 多编码
        /// </summary>
        public List<ItemMultiCodeMaster> ItemMultiCodeMaster { get; set; }
    }
}
