namespace DrasaRia.API
{
    /// <summary>
    /// 计时项目计算规则表
    /// </summary>
    public class TimeRuleGrade
    {
        /// <summary>
        /// ID
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 计时规则ID
        /// </summary>
        public string ruleId { get; set; }
        /// <summary>
        /// 门店ID
        /// </summary>
        public string storeId { get; set; }
        /// <summary>
        /// 行号
        /// </summary>
        public string timeId { get; set; }
        /// <summary>
        /// 会员等级ID
        /// </summary>
        public string gradeId { get; set; }
        /// <summary>
        /// 会员价
        /// </summary>
        public decimal? gradePrice { get; set; }
        /// <summary>
        /// 公式编号
        /// </summary>
        public int? lineNo { get; set; }
        /// <summary>
        /// 是否删除
        /// </summary>
        public int? isDelete { get; set; }
    }
}
