namespace DrasaRia.Pay.GZXFJBLL
{
    /// <summary>
    /// Status codes returned by the terminal, as two-character hex text.
    /// </summary>
    public class GZXFJCode
    {
        /// <summary>
        /// 解密成功
        /// </summary>
        public static readonly string GZCode00 = "00";
        /// <summary>
        /// 解密失败
        /// </summary>
        public static readonly string GZCode01 = "01";
        /// <summary>
        /// 取密操作失败
        /// </summary>
        public static readonly string GZCode03 = "03";
        /// <summary>
        /// 用户取消
        /// </summary>        
        public static readonly string GZCode05 = "05";
        /// <summary>
        /// 用户确认中
        /// </summary>
        public static readonly string GZCode04 = "04";
        /// <summary>
        /// 超时
        /// </summary>
        public static readonly string GZCode06 = "06";
        /// <summary>
        /// 取密指令无效
        /// </summary>  
        public static readonly string GZCode0A = "0A";
        /// <summary>
        /// 取密失败，客户取消
        /// </summary> 
        public static readonly string GZCode0E = "0E";
        /// <summary>
        /// 取密失败
        /// </summary> 
        public static readonly string GZCode69 = "69";
    }
}
