/*
 * Holds the purchase order template choice as a string defaulting to "0", under the key
 * "StockflowSetting".
 */
namespace DrasaRia.SysManage.Entity
{
    public class StockflowSetting
    {
        /// <summary>
        /// 激活类型常量
        /// </summary>
        public string ParamType
        { get { return "StockflowSetting"; } }

        /// <summary>
        /// 采购单模板
        /// </summary>
		public string stockOrderTemplate { get; set; } = "0";
    }
}
