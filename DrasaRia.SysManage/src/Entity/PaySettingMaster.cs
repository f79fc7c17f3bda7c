/*
 * Holds three payment link addresses as plain strings under the fixed PaySetting type; nothing
 * here checks that they are valid URLs.
 */
namespace DrasaRia.SysManage.Entity
{
    /// <summary>
    /// 支付设置（参数类型 PaySetting）
    /// </summary>
    public class PaySettingMaster
    {
        /// <summary>
        /// 参数类型
        /// </summary>
        public string ParamType
        { get { return "PaySetting"; } }

        public string PayLinkURL { get; set; }
        public string PayWXBindingURL { get; set; }
        public string PayZFBBindingURL { get; set; }
    }
}
