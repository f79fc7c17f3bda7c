/*
 * Provides the transport, key conversion, encryption, signing and parameter-string helpers that
 * KDBPayBLL and KDBPaySDKBLL combine into requests. In KDBPayBLL, a request goes through
 * getParamSrc for the sorted string, Sign for an RSA signature over SHA-1 and httpPost for
 * sending. In the same flow, Encrypt protects the payment code and RSAEncrypt protects its random
 * key. The two Java2DotNet methods turn Base64 DER keys into the XML that RSACryptoServiceProvider
 * imports, and MD5Encrypt produces the digest KDBPaySDKBLL signs with. Most methods log failures
 * and return null, but the key converters and MD5Encrypt let exceptions through.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Net;
using Newtonsoft.Json.Linq;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Asn1.GM;
using Org.BouncyCastle.Crypto.Paddings;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TLog;

namespace DrasaRia.Pay.KDBBLL
{
    /// <summary>
    /// 开店宝通用助手
    /// </summary>
    public class KDBHelper
    {
        /// <summary>
        /// 开店宝发起Post请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string httpPost(string url, byte[] data)
        {
            // Same single-attempt flow as JSNSHelper.httpPost but without setting a certificate
            // callback, so whatever ServicePointManager settings the process set last also apply
            // here; any failure, a non-success status included, gives null.
            HttpWebRequest httpWebRequest = null;
            try
            {
                GC.Collect();
                httpWebRequest = (WebRequest.Create(url) as HttpWebRequest);
                httpWebRequest.KeepAlive = false;
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.ContentLength = data.Length;
                Stream requestStream = httpWebRequest.GetRequestStream();
                requestStream.Write(data, 0, data.Length);
                requestStream.Flush();
                HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                string responseText = string.Empty;
                Encoding encoding = Encoding.GetEncoding("UTF-8");
                StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream(), encoding);
                responseText = streamReader.ReadToEnd();
                requestStream.Close();
                streamReader.Close();
                httpWebResponse.Close();
                return responseText;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("开店宝支付发起POST请求失败,错误码:{0}", ex.ToString()));
                return null;
            }
            finally
            {
                if (httpWebRequest != null)
                {
                    httpWebRequest.Abort();
                }
            }
        }



        #region 加密处理

        /// <summary>
        /// 开店宝付款码密文字符串
        /// </summary>
        /// <param name="strRand">付款码</param>
        /// <param name="strQrCode">随机密钥</param>
        /// <returns></returns>
        public static string getQrCodePlaintextString(string strRand, string strQrCode)
        {
            // The first argument is the text that gets encrypted and the second is the key string;
            // KDBPayBLL passes the payment code first and its 16-character random key second.
            return (Encrypt(strRand, strQrCode));
        }

        /// <summary>
        /// 开店宝DES加密
        /// </summary>
        /// <param name="stringToEncrypt">待加密字符串</param>
        /// <param name="sKey">密钥</param>
        /// <returns></returns>
        public static string Encrypt(string stringToEncrypt, string sKey)
        {
            try
            {
                // sKey needs at least 16 characters: characters 0–7 become the DES key and 8–15
                // the IV. Each part must encode to exactly 8 UTF-8 bytes, which means ASCII. A
                // shorter or non-ASCII key throws, is logged, and gives null.
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                byte[] inputByteArray = Encoding.GetEncoding("UTF-8").GetBytes(stringToEncrypt);
                des.Mode = CipherMode.ECB;
                des.Key = Encoding.UTF8.GetBytes(sKey.Substring(0, 8));
                des.IV = Encoding.UTF8.GetBytes(sKey.Substring(8, 8));
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), System.Security.Cryptography.CryptoStreamMode.Write);
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                // FlushFinalBlock applies the provider's default PKCS7 padding, so an 18-byte
                // input becomes 24 cipher bytes.
                cs.FlushFinalBlock();
                StringBuilder ret = new StringBuilder();
                // Each byte becomes two uppercase hex digits, so 24 cipher bytes give 48
                // characters.
                foreach (byte b in ms.ToArray())
                {
                    ret.AppendFormat("{0:X2}", b);
                }
                return ret.ToString();
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("开店宝支付DES加密失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        #endregion
        #region RSA加密


        /// <summary>
        /// 开店宝RSA加密
        /// </summary>
        /// <param name="data"></param>
        /// <param name="publicKey"></param>
        /// <returns></returns>
        public static string RSAEncrypt(byte[] data, string publicKey)
        {
            try
            {

                RSACryptoServiceProvider rsaProvider = new RSACryptoServiceProvider();
                string publicKeyStr = RSAPublicKeyJava2DotNet(publicKey);
                rsaProvider.FromXmlString(publicKeyStr);
                // The false argument selects PKCS#1 v1.5 padding, which limits data to the key's
                // byte length minus 11, e.g. 245 bytes for a 2048-bit key; KDBPayBLL encrypts 24.
                string rtnstr = Convert.ToBase64String(rsaProvider.Encrypt(data, false));
                return rtnstr;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("开店宝付款码加签失败,错误码:{0}", ex.ToString()));
                return null;
            }

        }

        /// <summary>
        /// Reads the bare Base64 of a DER SubjectPublicKeyInfo RSA key. ToByteArrayUnsigned drops
        /// the leading zero sign byte a modulus with its top bit set would otherwise carry; the
        /// common exponent 65537 becomes bytes 01 00 01, written AQAB.
        /// </summary>
        public static string RSAPublicKeyJava2DotNet(string publicKey)
        {
            RsaKeyParameters prime = (RsaKeyParameters)PublicKeyFactory.CreateKey(Convert.FromBase64String(publicKey));            
            return string.Format("<RSAKeyValue><Modulus>{0}</Modulus><Exponent>{1}</Exponent></RSAKeyValue>", Convert.ToBase64String((prime.Modulus.ToByteArrayUnsigned())), Convert.ToBase64String((prime.Exponent.ToByteArrayUnsigned())));

        }


       

        #endregion

        /// <summary>
        /// 开店宝请求数据加签
        /// </summary>
        /// <param name="privateKey"></param>
        /// <returns></returns>
        public static string Sign(string privateKey, string data)
        {
            try
            {

                RSACryptoServiceProvider rsaProvider = new RSACryptoServiceProvider();
                string privateKeyStr = RSAPrivateKeyJava2DotNet(privateKey);
                rsaProvider.FromXmlString(privateKeyStr);
                // SignData with the name SHA1 hashes the UTF-8 bytes of data and produces a PKCS#1
                // v1.5 signature, returned as Base64.
                return Convert.ToBase64String(rsaProvider.SignData(System.Text.Encoding.UTF8.GetBytes(data), "SHA1"));
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("开店宝请求数据加签失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 开店宝转换私钥
        /// </summary>
        /// <param name="privateKey"></param>
        /// <returns></returns>
        public static string RSAPrivateKeyJava2DotNet(string privateKey)
        {
            // The key must be a PKCS#8 RSA key with CRT values, or the cast throws to the caller.
            // RSACryptoServiceProvider expects the CRT values at exactly half the modulus length
            // and D at the full length, so AsUnsignedByteArray left-pads them. For a 2048-bit
            // modulus, (2048 + 15) / 16 = 128 bytes for P, Q, DP, DQ and InverseQ, and (2048 + 7)
            // / 8 = 256 for D.
            RsaPrivateCrtKeyParameters privateKeyParam = (RsaPrivateCrtKeyParameters)PrivateKeyFactory.CreateKey(Convert.FromBase64String(privateKey));
            return string.Format("<RSAKeyValue><Modulus>{0}</Modulus><Exponent>{1}</Exponent><P>{2}</P><Q>{3}</Q><DP>{4}</DP><DQ>{5}</DQ><InverseQ>{6}</InverseQ><D>{7}</D></RSAKeyValue>",
                Convert.ToBase64String((privateKeyParam.Modulus.ToByteArrayUnsigned())),
                Convert.ToBase64String((privateKeyParam.PublicExponent.ToByteArrayUnsigned())),
                Convert.ToBase64String((Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray((privateKeyParam.Modulus.BitLength + 15) / 16, privateKeyParam.P))),
                Convert.ToBase64String((Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray((privateKeyParam.Modulus.BitLength + 15) / 16, privateKeyParam.Q))),
                Convert.ToBase64String((Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray((privateKeyParam.Modulus.BitLength + 15) / 16, privateKeyParam.DP))),
                Convert.ToBase64String((Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray((privateKeyParam.Modulus.BitLength + 15) / 16, privateKeyParam.DQ))),
                Convert.ToBase64String((Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray((privateKeyParam.Modulus.BitLength + 15) / 16, privateKeyParam.QInv))),
                Convert.ToBase64String((Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray((privateKeyParam.Modulus.BitLength + 7) / 8, privateKeyParam.Exponent))));
        }


        #region 来自开店宝sdk
        /// <summary>
        /// Keys sort by ordinal comparison, so uppercase comes before lowercase and a key comes
        /// before any key it prefixes, as in channel, channelCode. Values are trimmed and joined as
        /// key=value with '&amp;', so {"b": " 2 ", "a": "1"} gives a=1&amp;b=2. A null value makes
        /// Trim throw, which is logged and returns null.
        /// </summary>
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            try
            {
                string[] keys = paramsMap.Keys.ToArray();
                Array.Sort(keys, string.CompareOrdinal);

                StringBuilder paramsignContent = new StringBuilder();

                foreach (var key in keys)
                {
                    string value = paramsMap[key].Trim();
                    paramsignContent.Append(key + "=" + value + "&");
                }
                // Trim('&') removes every '&' at either end: the trailing separator, plus any that
                // the last value itself ends with.
                string content = paramsignContent.ToString().Trim('&');
                return content;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("开店宝支付业务请求数据按ASCII码排序失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// Hashes the UTF-8 bytes of str and returns 32 lowercase hex characters; a null str throws
        /// to the caller.
        /// </summary>
        public static string MD5Encrypt(string str)
        {

            byte[] result = System.Security.Cryptography.MD5.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes(str));

            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < result.Length; i++)
            {
                builder.Append(result[i].ToString("x2"));
            }

            return builder.ToString().ToLower();
        }
        #endregion
    }

    
}
