/*
 * Serves as the signing entry point for merchant messages: it builds a YNNXSm2 from the hex key,
 * signs the data, and turns any failure into a log entry and a null result.
 */
using System;
using Org.BouncyCastle.Asn1.GM;
using Org.BouncyCastle.Asn1.X9;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Crypto.Signers;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Utilities.Encoders;

namespace DrasaRia.Pay.YNNXBLL
{
    public class YNNXSM2Util
    {
        /// <summary>
        /// 云南农信商户报文数字签名
        /// </summary>
        /// <param name="data"></param>
        /// <param name="priKey"></param>
        /// <returns></returns>
        public static string Sign(string data, string priKey)
        {
            try
            {
                // The same hex key goes to both the constructor and Sign.
                YNNXSm2 sm2 = new YNNXSm2(priKey);
                return sm2.Sign(data, priKey);
            }
            catch (System.Exception ex)
            {
                // The full exception text is logged, but callers only receive null and must check
                // for it before using the signature.
                TLog.Log.SaveLogOnlinePay(string.Format("云南农信加签失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }
    }
}
