namespace DrasaRia
{
    /// <summary>
    /// 门店团购券平台绑定状态(StoreMaster.bindingStatus), "1" 为已绑定
    /// </summary>
    public class CommDJQ
    {
        /// <summary>
        /// 抖音
        /// </summary>
        public string dy { get; set; }

        /// <summary>
        /// 美团团购
        /// </summary>
        public string mttg { get; set; }

        /// <summary>
        /// 美团零售
        /// </summary>
        public string mttgl { get; set; }

        /// <summary>
        /// 快手
        /// </summary>
        public string ks { get; set; }
    }
}
