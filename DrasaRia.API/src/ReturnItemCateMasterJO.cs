using System.Collections.Generic;

namespace DrasaRia.API
{
    /// <summary>
    /// 品类查询返回对象
    /// </summary>
    public class ReturnItemCateMaster
    {
        /// <summary>
        /// Category tree response. Unlike the other envelopes, errorCode is an int here, so a
        /// non-numeric code fails to deserialize.
        /// </summary>
        public string msg { get; set; }
        public string code { get; set; }
        public List<ItemCate> data { get; set; }
        public int errorCode { get; set; }

    }

    /// <summary>
    /// Root category node. Deeper levels use children1, which nests itself to any depth.
    /// </summary>
    public class ItemCate
    {
        /// <summary>
        /// ID
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 编码
        /// </summary>
        public string cateCode { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string title { get; set; }
        /// <summary>
        /// 名称(特供)
        /// </summary>
        public string cateName { get; set; }
        /// <summary>
        /// 父节点ID
        /// </summary>
        public string pid { get; set; }
        /// <summary>
        /// 子节点
        /// </summary>
        public List<children1> children { get; set; }
    }
    /// <summary>
    /// 子节点
    /// </summary>
    public class children1
    {
        /// <summary>
        /// ID
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 编码
        /// </summary>
        public string cateCode { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string cateName { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string title { get; set; }
        /// <summary>
        /// 子节点
        /// </summary>
        public List<children1> children { get; set; }
    }
}
