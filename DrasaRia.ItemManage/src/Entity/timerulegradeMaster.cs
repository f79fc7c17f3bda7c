using System;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// 计时方案的会员等次
    /// </summary>
    [Serializable]
    public class TimerulegradeMaster
    {
        #region 字段

        /// <summary>
        /// 主键
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 规则主表Id
        /// </summary>
        public string ruleId { get; set; }

        /// <summary>
        /// 门店ID
        /// </summary>
        public string storeId { get; set; }

        /// <summary>
        /// 关联的计时Id
        /// </summary>
        public string timeId { get; set; }

        /// <summary>
        /// 关联的阶梯Id
        /// </summary>
        public string stageId { get; set; }

        /// <summary>
        /// 会员等级Id
        /// </summary>
        public string gradeId { get; set; }

        /// <summary>
        /// 单价
        /// </summary>
        public decimal? gradePrice { get; set; }

        /// <summary>
        /// 排序号
        /// </summary>
        public int? lineNo { get; set; }

        /// <summary>
        /// 是否删除
        /// </summary>
        public int? isDelete { get; set; }

        /// <summary>
        /// 同步时间
        /// </summary>
        public string sysUpdateTime { get; set; }

        #endregion
    }
}
