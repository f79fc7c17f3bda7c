using System;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// 计时方案
    /// </summary>
    [Serializable]
    public class TimeprogrameMaster
    {
        /// <summary>
        /// 主键
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 门店Id
        /// </summary>
        public string storeId { get; set; }

        /// <summary>
        /// 计时方案编码
        /// </summary>
        public string programmeCode { get; set; }

        /// <summary>
        /// 方案名称
        /// </summary>
        public string programmeName { get; set; }

        /// <summary>
        /// 产品id
        /// </summary>
        public string itemId { get; set; }

        /// <summary>
        /// 产品名称
        /// </summary>
        public string itemName { get; set; }


        /// <summary>
        /// 是否停用 1是0否
        /// </summary>
        public int? isDisabled { get; set; }

        /// <summary>
        /// 计时规则Id
        /// </summary>	
        public string ruleId { get; set; }

        /// <summary>
        /// 计时方案按天计费设置(周一)
        /// </summary>	
        public string ruleIdMon { get; set; }

        /// <summary>
        /// 计时方案按天计费设置(周二)
        /// </summary>	
        public string ruleIdTue { get; set; }

        /// <summary>
        /// 计时方案按天计费设置(周三)
        /// </summary>	
        public string ruleIdWed { get; set; }

        /// <summary>
        /// 计时方案按天计费设置(周四)
        /// </summary>	
        public string ruleIdThu { get; set; }

        /// <summary>
        /// 计时方案按天计费设置(周五)
        /// </summary>	
        public string ruleIdFri { get; set; }

        /// <summary>
        /// 计时方案按天计费设置(周六)
        /// </summary>	
        public string ruleIdSat { get; set; }

        /// <summary>
        /// 计时方案按天计费设置(周日)
        /// </summary>	
        public string ruleIdSun { get; set; }

        /// <summary>
        /// 是否开启技师预约计时
        /// </summary>	
        public int? isStartClock { get; set; }

        /// <summary>
        /// 是否删除
        /// </summary>	
        public int? isDelete { get; set; }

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
    }
}
