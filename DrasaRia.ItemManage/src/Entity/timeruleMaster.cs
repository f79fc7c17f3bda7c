using System;
using System.Collections.Generic;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// 计时规则
    /// </summary>
    [Serializable]
    public class TimeruleMaster
    {
        #region 字段

        /// <summary>
        /// 主键
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 门店ID
        /// </summary>
        public string storeId { get; set; }

        /// <summary>
        /// 规则编码
        /// </summary>
        public string ruleCode { get; set; }

        /// <summary>
        /// 规则名称
        /// </summary>
        public string ruleName { get; set; }

        /// <summary>
        /// 规则类型
        /// </summary>
        public string ruleType { get; set; }

        /// <summary>
        /// Nullable like the other rule settings; null means unset, which is different from 0.
        /// </summary>
        public int? zsTime { get; set; }

        /// <summary>
        /// 提醒时间
        /// </summary>
        public int? remindTime { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }

        /// <summary>
        /// 是否删除
        /// </summary>
        public int? isDelete { get; set; }

        /// <summary>
        /// 固定价格
        /// </summary>
        public decimal? fixPrice { get; set; }

        /// <summary>
        /// notEnoughTime, notEnoughRate and notEnoughType together control how a shortfall period
        /// is billed. All are nullable, so callers must handle an unset value.
        /// </summary>
        public int? notEnoughTime { get; set; }

        public decimal? notEnoughRate { get; set; }

        /// <summary>
        /// 排序号
        /// </summary>
        public int? lineNo { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string createdTime { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public string createdBy { get; set; }

        /// <summary>
        /// 最后编辑时间
        /// </summary>
        public string lastUpdateTime { get; set; }

        /// <summary>
        /// 最后编辑人
        /// </summary>
        public string lastUpdateBy { get; set; }

        /// <summary>
        /// 同步时间
        /// </summary>
        public string sysUpdateTime { get; set; }

        /// <summary>
        /// Kept as a string, unlike the numeric stage fields in TimerulestageMaster.
        /// </summary>
        public string stageUnit { get; set; }

        /// <summary>
        /// 是否所有等次适配 1是0否
        /// </summary>
        public int? includeAll { get; set; }

        /// <summary>
        /// A string flag, while includeAll is an int? flag; compare each by its own type.
        /// </summary>
        public string isOpenLadder { get; set; }

        public int? notEnoughType { get; set; }

        /// <summary>
        /// The over-time settings (status, length, amount and hourly price) are nullable and may be
        /// absent from a rule.
        /// </summary>
        public int? overStatus { get; set; }

        public int? overTimeLen { get; set; }

        public decimal? overTimeAmt { get; set; }

        public int? timeSection { get; set; }

        public int? timeByover { get; set; }

        /// <summary>
        /// 会员等次集合
        /// </summary>
        public List<TimerulegradeMaster> timeruleGradeList { get; set; }

        /// <summary>
        /// 阶梯明细集合
        /// </summary>
        public List<TimerulestageMaster> timeruleStageList { get; set; }

        /// <summary>
        /// 收费时间段集合
        /// </summary>
        public List<TimeruletimeMaster> timeruleTimeList { get; set; }

        /// <summary>
        /// An alternative over-time charge beside overTimeAmt; both may be null.
        /// </summary>
        public decimal? overTimeHourPrice { get; set; }

        #endregion
    }
}
