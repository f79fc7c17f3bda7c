/*
 * Supplies the encoding, signing and HTTP plumbing for a payment platform that exchanges GBK text.
 * getParamSrc sorts request fields into a key=value& string, sign produces an RSA/MD5 signature
 * over it, and verify checks signatures on replies. HttpPostAsync, HttpPost and FYRestSharp post
 * GBK form data, and HttpPostExend posts UTF-8 JSON. Keys arrive as Base64 PKCS#8 or X.509 blobs
 * and are converted to the .NET RSAKeyValue XML form before use, while the DotNet2Java methods
 * convert the other way. Errors are logged and reported as null, false or an empty string instead
 * of being thrown, except in the key converters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Security.Cryptography;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Xml;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.Pkcs;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using RestSharp;
using DrasaRia.TLog;
using System.Web;
using System.IO;
using System.Xml.Serialization;
using System.Net.Cache;
using System.Security;
namespace DrasaRia.Pay.FYBLL
{
    /// <summary>
    /// 富友第三方协议扫码支付类
    /// </summary>
    public class FYPayHelper
    {
        /// <summary>
        /// Shared by signing, verification, form-body encoding and response decoding, so changing
        /// it changes the signed bytes and the percent-escapes at the same time.
        /// Encoding.GetEncoding must be able to resolve this name on the running runtime, or each
        /// of those calls throws.
        /// </summary>
        public static String charset = "GBK";

        /// <summary>
        /// Encodes one character at a time with HttpUtility.UrlEncode in the given encoding and
        /// upper-cases only characters that changed. Escapes therefore come out as %2F rather than
        /// %2f, unchanged letters keep their case, and a space becomes '+'. A null temp throws on
        /// temp.Length.
        /// </summary>
        public static string UrlEncode(string temp, Encoding encoding)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < temp.Length; i++)
            {
                string t = temp[i].ToString();
                string k;
                k = HttpUtility.UrlEncode(t, encoding);
                if (t == k)
                {
                    sb.Append(t);
                }
                else
                {
                    sb.Append(k.ToUpper());
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Builds the XML by plain string concatenation: values are XML-escaped, keys are not.
        /// </summary>
        public static string ToXml(Dictionary<string, string> m_values)
        {
            string xmlstr = "<?xml version=\"1.0\" encoding=\"GBK\" standalone=\"yes\"?>";
            xmlstr += "<xml>";
            // Elements follow the dictionary's enumeration order. Entries with null values are
            // left out entirely, while an empty string still produces an empty element.
            foreach (KeyValuePair<string, string> pair in m_values)
            {
                //字段值不能为null，会影响后续流程
                if (pair.Value != null)
                {
                    xmlstr += "<" + pair.Key + ">" + SecurityElement.Escape(pair.Value) + "</" + pair.Key + ">";
                }
            }
            xmlstr += "</xml>";
            return xmlstr;
        }
        /// <summary>
        /// Sorts keys by ordinal character code, so uppercase letters come before lowercase ones,
        /// and joins the trimmed values. For {orderNo: "1", amount: " 5 "} the result is
        /// amount=5&amp;orderNo=1. An empty dictionary gives an empty string, and a null value
        /// throws on Trim, which is logged and returns null.
        /// </summary>
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            try
            {
                String[] keys = paramsMap.Keys.ToArray();
                Array.Sort(keys, string.CompareOrdinal);//根据字符串的ASCII码进行排序
                //构造签名键值对的格式
                StringBuilder temp = new StringBuilder();
                foreach (String key in keys)
                {
                    String value = paramsMap[key].Trim();
                    temp.Append(key + "=" + value + "&");
                }
                // Trim('&') removes the separator left after the last pair.
                return temp.ToString().Trim('&');
            }
            catch (Exception e)
            {
                Log.SaveLogOnlinePay(string.Format("富友支付业务请求数据按ASCII码排序失败,错误码:{0}", e.ToString()));
                return null;
            }
        }
        /// <summary>
        /// 加签
        /// </summary>
        /// <param name="srcSignPacket"></param>
        /// <param name="privateKey"></param>
        /// <returns></returns>
        public static string sign(string srcSignPacket, string privateKey)
        {
            // Converts the PKCS#8 key to RSAKeyValue XML, encodes the packet in GBK, signs it with
            // PKCS#1 v1.5 and MD5, and returns Base64. A malformed key is logged and gives null,
            // so callers must check the result before sending it.
            try
            {
                using (RSACryptoServiceProvider provider = new RSACryptoServiceProvider())
                {
                    provider.FromXmlString(RSAPrivateKeyJava2DotNet(privateKey));
                    byte[] srcSignPacketBytes = Encoding.GetEncoding(charset).GetBytes(srcSignPacket);
                    return Convert.ToBase64String(provider.SignData(srcSignPacketBytes, "MD5"));
                }
            }
            catch (Exception e)
            {
                Log.SaveLogOnlinePay(string.Format("富友支付业务请求数据加签失败,错误码:{0}", e.ToString()));
                return null;
            }
        }
        /// <summary>
        /// 验签
        /// </summary>
        /// <param name="srcSignPacket"></param>
        /// <param name="publicKey"></param>
        /// <param name="sign"></param>
        public static bool verify(string srcSignPacket, string publicKey, string sign)
        {
            // Any failure, including a signature that is not valid Base64 or a key that does not
            // parse, is logged and reported as false, exactly like a signature mismatch.
            try
            {
                RSACryptoServiceProvider provider = new RSACryptoServiceProvider();
                provider.FromXmlString(RSAPublicKeyJava2DotNet(publicKey));
                byte[] srcBytes = Encoding.GetEncoding(charset).GetBytes(srcSignPacket);
                byte[] signBytes = Convert.FromBase64String(sign);
                return provider.VerifyData(srcBytes, "MD5", signBytes);
            }
            catch (Exception e)
            {
                Log.SaveLogOnlinePay("富友支付业务请求数据验签失败,错误码:" + e.Message);
                return false;
            }
        }

        public static string RSAPrivateKeyJava2DotNet(string privateKey)
        {
            // Parses a Base64 PKCS#8 RSA private key with BouncyCastle. The cast throws for a key
            // that does not carry CRT parameters.
            RsaPrivateCrtKeyParameters privateKeyParam = (RsaPrivateCrtKeyParameters)PrivateKeyFactory.CreateKey(Convert.FromBase64String(privateKey));

            // P, Q, DP, DQ and InverseQ are left-padded to half the modulus length and D to the
            // full length, because FromXmlString expects fixed-size fields. For a 2048-bit key
            // that is (2048+15)/16 = 128 bytes and (2048+7)/8 = 256 bytes, so values with leading
            // zero bytes keep their width.
            return string.Format("<RSAKeyValue><Modulus>{0}</Modulus><Exponent>{1}</Exponent><P>{2}</P><Q>{3}</Q><DP>{4}</DP><DQ>{5}</DQ><InverseQ>{6}</InverseQ><D>{7}</D></RSAKeyValue>",
                    Convert.ToBase64String(privateKeyParam.Modulus.ToByteArrayUnsigned()),
                    Convert.ToBase64String(privateKeyParam.PublicExponent.ToByteArrayUnsigned()),
                    Convert.ToBase64String(Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray((privateKeyParam.Modulus.BitLength + 15) / 16, privateKeyParam.P)),
                    Convert.ToBase64String(Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray((privateKeyParam.Modulus.BitLength + 15) / 16, privateKeyParam.Q)),
                    Convert.ToBase64String(Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray((privateKeyParam.Modulus.BitLength + 15) / 16, privateKeyParam.DP)),
                    Convert.ToBase64String(Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray((privateKeyParam.Modulus.BitLength + 15) / 16, privateKeyParam.DQ)),
                    Convert.ToBase64String(Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray((privateKeyParam.Modulus.BitLength + 15) / 16, privateKeyParam.QInv)),
                    Convert.ToBase64String(Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray((privateKeyParam.Modulus.BitLength + 7) / 8, privateKeyParam.Exponent)));
        }

        public static string RSAPrivateKeyDotNet2Java(string privateKey)
        {
            XmlDocument doc = new XmlDocument();
            // A null resolver stops LoadXml from fetching external entities or DTDs.
            doc.XmlResolver = null;
            doc.LoadXml(privateKey);
            // Each field is read as an unsigned big-endian number (sign 1). A missing element
            // makes the [0] lookup null, and the InnerText access then throws, uncaught in this
            // method.
            BigInteger m = new BigInteger(1, Convert.FromBase64String(doc.DocumentElement.GetElementsByTagName("Modulus")[0].InnerText));
            BigInteger exp = new BigInteger(1, Convert.FromBase64String(doc.DocumentElement.GetElementsByTagName("Exponent")[0].InnerText));
            BigInteger d = new BigInteger(1, Convert.FromBase64String(doc.DocumentElement.GetElementsByTagName("D")[0].InnerText));
            BigInteger p = new BigInteger(1, Convert.FromBase64String(doc.DocumentElement.GetElementsByTagName("P")[0].InnerText));
            BigInteger q = new BigInteger(1, Convert.FromBase64String(doc.DocumentElement.GetElementsByTagName("Q")[0].InnerText));
            BigInteger dp = new BigInteger(1, Convert.FromBase64String(doc.DocumentElement.GetElementsByTagName("DP")[0].InnerText));
            BigInteger dq = new BigInteger(1, Convert.FromBase64String(doc.DocumentElement.GetElementsByTagName("DQ")[0].InnerText));
            BigInteger qinv = new BigInteger(1, Convert.FromBase64String(doc.DocumentElement.GetElementsByTagName("InverseQ")[0].InnerText));
            RsaPrivateCrtKeyParameters privateKeyParam = new RsaPrivateCrtKeyParameters(m, exp, d, p, q, dp, dq, qinv);
            // Wraps the parameters as PKCS#8 PrivateKeyInfo and returns its Base64 encoding, the
            // form RSAPrivateKeyJava2DotNet accepts back.
            PrivateKeyInfo privateKeyInfo = PrivateKeyInfoFactory.CreatePrivateKeyInfo(privateKeyParam);
            Asn1Object asn1ObjectPublic = privateKeyInfo.ToAsn1Object();
            byte[] privateInfoByte = asn1ObjectPublic.GetEncoded();
            return Convert.ToBase64String(privateInfoByte);
        }
        public static string RSAPublicKeyJava2DotNet(string publicKey)
        {
            // Accepts a Base64 X.509 SubjectPublicKeyInfo and emits only the modulus and exponent,
            // without padding. The cast throws for a non-RSA key.
            RsaKeyParameters publicKeyParam = (RsaKeyParameters)PublicKeyFactory.CreateKey(Convert.FromBase64String(publicKey));
            return string.Format("<RSAKeyValue><Modulus>{0}</Modulus><Exponent>{1}</Exponent></RSAKeyValue>",
                Convert.ToBase64String(publicKeyParam.Modulus.ToByteArrayUnsigned()),
                Convert.ToBase64String(publicKeyParam.Exponent.ToByteArrayUnsigned()));
        }

        public static string RSAPublicKeyDotNet2Java(string publicKey)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(publicKey);
            BigInteger m = new BigInteger(1, Convert.FromBase64String(doc.DocumentElement.GetElementsByTagName("Modulus")[0].InnerText));
            BigInteger p = new BigInteger(1, Convert.FromBase64String(doc.DocumentElement.GetElementsByTagName("Exponent")[0].InnerText));
            // false marks these parameters as a public key.
            RsaKeyParameters pub = new RsaKeyParameters(false, m, p);
            SubjectPublicKeyInfo publicKeyInfo = SubjectPublicKeyInfoFactory.CreateSubjectPublicKeyInfo(pub);
            Asn1Object asn1ObjectPublic = publicKeyInfo.ToAsn1Object();
            // DER-encoded SubjectPublicKeyInfo, the input format of RSAPublicKeyJava2DotNet.
            byte[] publicInfoByte = asn1ObjectPublic.GetDerEncoded();
            return Convert.ToBase64String(publicInfoByte);
        }

        /// <summary>
        /// 发送信息给富友平台
        /// </summary>
        /// <returns></returns>
        public static async Task<string> httpPostExtend(string url, Dictionary<string, string> map)
        {
            try
            {
                // HttpPostAsync catches each attempt's errors itself, so a failed exchange comes
                // back from it as an empty string rather than reaching this catch.
                return await HttpPostAsync(url, map);
            }
            catch (Exception e)
            {
                Log.SaveLogOnlinePay(string.Format("富友支付发起POST请求失败,错误码:{0}", e.ToString()));
                return null;
            }
        }
        
        public static async Task<string> HttpPostAsync(string url, Dictionary<string, string> map)
        {
            string lcHtml = string.Empty;
            // Up to four attempts. The loop exits on the first response read, and after four
            // failures lcHtml is still empty.
            int retries = 4;
            for (int i = 1; i <= retries; i++)
            {
                try
                {
                    // This is a process-wide setting, so it applies to every other request made in
                    // the process.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                    request.KeepAlive = false;
                    request.Method = "POST";
                    request.ContentType = "application/x-www-form-urlencoded; charset=GBK";
                    Encoding encoding = Encoding.GetEncoding(charset);
                    //拼接post串
                    StringBuilder sb = new StringBuilder();
                    // Keys are written as they are and only values are percent-encoded in GBK, in
                    // dictionary enumeration order. j makes every pair except the first start with
                    // '&'.
                    int j = 0;
                    foreach (KeyValuePair<string, string> pair in map)
                    {
                        if (j > 0)
                        {
                            sb.AppendFormat("&{0}={1}", pair.Key, UrlEncode(pair.Value, Encoding.GetEncoding(charset)));
                        }
                        else
                        {
                            sb.AppendFormat("{0}={1}", pair.Key, UrlEncode(pair.Value, Encoding.GetEncoding(charset)));
                        }
                        j++;
                    }
                    byte[] postBody = encoding.GetBytes(sb.ToString());
                    using (Stream requestStream = await request.GetRequestStreamAsync())
                    {
                        requestStream.Write(postBody, 0, postBody.Length);
                        requestStream.Flush();
                    }
                    var respon = await request.GetResponseAsync();
                    using (HttpWebResponse response = (HttpWebResponse)respon)
                    {
                        using (StreamReader streamReader = new StreamReader(response.GetResponseStream(), encoding))
                        {
                            lcHtml = await streamReader.ReadToEndAsync();
                            // break leaves the retry loop, and the using blocks still dispose the
                            // reader and the response.
                            break;
                        }
                    }
                }
                catch (Exception e)
                {
                    // The five-second wait comes before the log entry and also follows the final
                    // attempt, so four failures add at least 20 seconds on top of the requests
                    // themselves.
                    await Task.Delay(5000);
                    Log.SaveLogOnlinePay(string.Format("富友支付发起POST请求失败,错误码:{0},每5秒重链一次,第{1}次", e.ToString(), i));
                }
            }
            // Unlike HttpPost and FYRestSharp, this method returns the response without
            // URL-decoding it.
            return lcHtml;
        }

        /// <summary>
        /// 京东请求富友原生http
        /// </summary>
        /// <param name="targetURL"></param>
        /// <param name="map"></param>
        /// <returns></returns>
        internal static string HttpPost(string targetURL, Dictionary<string, string> map)
        {
            HttpWebRequest request = null;
            string lcHtml = string.Empty;
            try
            {
                GC.Collect();
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                request = (HttpWebRequest)WebRequest.Create(targetURL);
                // NoCacheNoStore bypasses any HTTP cache for this request, and the fresh header
                // collection starts the request with no extra headers.
                HttpRequestCachePolicy policy = new System.Net.Cache.HttpRequestCachePolicy(System.Net.Cache.HttpRequestCacheLevel.NoCacheNoStore);
                WebHeaderCollection headers = new WebHeaderCollection();
                request.Headers = headers;
                request.CachePolicy = policy;

                request.KeepAlive = false;
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded; charset=GBK";
                Encoding encoding = Encoding.GetEncoding(charset);
                StringBuilder postData = new StringBuilder();
                int i = 0;
                // Builds the body with the same rules as HttpPostAsync: raw keys, GBK-encoded
                // values, '&' between pairs.
                foreach (KeyValuePair<string, string> pair in map)
                {
                    if (i > 0)
                    {
                        postData.AppendFormat("&{0}={1}", pair.Key, UrlEncode(pair.Value, Encoding.GetEncoding(charset)));
                    }
                    else
                    {
                        postData.AppendFormat("{0}={1}", pair.Key, UrlEncode(pair.Value, Encoding.GetEncoding(charset)));
                    }
                    i++;
                }

                byte[] bytes = encoding.GetBytes(postData.ToString());

                Stream requestStream = request.GetRequestStream();
                requestStream.Write(bytes, 0, bytes.Length);
                requestStream.Flush();

                HttpWebResponse hwpsps = (HttpWebResponse)request.GetResponse();
                StreamReader srStream = new StreamReader(hwpsps.GetResponseStream(), Encoding.GetEncoding(charset));
                lcHtml = srStream.ReadToEnd();

                requestStream.Close();
                srStream.Close();
                hwpsps.Close();
                // The GBK response is URL-decoded before it is returned. On any exception the
                // error is logged and the empty string is returned.
                lcHtml = HttpUtility.UrlDecode(lcHtml.ToString(), Encoding.GetEncoding(charset));
            }
            catch (Exception e)
            {
                Log.SaveLogOnlinePay(string.Format("富友支付发起POST请求失败,错误码:{0}", e.ToString()));
            }
            finally
            {
                // Abort runs on both the success and failure paths and ends this request's
                // connection.
                if (request != null)
                    request.Abort();
            }
            return lcHtml;
        }

        /// <summary>
        /// 京东请求富友RestSharp
        /// </summary>
        /// <param name="Url"></param>
        /// <param name="requestDict"></param>
        /// <returns></returns>
        public static string FYRestSharp(string Url, Dictionary<string, string> requestDict)
        {
            try
            {
                // Timeout is 50,000 ms. The body is built with the same encoding rules as
                // HttpPostAsync and sent as a raw request body under the GBK form content type.
                var client = new RestClient(Url);
                client.Timeout = 50000;
                var request = new RestRequest(Method.POST);
                request.AddHeader("Content-Type", "application/x-www-form-urlencoded; charset=GBK");
                StringBuilder body = new StringBuilder();
                foreach (var item in requestDict)
                {
                    if (body.Length > 0) body.Append("&");
                    body.Append(item.Key + "=" + UrlEncode(item.Value, Encoding.GetEncoding(charset)));
                }
                request.AddParameter("application/x-www-form-urlencoded; charset=GBK", body.ToString(), ParameterType.RequestBody);
                // The response content is URL-decoded in GBK, and exceptions give an empty string
                // rather than null.
                return HttpUtility.UrlDecode(client.Execute(request).Content, Encoding.GetEncoding(charset));
            }
            catch (Exception e)
            {
                Log.SaveLogOnlinePay(string.Format("富友支付RestSharp请求失败,错误码:{0}", e.ToString()));
                return string.Empty;
            }
        }

        /// <summary>
        /// 微信JSAPI支付POST请求
        /// </summary>
        /// <param name="targetURL"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string HttpPostExend(string targetURL, byte[] data)
        {
            HttpWebRequest request = null;
            string lcHtml = string.Empty;
            try
            {
                GC.Collect();

                request = (HttpWebRequest)WebRequest.Create(targetURL);
                request.KeepAlive = false;
                request.Method = "POST";
                // Sends the caller's bytes as UTF-8 JSON, with ContentLength taken from the array,
                // and reads the reply as UTF-8 without URL-decoding. A null data array or any
                // network error is logged and returns the empty string.
                request.ContentType = "application/json;charset=UTF-8";
                // 在输入流中写入Json字符串
                request.ContentLength = data.Length;
                Stream requestStream = request.GetRequestStream();
                requestStream.Write(data, 0, data.Length);
                requestStream.Flush();

                HttpWebResponse hwpsps = (HttpWebResponse)request.GetResponse();
                StreamReader srStream = new StreamReader(hwpsps.GetResponseStream(), Encoding.GetEncoding("UTF-8"));
                lcHtml = srStream.ReadToEnd();
                srStream.Close();
                requestStream.Close();
                hwpsps.Close();

            }
            catch (Exception e)
            {
                Log.SaveLogOnlinePay(string.Format("富友支付发起POST请求失败,错误码:{0}", e.ToString()));
            }
            finally
            {
                if (request != null)
                    request.Abort();
            }
            return lcHtml;
        }
    }
}
