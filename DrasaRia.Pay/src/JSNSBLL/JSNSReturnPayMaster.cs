using System.Xml.Serialization;

namespace DrasaRia.Pay.JSNSBLL
{
    /// <summary>
    /// 参数根节点（支付回调返回）
    /// </summary>
    public class JSNSReturnPayMaster
    {
        /// <summary>
        /// 信息密文
        /// </summary>
        public string cipherText { get; set; }
    }

}
