using DrasaRia.TLog;

namespace DrasaRia.Device
{
    /// <summary>
    /// 总称读取字段
    /// </summary>
    public class WeightField
    {
        /// <summary>
        /// 小数点位数
        /// </summary>
        public double decimalPlace { get; set; }
        /// <summary>
        /// 称量结果状态
        /// </summary>
        public int meterageResultState { get; set; }
        /// <summary>
        /// 加减符号+净重
        /// </summary>
        public double symbolsSuttleWeight { get; set; }
        /// <summary>
        /// 加/减符号+皮重
        /// </summary>
        public double symbolsTare { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        public int unit { get; set; }
        /// <summary>
        /// 车头电压
        /// </summary>
        public double voltage { get; set; }

        /// <summary>
        /// 称重结果
        /// </summary>
        public MeterageResult meterageResult { get; set; }
    }
}
