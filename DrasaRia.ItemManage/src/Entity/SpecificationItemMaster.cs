using System.Collections.Generic;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// Groups one SPU with its SKU rows, stock rows, images, extended attributes and multi-code
    /// entries for editing a specification.
    /// </summary>
    public class SpecificationItemMaster
    {
        /// <summary>
        /// SPUId主表
        /// </summary>
        public ItemSpuMaster SpuMaster { get; set; }
        /// <summary>
        /// 规格从表集合
        /// </summary>
        public List<ItemMaster> ItemMaster { get; set; }
        /// <summary>
        /// 库存从表集合
        /// </summary>
        public List<StockLedgerMaster> StockLedgerMaster { get; set; }
        /// <summary>
        /// 产品图片从表集合
        /// </summary>
        public ItemimageMaster ItemimageMaster { get; set; }
        /// <summary>
        /// 属性表Id
        /// </summary>
        public List<ItemExtMaster> itemExtList { get; set; }
        /// <summary>
        /// 多码信息
        /// </summary>
        public List<ItemMultiCodeMaster> itemMultiCodeList { get; set; }
        /// <summary>
        /// SPU图片表Id
        /// </summary>
        public Itemspu_imageMaster itemspu_Image { get; set; }
    }
}
