using System;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
        /// 计时方案规则的阶梯明细
        /// </summary>
        [Serializable]
        public class TimerulestageMaster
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
            /// 关联规则Id
            /// </summary>
            public string ruleId { get; set; }

            /// <summary>
            /// (停止) 阶段总时长
            /// </summary>
            public decimal? stageTtlTime { get; set; }

            /// <summary>
            /// (停止) 阶段值
            /// </summary>
            public decimal? stageValue { get; set; }

            /// <summary>
            /// 是否所有等次适配 1是0否
            /// </summary>
            public int? includeAll { get; set; }

            /// <summary>
            /// 是否删除
            /// </summary>
            public int? isDelete { get; set; }

            /// <summary>
            /// 排序号
            /// </summary>
            public int? lineNo { get; set; }

            /// <summary>
            /// 同步时间
            /// </summary>
            public string sysUpdateTime { get; set; }

            /// <summary>
            /// 阶段结束时间
            /// </summary>
            public decimal? stageEndTime { get; set; }


            #endregion
        }
}
