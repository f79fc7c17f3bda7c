/*
 * Provides the static transport and encoding steps for the payment gateway calls. A caller builds
 * a key/value map, flattens it into a URL-encoded query string with getParamSrc, and sends it with
 * httpRequestExtend as a POST with no body. RSAEncrypt converts a Base64 DER public key to .NET
 * XML form through RSAPublicKeyJava2DotNet and encrypts a short value with it. Replies pass
 * through DeserializeXml to read the body envelope, then through DecodeBase64 to turn its Base64
 * payload back into GBK text. The methods share no state, and every method is static.
 */
using DrasaRia.CommonTool;
using DrasaRia.TLog;
using Newtonsoft.Json;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Serialization;


namespace DrasaRia.Pay.TYZFBLL
{
    public class TYZFHelper
    {
        #region HTTP-POST请求协议
        /// <summary>
        /// HTTP-POST-Extend请求协议
        /// </summary>
        /// <param name="url">请求地址</param>
        /// <returns></returns>
        public static string httpRequestExtend(string url)
        {
            // Created outside the try, so a malformed URL throws to the caller instead of being
            // logged here.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            // Closes the connection after this one exchange. No request body is written, so all
            // data travels in the query string of url.
            request.KeepAlive = false;
            request.ContentType = "application/x-www-form-urlencoded";
            string results = string.Empty;
            try
            {
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    // GetResponse throws a WebException for error statuses, so those end in the
                    // catch. This branch only sees statuses that did not throw.
                    if (response.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        using (Stream responseStream = response.GetResponseStream())
                        {
                            using (StreamReader responseReader = new StreamReader(responseStream))
                            {
                                results = responseReader.ReadToEnd();
                            }
                        }
                    }
                    else
                    {
                        // Returns the status name, such as "Accepted" for 202, in place of a body,
                        // and callers then try to parse that text as XML.
                        results = response.StatusCode.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("统一支付发起POST请求失败,错误描述:{0}", ex.Message));
            }
            // Empty when the request threw, and callers treat that as a reply with nothing to
            // parse.
            return results;
        }

        /// <summary>
        /// POST请求参数拼接
        /// </summary>
        /// <param name="paramsMap"></param>
        /// <returns></returns>
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {          
            try
            {
                // Pairs are written in whatever order the dictionary enumerates its keys, and
                // nothing here sorts them.
                string[] keys = paramsMap.Keys.ToArray<string>();
                StringBuilder reqSB = new StringBuilder();
                foreach (string key in keys)
                {
                    // Values are not checked for null but are URL-encoded; a null value throws and
                    // ends with a null return, and Base64 '+', '/' and '=' are percent-encoded.
                    string value = WebUtility.UrlEncode(paramsMap[key].Trim());
                    reqSB.Append(key + "=" + value + "&");
                }
                // Drops the trailing separator. For example, {a:"1", b:"x y"} builds "a=1&b=x+y&"
                // and returns "a=1&b=x+y". An empty map yields an empty string.
                return reqSB.ToString().Trim(new char[] { '&' });
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("统一支付业务请求数据按ASCII码排序失败,错误码:{0}", ex.ToString()));
                // Null signals a failed build, and a null map or a null value ends here.
                return null;
            }
        }

        /// <summary>
        /// 源数据用公钥进行RSA加密操作
        /// </summary>
        /// <param name="data">待加密的源数据</param>
        /// <param name="publicKey">公钥</param>
        /// <returns></returns>
        public static string RSAEncrypt(byte[] data, string publicKey)
        {
            try
            {
                RSACryptoServiceProvider providerEncrypt = new RSACryptoServiceProvider();
                // Failures while parsing the key in RSAPublicKeyJava2DotNet also land in this
                // method's catch and produce a null return.
                string rsaKeyValue = RSAPublicKeyJava2DotNet(publicKey);
                providerEncrypt.FromXmlString(rsaKeyValue);
              
                // Passing false selects PKCS#1 v1.5 padding, which is random, so the Base64 output
                // differs on each call for the same data. Input longer than the key size in bytes
                // minus 11 throws, and the method returns null.
                return Convert.ToBase64String(providerEncrypt.Encrypt(data, false));
            }

            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("统一支付加签失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 平台方公钥字符串解析转换算法，如果转换失败则无法进行RSA加密
        /// </summary>
        /// <param name="publicKey"></param>
        /// <returns></returns>
        public static string RSAPublicKeyJava2DotNet(string publicKey)
        {
            // publicKey must be Base64 of a DER SubjectPublicKeyInfo. Bad Base64 or a non-RSA key
            // throws here, and RSAEncrypt catches it.
            RsaKeyParameters keyPair = (RsaKeyParameters)PublicKeyFactory.CreateKey(Convert.FromBase64String(publicKey));
            // ToByteArrayUnsigned gives big-endian bytes without the sign byte a BigInteger may
            // carry, which is the form RSAKeyValue XML expects for Modulus and Exponent.
            return string.Format("<RSAKeyValue><Modulus>{0}</Modulus><Exponent>{1}</Exponent></RSAKeyValue>",
           Convert.ToBase64String(keyPair.Modulus.ToByteArrayUnsigned()),
           Convert.ToBase64String(keyPair.Exponent.ToByteArrayUnsigned()));
        }

        /// <summary>
        /// XML反序列化
        /// </summary>
        /// <param name="xmlString"></param>
        /// <returns></returns>
        public static ReturnTYZFXMLPayMaster DeserializeXml(string xmlString)
        {
            // The root element must be body. Children with other names are ignored, and missing
            // ones stay null. With DTDs prohibited, any input carrying a DOCTYPE throws, and
            // malformed XML throws InvalidOperationException to the caller.
            using (TextReader reader = new StringReader(xmlString))
            using (XmlReader xmlReader = XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ReturnTYZFXMLPayMaster));
                return (ReturnTYZFXMLPayMaster)serializer.Deserialize(xmlReader);              
            }
        }

        public static string DecodeBase64(string base64EncodedData)
        {
            byte[] decbuff = Convert.FromBase64String(base64EncodedData);
            // Decodes with GBK to mirror the GBK encoding used to build the request payload. A
            // null or non-Base64 string throws.
            return Encoding.GetEncoding("GBK").GetString(decbuff);
        }
        #endregion
    }
}
