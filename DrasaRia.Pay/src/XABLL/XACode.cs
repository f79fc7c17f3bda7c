/*
 * Groups reply code strings as static readonly fields, so they can't be reassigned after the type
 * initializes.
 */
namespace DrasaRia.Pay.XABLL
{
    public class XACode
    {

        public static readonly string XAPay200 = "200";
        public static readonly string XAPay400 = "400";
        public static readonly string XAPayoperatorNoFailure = "operatorNoFailure";
        public static readonly string XAPaypasswordFailure = "passwordFailure";
        public static readonly string XAPay0 = "0";
        public static readonly string XAPay3 = "3";


        /// <summary>
        /// These two-digit codes are separate strings from XAPay0 and XAPay3: "00" never equals
        /// "0", nor "03" "3".
        /// </summary>
        public static readonly string XAPay00= "00";//  微信、支付宝和云闪付
        public static readonly string XAPay03= "03";// 去第三方查询
        public static readonly string XAPay01 = "01";//正在处理中
        public static readonly string XAPay02 = "02";//交易成功


    }
}
