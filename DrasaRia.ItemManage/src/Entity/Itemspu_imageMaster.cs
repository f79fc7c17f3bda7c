using System;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// Image for an SPU or for one of its spec values. IsDelete is a string here, while IsUpload is
    /// a non-nullable int that defaults to 0.
    /// </summary>
    [Serializable]
    public class Itemspu_imageMaster
    {
        public string id { get; set; }

        /// <summary>
        /// 门店ID
        /// </summary>		
        public string StoreId { get; set; }

        /// <summary>
        /// SPU的ID
        /// </summary>		
        public string SpuId { get; set; }

        /// <summary>
        /// 规格类型
        /// </summary>		
        public string SpecsType { get; set; }

        /// <summary>
        /// 规格编码
        /// </summary>		
        public string SpecsCode { get; set; }

        /// <summary>
        /// 规格名称
        /// </summary>		
        public string SpecsName { get; set; }

        /// <summary>
        /// 图片URL
        /// </summary>		
        public string ImageUrl { get; set; }

        /// <summary>
        /// 图片名称
        /// </summary>		
        public string ImageName { get; set; }

        /// <summary>
        /// 是否删除
        /// </summary>		
        public string IsDelete { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>		
        public string CreatedTime { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>		
        public string CreatedBy { get; set; }

        /// <summary>
        /// 最后修改时间
        /// </summary>		
        public string LastUpdateTime { get; set; }

        /// <summary>
        /// 最后修改人
        /// </summary>		
        public string LastUpdateBy { get; set; }

        /// <summary>
        /// 是否已上传(本地)	0 未上传,1 已上传
        /// </summary>		
        public int IsUpload { get; set; }

        /// <summary>
        /// Tracks the object's data state on its own; nothing in this class sets it.
        /// </summary>
        public DataState ObjectState { get; set; }
    }
}
