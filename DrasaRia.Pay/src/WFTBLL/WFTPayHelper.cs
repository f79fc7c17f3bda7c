/*
 * Static helpers for a payment gateway that exchanges XML messages. ToXml turns a dictionary into
 * an XML request body and httpPost sends raw bytes as a UTF-8 XML POST. getParamSrc builds a
 * key-sorted query string, and getSignMD5 or Sign turns a string into a signature. getdict turns
 * an XML reply into indented JSON. Sign depends on RSAPrivateKeyJava2DotNet to convert the key.
 * Most helpers catch their own exceptions and return null or an empty string instead of throwing.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using DrasaRia.TLog;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;

namespace DrasaRia.Pay.WFTBLL
{
    /// <summary>
    /// 威富通拓展类
    /// </summary>
    public class WFTPayHelper
    {
        #region 发起POST请求
        /// <summary>
        /// 发起POST请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string httpPost(string url, byte[] data)
        {
            // Declared outside the try so the finally block can abort the request even when an
            // exception is thrown partway through.
            HttpWebRequest httpWebRequest = null;
            // Stays empty on any failure, so an empty return can mean either a failed request or
            // an empty response body.
            string responseText = string.Empty;
            try
            {
                System.GC.Collect();//垃圾回收，回收没有正常关闭的http连接

                httpWebRequest = WebRequest.Create(url) as HttpWebRequest;
                httpWebRequest.KeepAlive = false;
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "text/xml;charset=UTF-8";
                // ContentLength must be set before GetRequestStream. A null data array throws
                // here, and that is caught and logged like any other failure.
                httpWebRequest.ContentLength = data.Length;
                Stream requestStream = httpWebRequest.GetRequestStream();
                requestStream.Write(data, 0, data.Length);
                requestStream.Flush();
                requestStream.Close();
                // GetResponse throws a WebException for error status codes, so error bodies end up
                // in the catch block and are never returned.
                HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                Encoding encoding = Encoding.GetEncoding("UTF-8");
                StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream(), encoding);
                responseText = streamReader.ReadToEnd();
                streamReader.Close();
                httpWebResponse.Close();
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("威富通支付发起POST请求失败,错误码:{0}", ex.ToString()));
            }
            finally
            {
                // Abort also runs after a successful exchange, once the response has already been
                // closed.
                if (httpWebRequest != null)
                {
                    httpWebRequest.Abort();
                }
            }
            return responseText;
        }
        #endregion

        #region 将key，value对转为xml
        /// <summary>
        /// 将key，value对转为xml
        /// </summary>
        /// <param name="m_values"></param>
        /// <returns></returns>
        public static string ToXml(Dictionary<string, string> m_values)
        {
            // Example: {"a":"1","b":null} becomes "<xml><a><![CDATA[1]]></a></xml>". Null values
            // are skipped, empty strings become empty CDATA, and elements follow the dictionary's
            // enumeration order.
            string xml = "<xml>";

            foreach (KeyValuePair<string, string> current in m_values)
            {
                if (current.Value != null)
                {
                    xml = xml + "<" + current.Key + "><![CDATA[" + current.Value + "]]></" + current.Key + ">";
                }
            }
            xml += "</xml>";
            return xml;
        }
        #endregion

        #region MD5加密
        /// <summary>
        /// MD5加密
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string getSignMD5(string value)
        {
            try
            {
                StringBuilder stringBuilder = new StringBuilder();
                using (MD5CryptoServiceProvider mD5CryptoServiceProvider = new MD5CryptoServiceProvider())
                {
                    // Each hash byte is written as two lowercase hex digits and the result is then
                    // uppercased, so the signature is always 32 uppercase hex characters.
                    byte[] hash = mD5CryptoServiceProvider.ComputeHash(Encoding.GetEncoding("UTF-8").GetBytes(value));

                    for (int i = 0; i < hash.Length; i++)
                    {
                        stringBuilder.AppendFormat("{0:x2}", hash[i]);
                    }
                }
                return stringBuilder.ToString().ToUpper();
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("威富通支付MD5加密失败,错误码:{0}", ex.ToString()));
                // A null value makes GetBytes throw, which ends up here as a logged null result.
                return null;
            }
        }
        #endregion

        #region 业务请求数据按ASCII码排序
        /// <summary>
        /// 业务请求数据按ASCII码排序
        /// </summary>
        /// <param name="paramsMap"></param>
        /// <returns></returns>
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            try
            {
                string[] keys = paramsMap.Keys.ToArray<string>();

                // An ordinal sort compares character codes, so "Z" sorts before "a" and a key
                // sorts before any longer key it prefixes.
                Array.Sort(keys, string.CompareOrdinal);
                StringBuilder stringBuilder = new StringBuilder();
                for (int i = 0; i < keys.Length; i++)
                {
                    string key = keys[i];
                    // Values are trimmed before use. Values that are null, empty or
                    // whitespace-only are left out with their keys. Example: {"b":" 2
                    // ","a":"1","c":""} gives "a=1&b=2".
                    string value = paramsMap[key] == null ? null : paramsMap[key].Trim();
                    if (value != null && !string.IsNullOrEmpty(value))
                    {
                        stringBuilder.Append(key + "=" + value + "&");
                    }
                }
                // Strips the trailing separator. An empty dictionary, or one whose values are all
                // blank, yields an empty string.
                return stringBuilder.ToString().Trim(new char[]
                {
                    '&'
                });
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("威富通支付业务请求数据按ASCII码排序失败,错误码:{0}", ex.ToString()));
                // A null dictionary lands here and gives null.
                return null;
            }
        }
        #endregion

        #region xml格式字符串转换为Dictionary类型
        /// <summary>
        /// xml格式字符串转换为Dictionary类型
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public static string getdict(string xml)
        {
            try
            {
                XmlDocument xmlDocument = new XmlDocument();

                xmlDocument.LoadXml(xml);
                XmlNode xmlNode = xmlDocument.SelectSingleNode("xml");
                // The root element must be named "xml". Otherwise SelectSingleNode returns null,
                // the next access throws, and the catch returns an empty string.
                XmlNodeList childNodes = xmlDocument.SelectSingleNode("xml").ChildNodes;

                Dictionary<string, string> dictionary = new Dictionary<string, string>();
                foreach (var item in childNodes)
                {
                    // Any non-element child of the root, such as an XML comment, makes this cast
                    // throw, and the whole result becomes empty.
                    XmlElement xl = (XmlElement)item;
                    string elementName = xl.Name;

                    // Each text or CDATA child is stored under its element's name. An element with
                    // no children, such as <a/>, is left out. A repeated element name, or an
                    // element with two child nodes, makes Add throw on the duplicate key, which
                    // empties the whole result. Example:
                    // "<xml><status><![CDATA[0]]></status></xml>" gives {"status": "0"}.
                    foreach (XmlNode childNode in xl.ChildNodes)
                    {
                        XmlNodeType nodeType = childNode.NodeType;
                        nodeType.ToString();
                        dictionary.Add(elementName, childNode.InnerText);
                    }
                }
                return JsonConvert.SerializeObject(dictionary, Newtonsoft.Json.Formatting.Indented);
            }
            catch
            {
                // Malformed XML and null input both end here, with no log entry.
                return string.Empty;
            }
        }
        #endregion

        #region RSA请求数据加签
        /// <summary>
        /// RSA请求数据加签
        /// </summary>
        /// <param name="privateKey">JAVA秘钥</param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string Sign(string privateKey, string data)
        {
            try
            {
                RSACryptoServiceProvider rSACryptoServiceProvider = new RSACryptoServiceProvider();

                // The key text must be Base64 of a DER PKCS#8 private key. A key that is not RSA
                // fails the cast inside the conversion, and that exception is caught below.
                var keyString = RSAPrivateKeyJava2DotNet(privateKey);//JAVA秘钥转XML
                rSACryptoServiceProvider.FromXmlString(keyString);
                // Signs the UTF-8 bytes of data with SHA-256 using PKCS#1 v1.5 padding, and
                // returns the signature as Base64.
                return Convert.ToBase64String(rSACryptoServiceProvider.SignData(Encoding.UTF8.GetBytes(data), "SHA256"));
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("威富通RSA请求数据加签失败,错误码:{0}",ex.ToString()));
                // Null is returned for bad Base64, an unparsable key or a signing failure.
                return null;
            }
        }
        /// <summary>
        /// RSA请求数据JAVA秘钥转XML
        /// </summary>
        /// <param name="privateKey"></param>
        /// <returns></returns>
        public static string RSAPrivateKeyJava2DotNet(string privateKey)
        {
            RsaPrivateCrtKeyParameters keyPair = (RsaPrivateCrtKeyParameters)PrivateKeyFactory.CreateKey(Convert.FromBase64String(privateKey));
            // Modulus and public exponent are written at their minimal unsigned length. The CRT
            // values are padded to half the modulus length and D to the full modulus length, which
            // are the sizes RSAParameters expects. Example: a 2048-bit modulus gives (2048+15)/16
            // = 128 bytes for P, Q, DP, DQ and InverseQ, and (2048+7)/8 = 256 bytes for D.
            return string.Format("<RSAKeyValue><Modulus>{0}</Modulus><Exponent>{1}</Exponent><P>{2}</P><Q>{3}</Q><DP>{4}</DP><DQ>{5}</DQ><InverseQ>{6}</InverseQ><D>{7}</D></RSAKeyValue>",
                Convert.ToBase64String(keyPair.Modulus.ToByteArrayUnsigned()),
                Convert.ToBase64String(keyPair.PublicExponent.ToByteArrayUnsigned()),
                Convert.ToBase64String(Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray((keyPair.Modulus.BitLength + 15) / 16, keyPair.P)),
                Convert.ToBase64String(Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray((keyPair.Modulus.BitLength + 15) / 16, keyPair.Q)),
                Convert.ToBase64String(Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray((keyPair.Modulus.BitLength + 15) / 16, keyPair.DP)),
                Convert.ToBase64String(Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray((keyPair.Modulus.BitLength + 15) / 16, keyPair.DQ)),
                Convert.ToBase64String(Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray((keyPair.Modulus.BitLength + 15) / 16, keyPair.QInv)),
                Convert.ToBase64String(Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray((keyPair.Modulus.BitLength + 7) / 8, keyPair.Exponent)));
        }
        #endregion
    }
}
