using System.Collections.Generic;

namespace DrasaRia.API
{
    /// <summary>
    /// 计时项目阶梯计算规则表
    /// </summary>
    public class TimeRulesAge
    {
        /// <summary>
        /// ID
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 门店ID
        /// </summary>
        public string storeId { get; set; }

        /// <summary>
        /// 阶梯价ID
        /// </summary>
        public string ruleId { get; set; }

        /// <summary>
        /// 阶梯计算标准时长，单位（分）
        /// </summary>
        public decimal? stageTtlTime { get; set; }

        /// <summary>
        /// 阶梯标准时长规则对应的金额
        /// </summary>
        public decimal? stageValue { get; set; }

        /// <summary>
        /// 过点后是否含全
        /// </summary>
        public int? includeAll { get; set; }

        /// <summary>
        /// 是否删除
        /// </summary>
        public int? isDelete { get; set; }

        /// <summary>
        /// 阶梯价行号
        /// </summary>
        public int? lineNo { get; set; }

        /// <summary>
        /// 当前阶梯计算规则灵活价格子表
        /// </summary>
        public List<TimeRuleGrade> timeRuleGradeList { get; set; }
    }
}
