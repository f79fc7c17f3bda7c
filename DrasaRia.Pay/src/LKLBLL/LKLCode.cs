/*
 * Named string values for return codes, query flags and order states, kept as static readonly
 * fields rather than const, so callers read them from this class at run time instead of having the
 * literals copied into their own code when it compiles.
 */
namespace DrasaRia.Pay.LKLBLL
{
    public class LKLCode
    {
        /// <summary>
        /// 扫码条码正常返回
        /// </summary>
        public static readonly string NLKLretCode000000 = "000000";
        /// <summary>
        /// 扫码条码支付中返回
        /// </summary>
        public static readonly string NLKretCodePT00C0 = "PT00C0";
        public static readonly string NLKLneedQuery0 = "0";
        public static readonly string NLKLneedQuery1 = "1";

        public static readonly string LKLCode00000 = "BBS00000"; 

        public static readonly string LKLCode11112 = "BBS11112"; 
        
        public static readonly string LKLCode11105 = "BBS11105"; 

        public static readonly string LKLCode10000 = "BBS10000";
        

        public static readonly string LKLstateSUCCESS = "SUCCESS"; 

        public static readonly string LKLstateDEAL = "DEAL" ;

        public static readonly string LKLstateUNKNOWN = "UNKNOWN"; 
    }
}
