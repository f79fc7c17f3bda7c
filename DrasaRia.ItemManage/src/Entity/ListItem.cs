using DrasaRia.API;
using System.Collections.Generic;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// Request body that pairs several item rows with one multi-barcode record and an upload flag.
    /// </summary>
    public class ListItem
    {
        /// <summary>
        /// 多数量
        /// </summary>
        public List<ItemMaster> addItemDetailVOList { get; set; }
        /// <summary>
        /// 是否上传标识
        /// </summary>
        public string isSyncMain { get; set; }      
        /// <summary>
        /// 多码
        /// </summary>
        public BarCodeMaster posBarcodeVO { get; set; }
    }
}
