/*
 * Prepares parameter maps, makes SHA256-with-RSA signatures and posts JSON bodies. getParamSrc
 * either returns the caller's map or a copy sorted by ordinal key. Sign decodes a base64 private
 * key with BouncyCastle and signs the content after encoding it with the given charset. httpPost
 * passes to the shared poster with a JSON UTF-8 content type.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TLog;
using Org.BouncyCastle.Security;

namespace DrasaRia.Pay.JLBLL
{
    public class JLHelper
    {
        // keepOrder为false时按键名ASCII码排序,为true时保持添加顺序
        public static IDictionary<string, string> getParamSrc(Dictionary<string, string> paramsMap, bool keepOrder)
        {
            // When keepOrder is true, the same dictionary instance is returned, so later changes
            // to it show through.
            return keepOrder ? paramsMap : new SortedDictionary<string, string>(paramsMap, StringComparer.Ordinal);
        }

        public static string Sign(string content, string privateKey, string input_charset)
        {
            try
            {
                var signer = SignerUtilities.GetSigner("SHA256withRSA");
                signer.Init(true, PrivateKeyFactory.CreateKey(Convert.FromBase64String(privateKey)));
                byte[] data = Encoding.GetEncoding(input_charset).GetBytes(content);
                signer.BlockUpdate(data, 0, data.Length);
                return Convert.ToBase64String(signer.GenerateSignature());
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("嘉联支付签名失败,错误码:{0}", ex.ToString()));
                // Any failure, such as a bad key or an unknown charset, is logged and gives an
                // empty string rather than null.
                return string.Empty;
            }
        }

        public static string httpPost(string url, byte[] data)
        {
            return PayHttpHelper.Post(url, data, "application/json;charset=UTF-8");
        }
    }
}
