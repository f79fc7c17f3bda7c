namespace DrasaRia.Device
{
    /// <summary>
    /// 称量结果结构体
    /// </summary>
    public class MeterageResult
    {
        /// <summary>
        /// 开机置零状态
        /// </summary>
        public int bootMakeZeroState { get; set; }
        /// <summary>
        /// 稳定状态
        /// </summary>
        public int stableState { get; set; }
        /// <summary>
        /// 稳定状态,不稳"U",稳定"S"
        /// </summary>
        public string StableState {
            // Letter view of stableState, with no setter of its own.
            get {
                // Only a stableState of exactly 1 reads as "S". A value of 0 or anything else
                // gives "U".
                string result = "U";//不稳定
                if (this.stableState == 1) result = "S";
                return result;
            }
        }
        /// <summary>
        /// 超载状态
        /// </summary>
        public int weightOverflowState { get; set; }
        /// <summary>
        /// 小于称量下限状态
        /// </summary>
        public int weightLessThanMinWeightRangeState { get; set; }
        /// <summary>
        /// 称量置零状态
        /// </summary>
        public int weightMakeZeroState { get; set; }
        /// <summary>
        /// 小于20d状态
        /// </summary>
        public int weightLessThan_20dState { get; set; }
    }
}
