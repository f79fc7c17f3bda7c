using System.Collections.Generic;
using DrasaRia.TData;

namespace DrasaRia.API
{
    /// <summary>
    /// 计时项目灵活计算规则表
    /// </summary>
    public class TimeRuleTime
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
        /// 计时规则ID
        /// </summary>
        public string ruleId { get; set; }
        /// <summary>
        /// 开始时间
        /// </summary>
        public string startTime { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public string endTime { get; set; }
        /// <summary>
        /// 非会员价
        /// </summary>
        public decimal? noVipPrice { get; set; }
        /// <summary>
        /// 是否删除
        /// </summary>
        public int isDelete { get; set; }
        /// <summary>
        /// 公式编号
        /// </summary>
        public int lineNo { get; set; }
        /// <summary>
        /// 等级价格
        /// </summary>
        public List<TimeRuleGrade> timeRuleGradeList { get; set; }

    }
}
