/*
 * Holds reply codes and status strings as static readonly fields. Because they are fields and not
 * constants, they are read at run time and cannot be used as switch case labels.
 */
namespace DrasaRia.Pay.RSABLL
{
    /// <summary>
    /// 随行付业务返回码与交易状态
    /// </summary>
    public class RSABusCode
    {
        public static readonly string RSA_Bus_Code0000 = "0000";
        public static readonly string RSA_Bus_Code2002 = "2002";
        public static readonly string RSA_Bus_Code2044 = "2044";
        public static readonly string RSA_Bus_Code2068 = "2068";
        public static readonly string RSA_Bus_Code9003 = "9003";
        public static readonly string RSA_Bus_CodeSUCCESS = "SUCCESS";
        public static readonly string RSA_Bus_CodePAYING = "PAYING";
        public static readonly string RSA_Bus_CodeREFUNDSUC = "REFUNDSUC";
    }
}
