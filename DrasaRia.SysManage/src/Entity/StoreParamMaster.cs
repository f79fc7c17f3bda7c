using SqlSugar;

namespace DrasaRia.SysManage.Entity
{
    /// <summary>
    /// 门店参数主表
    /// </summary>
    [SugarTable("POS_StoreParam")]
    public class StoreParamMaster
    {
        /// <summary>
        /// SqlSugar maps each POS_StoreParam row through this parameterless constructor. Id is the
        /// primary key and is not an identity column, so the database never generates it and every
        /// new row must be given its string Id before insert.
        /// </summary>
        public StoreParamMaster() { }

        /// <summary>
        /// 系统编号
        /// </summary>
        [SugarColumn(IsPrimaryKey = true, IsIdentity = false, ColumnName = "Id")]
        public string Id { get; set; }

        /// <summary>
        /// 门店ID
        /// </summary>
        public string StoreId { get; set; }

        /// <summary>
        /// 参数唯一标识Key
        /// </summary>
        public string ParamKey { get; set; }

        /// <summary>
        /// 参数值
        /// </summary>
        public string ParamValue { get; set; }

        /// <summary>
        /// 参数类型
        /// </summary>
        public string ParamType { get; set; }

        /// <summary>
        /// 是否上传
        /// </summary>
        public int IsUpload { get; set; }
        
        /// <summary>
        /// 最后修改日期
        /// </summary>
        public string LastUpdateTime { get; set; }

        /// <summary>
        /// 最后操作员
        /// </summary>
        public string LastUpdateBy { get; set; }
    }
}
