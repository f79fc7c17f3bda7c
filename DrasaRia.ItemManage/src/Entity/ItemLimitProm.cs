using System;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// Marked Serializable so instances can pass through binary serialization, for example to be
    /// copied or cached.
    /// </summary>
    [Serializable]
    public class ItemLimitProm
    {
        /// <summary>
        /// Timed discount for one item in one store. discSalesPrice and limitSalesPrice are
        /// non-nullable, so an unset price reads as 0.
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 门店ID
        /// </summary>		
        public string storeId { get; set; }

        /// <summary>
        /// 促销编码
        /// </summary>		
        public string itemPromCode { get; set; }

        /// <summary>
        /// 商品ID
        /// </summary>		
        public string itemId { get; set; }

        /// <summary>
        /// 折扣销售价
        /// </summary>		
        public decimal discSalesPrice { get; set; }

        /// <summary>
        /// 限时折扣销售价
        /// </summary>		
        public decimal limitSalesPrice { get; set; }

        /// <summary>
        /// 限时折扣开始日期
        /// </summary>		
        public string limitPromStartTime { get; set; }
        /// <summary>
        /// 限时折扣截止日期
        /// </summary>		
        public string limitPromEndTime { get; set; }
        /// <summary>
        /// 促销类型
        /// </summary>		
        public string promType { get; set; } = "0";
        /// <summary>
        /// 促销类型是否为"1"
        /// </summary>
        public bool pType
        {
            // True only when promType is exactly "1". Null, empty or any other value, including
            // the default "0", gives false.
            get
            {
               bool rbool = false;
               if (!string.IsNullOrEmpty(this.promType) && this.promType.Equals("1"))
               {
                   rbool = true;
               }

               return rbool;
            }
        }
        

        /// <summary>
        /// 促销值
        /// </summary>		
        public decimal promValue { get; set; }

        /// <summary>
        /// 备注
        /// </summary>		
        public string remark { get; set; }

        /// <summary>
        /// 打印数量
        /// </summary>		
        public decimal printNum { get; set; }
        
        /// <summary>
        /// 创建时间
        /// </summary>		
        public string createdTime { get; set; }
        
        /// <summary>
        /// 创建人
        /// </summary>		
        public string createdBy { get; set; }

        /// <summary>
        /// 是否删除
        /// </summary>		
        public int isDelete { get; set; }
        
        /// <summary>
        /// 系统更新时间
        /// </summary>		
        public string sysUpdateTime { get; set; }

        /// <summary>
        /// 商品编码
        /// </summary>
        public string ItemCode { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string ItemName { get; set; }
    }
}
