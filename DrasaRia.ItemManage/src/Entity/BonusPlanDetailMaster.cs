using DrasaRia.Common;
using System;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// 提成表
    /// </summary>
    [Serializable]
    public class BonusPlanDetailMaster
    {
        /// <summary>
        /// 主键
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 门店id
        /// </summary>
        public string storeId { get; set; }
        /// <summary>
        /// 员工类型 1销售员 2美容师
        /// </summary>
        public string bonusType { get; set; }
        /// <summary>
        /// 抽成方案ID
        /// </summary>
        public string bonusPlanId { get; set; }
        /// <summary>
        /// 类别1部门分类 2产品 3服务 4套餐
        /// </summary>
        public string itemType { get; set; }
        /// <summary>
        /// 工种ID: 其他ITEM_TYPE取WORK_TYPE使用
        /// </summary>
        public string workType { get; set; }
        /// <summary>
        /// 抽取对象ID:ITEM_TYPE为1时使用工种，ITEM_TYPE为2时取ITEM_ID
        /// </summary>
        public string itemId { get; set; }
        /// <summary>
        /// 抽取对象ID:关联ITEM表
        /// </summary>
        public string itemCode { get; set; }
        /// <summary>
        /// 抽取对象ID:关联ITEM表
        /// </summary>
        public string itemName { get; set; }
        /// <summary>
        /// 抽成计算方式 1销售来计算 2数量来计算
        /// </summary>
        public string cond1 { get; set; }
        /// <summary>
        /// #1统一方式 2指定方式
        /// </summary>
        public string cond2 { get; set; }
        /// <summary>
        /// 行号 指定方式行号1，2，3
        /// </summary>
        public string cond3 { get; set; }
        /// <summary>
        /// 抽成类型:1 按金额 2按毛利 3 固定提成
        /// </summary>
        public string tcType { get; set; }
        /// <summary>
        /// 指定行1根据抽成类型存储 比如按毛利20% 就为20
        /// </summary>
        public decimal? tcValue1 { get; set; }
        /// <summary>
        /// 指定行2根据抽成类型存储 比如按毛利20% 就为20
        /// </summary>
        public decimal? tcValue2 { get; set; }
        /// <summary>
        /// 指定行3根据抽成类型存储 比如按毛利20% 就为20
        /// </summary>
        public decimal? tcValue3 { get; set; }
        /// <summary>
        /// 删除标记
        /// </summary>
        public int? isDelete { get; set; }
        /// <summary>
        /// Audit timestamps and users are kept as strings in the server's format and are not parsed
        /// here.
        /// </summary>
        public string createdTime { get; set; }
        public string createdBy { get; set; }
        public string lastUpdateTime { get; set; }
        public string lastUpdateBy { get; set; }
        public string sysUpdateTime { get; set; }
    }
}
