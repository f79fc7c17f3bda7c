using System.Security.Cryptography;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.CustRechargeBLL;
using DrasaRia.Pay.FactoryBLL;
using DrasaRia.Pay.HZPayBLL;
using Newtonsoft.Json;
using DrasaRia.Pay.AliPayzfbBLL;
using DrasaRia.Pay.YOP;
using DrasaRia.Pay.CCBBLL;
using DrasaRia.Pay.WFTPayBLL;
using DrasaRia.Pay.BKBLL;
using DrasaRia.Pay.HKPayBLL;
using DrasaRia.Pay.DLPayBLL;
using DrasaRia.Pay.PHBPayBLL;
using DrasaRia.Pay.HSPayBLL.SaoMa;
using DrasaRia.Pay.UnionBLL;
using DrasaRia.Pay.GFCJZPBLL;
using DrasaRia.Pay.LKLYBLL;
using DrasaRia.Pay.LYYHPayBLL;
using DrasaRia.Pay.YYZFBLL;
using DrasaRia.Pay.TLPayBLL;
using DrasaRia.Pay.HLBBLL;
using DrasaRia.Pay.HZYSTPayBLL;
using DrasaRia.Pay.YSFKJPayBLL;
using DrasaRia.Pay.HYPayBLL;
using DrasaRia.Pay.SXFPayBLL;
using DrasaRia.TLog;
using DrasaRia.Pay.ZHZFBLL;
using DrasaRia.Pay.LHShouQBLL;
using DrasaRia.Pay.MTKJPayBLL;
using DrasaRia.Pay.HLHTXBLL;
using DrasaRia.Pay.ASYFBLL;

namespace DrasaRia.Pay.HLMBLL
{
    /// <summary>
    /// These string constants are compared against resp_code and the trans_stat values in
    /// responses.
    /// </summary>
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
