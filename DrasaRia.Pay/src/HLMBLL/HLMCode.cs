/*
 * Holds the gateway's string constants: the resp_code value that means success, and the one-letter
 * trans_stat values S, P and I, which the XML comments mark as success, in progress and failure.
 */
using System.Security.Cryptography;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using Newtonsoft.Json;
using DrasaRia.Pay.CCBBLL;
using DrasaRia.Pay.HLBBLL;
using DrasaRia.TLog;

namespace DrasaRia.Pay.HLMBLL
{
    public class HLMCode
    {
        /// <summary>
        /// 0-	00-交易成功
        /// </summary>
        public static readonly string HLMrespcode10000 = "10000";

        /// <summary>
        /// 交易成功
        /// </summary>
        public static readonly string HLMtrans_statS = "S";
        /// <summary>
        /// 交易进行中
        /// </summary>
        public static readonly string HLMtrans_statP = "P";
        /// <summary>
        /// 交易失败
        /// </summary>
        public static readonly string HLMtrans_statI = "I";
    }
}
