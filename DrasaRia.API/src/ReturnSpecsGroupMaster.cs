using System.Collections.Generic;

namespace DrasaRia.API
{
    /// <summary>
    /// 商品查询结果
    /// </summary>
    public class ReturnSpecsGroupMaster
    {
        /// <summary>
        /// 总记录数
        /// </summary>
        public int total { get; set; }
        /// <summary>
        /// 每页记录数
        /// </summary>
        public int size { get; set; }
        /// <summary>
        /// 总页数
        /// </summary>
        public int pages { get; set; }
        /// <summary>
        /// 数据表
        /// </summary>
        public List<SpecsGroupData> records { get; set; }
    }
}
