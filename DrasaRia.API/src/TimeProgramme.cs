namespace DrasaRia.API
{
    /// <summary>
    /// 计时项目表
    /// </summary>
    public class TimeProgramme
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
        /// 门店Code
        /// </summary>
        public string storeSysCode { get; set; }

        /// <summary>
        /// 项目代码
        /// </summary>
        public string programmeCode { get; set; }

        /// <summary>
        /// 项目名称
        /// </summary>
        public string programmeName { get; set; }

        /// <summary>
        /// 商品ID
        /// </summary>
        public string itemId { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string itemName { get; set; }

        /// <summary>
        /// 是否停用
        /// </summary>
        public int? isDisabled { get; set; }
        /// <summary>
        /// 是否停用
        /// </summary>
        public string isDisabledName => (isDisabled == 0 ? "是" : "否");

        /// <summary>
        /// 周一按天计算规则
        /// </summary>
        public string ruleId { get; set; }
        /// <summary>
        /// 周一按天计算规则名称
        /// </summary>
        public string ruleName { get; set; }

        /// <summary>
        /// 周一计算规则ID
        /// </summary>
        public string ruleIdMon { get; set; }

        /// <summary>
        /// 周二计算规则ID
        /// </summary>
        public string ruleIdTue { get; set; }

        /// <summary>
        /// 周三计算规则ID
        /// </summary>
        public string ruleIdWed { get; set; }

        /// <summary>
        /// 周四计算规则ID
        /// </summary>
        public string ruleIdThu { get; set; }

        /// <summary>
        /// 周五计算规则ID
        /// </summary>
        public string ruleIdFri { get; set; }

        /// <summary>
        /// 周六计算规则ID
        /// </summary>
        public string ruleIdSat { get; set; }

        /// <summary>
        /// 周日计算规则ID
        /// </summary>
        public string ruleIdSun { get; set; }

        /// <summary>
        /// 整点开始计时
        /// </summary>
        public int? isStartClock { get; set; }
        /// <summary>
        /// 整点开始计时
        /// </summary>
        public string isStartClockName => (isStartClock == 0 ? "是" : "否");

        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }

        /// <summary>
        /// 自定义1
        /// </summary>
        public string define1 { get; set; }

        /// <summary>
        /// 自定义2
        /// </summary>
        public string define2 { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string createdTime { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public string createdBy { get; set; }

        /// <summary>
        /// 最后变更时间
        /// </summary>
        public string lastUpdateTime { get; set; }

        /// <summary>
        /// 最后变更人
        /// </summary>
        public string lastUpdateBy { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        public int? lineNo { get; set; }
    }
}
