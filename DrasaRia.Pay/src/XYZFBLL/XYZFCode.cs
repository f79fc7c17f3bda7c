/*
 * Sends signed JSON requests to a payment gateway and supplies the signing steps they use. A
 * caller sorts the request fields into a query string with getParamSrc and hashes it with
 * SHA256Encrypt. EncryptByPublicKey then RSA-encrypts that hash, first converting the key through
 * RSAPublicKeyJava2DotNet. The JSON is posted through httpPostExtend, which wraps the retrying
 * HttpPostAsync. httpPostExtend, getParamSrc and EncryptByPublicKey log failures and return null,
 * while HttpPostAsync returns an empty string when no attempt succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.IO;
using System.Threading.Tasks;
using System.Net.Http;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;
using DrasaRia.Pay.CommBLL;
using DrasaRia.API;
using DrasaRia.TLog;
using DrasaRia.Common;

namespace DrasaRia.Pay.XYZFBLL
{
    /// <summary>
    /// Holds code values as static readonly strings; because they are readonly fields rather than
    /// const, other assemblies read them at run time instead of compiling them in.
    /// </summary>
    public class XYZFCode
    {
        public static readonly string XYZYCode000000 = "000000";
        public static readonly string XYZYCode222222 = "222222";
        public static readonly string XYZYCode121338 = "121338";
    }

    public class XYZFHelper
    {
        /// <summary>
        /// 
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public async static Task<string> httpPostExtend(string url, byte[] data)
        {
            try
            {
                // HttpPostAsync catches failures per attempt, so network errors usually arrive as
                // an empty string rather than null; callers must treat both as no response.
                return await XYZFHelper.HttpPostAsync(url, data);
            }
            catch (Exception e)
            {
                Log.SaveLogOnlinePay(string.Format("星驿付发起POST请求失败,错误码:{0}", e.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 异步调用接口
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public async static Task<string> HttpPostAsync(string url, byte[] data)
        {
            // Stays empty unless an attempt reads a body, so after four failed attempts the method
            // returns an empty string rather than null.
            string lcHtml = string.Empty;
            //重试4次
            int retries = 4;

            // Up to four attempts, each with a fresh HttpWebRequest because a request object can
            // be sent only once; each failure waits five seconds, so a fully failing call takes at
            // least twenty seconds.
            for (int i = 1; i <= retries; i++)
            {
                // Each attempt sets the process-wide ServicePointManager.SecurityProtocol to TLS
                // 1.2 only, which also applies to every other connection this process opens
                // through the same stack.
                try
                {
                    //默认值是Ssl3,但是Ssl3已经不安全，提高请求url的安全协议为ssl3.0以上。
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                    HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                    // Each attempt opens and closes its own connection, so a retry does not reuse
                    // the connection of a failed attempt.
                    request.KeepAlive = false;
                    request.Method = "POST";
                    request.ContentType = "application/json";
                    // ContentLength must equal the bytes written below, and the whole payload goes
                    // in one Write so the two match; a null data throws here and counts as a
                    // failed attempt.
                    request.ContentLength = data.Length;

                    using (Stream stream = await request.GetRequestStreamAsync())
                    {
                        stream.Write(data, 0, data.Length);
                        stream.Flush();
                    }

                    // GetResponseAsync throws WebException for non-success HTTP statuses, so those
                    // responses are retried as well and their bodies are never returned.
                    WebResponse wr = await request.GetResponseAsync();

                    //在这里对接收到的页面内容进行处理
                    using (HttpWebResponse response = (HttpWebResponse)wr)
                    {
                        Encoding encoding = Encoding.GetEncoding("UTF-8");

                        // 组成字节流
                        using (StreamReader streamReader = new StreamReader(response.GetResponseStream(), encoding))
                        {
                            lcHtml = await streamReader.ReadToEndAsync();
                            // Leaves the retry loop as soon as one body is read; the using blocks
                            // still dispose the reader and response on the way out.
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    //延迟5秒，再次重链
                    await Task.Delay(5 * 1000);//5000毫秒

                    // The attempt number is logged after the delay, and the delay runs after the
                    // last attempt too, before the empty result is returned.
                    Log.SaveLogOnlinePay(string.Format("星驿付发起POST请求失败,错误码:{0},每5秒重链一次,第{1}次", ex.ToString(), i));
                }
            }
            return lcHtml;
        }

        /// <summary>
        /// 参数按照ASCII码排序
        /// </summary>
        /// <param name="paramsMap">参数</param>
        /// <returns></returns>
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            try
            {
                string[] keys = paramsMap.Keys.ToArray();
                // Ordinal comparison sorts by UTF-16 code unit, so "Z" comes before "a", giving
                // byte-wise ASCII order instead of the culture-aware default.
                Array.Sort(keys, string.CompareOrdinal);

                StringBuilder paramSrc = new StringBuilder();
                foreach (var key in keys)
                {
                    // Values are trimmed, and a null or whitespace-only value drops the whole
                    // pair, key included. Example: {b:"2", a:" 1 ", c:""} gives "a=1&b=2".
                    var val = paramsMap[key]?.Trim();

                    if (val != null && !string.IsNullOrEmpty(val))
                    {
                        paramSrc.Append(key).Append('=').Append(val).Append('&');
                    }
                }

                // Removes the trailing separator; with no non-empty values the result is an empty
                // string.
                return paramSrc.ToString().Trim('&');
            }
            catch (Exception e)
            {
                Log.SaveLogOnlinePay(string.Format("星驿付请求数据按ASCII码排序失败,错误码:{0}", e.ToString()));
                // A null map or any other failure yields null, and passing that null on to
                // SHA256Encrypt makes Encoding.GetBytes throw there.
                return null;
            }
        }

        /// <summary>
        /// SHA256 加密
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string SHA256Encrypt(string data)
        {
            byte[] stream1 = Encoding.UTF8.GetBytes(data);

            byte[] stream2 = SHA256Managed.Create().ComputeHash(stream1);

            String hash = "";
            for (int i = 0; i < stream2.Length; i++)
            {
                // Each of the 32 hash bytes becomes two lowercase hex digits, zero-padded so 0x0A
                // gives "0a" rather than "a", for 64 characters in all.
                hash += Convert.ToString(stream2[i], 16).PadLeft(2, '0');
            }

            return hash.PadLeft(32, '0').ToLower();
        }

        /// <summary>
        /// 公钥加密
        /// </summary>
        /// <param name="publicKey">公钥</param>
        /// <param name="enptStr">需要加密的数据</param>
        /// <param name="encoding">加密编码</param>
        /// <returns></returns>
        public static string EncryptByPublicKey(string publicKey, string enptStr, string encoding = "UTF-8")
        {
            try
            {
                // The key is read as Base64 of a DER-encoded public key; surrounding whitespace is
                // trimmed first, and a null key throws and is caught below.
                string publicKeyDotNet = RSAPublicKeyJava2DotNet(publicKey.Trim());

                using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
                {
                    rsa.FromXmlString(publicKeyDotNet);

                    // false selects PKCS#1 v1.5 padding rather than OAEP, which allows at most
                    // key-bytes minus 11 of plaintext; a 64-character hash fits any key of 1024
                    // bits or more (128 − 11 = 117).
                    byte[] cipherbytes = rsa.Encrypt(Encoding.GetEncoding(encoding).GetBytes(enptStr), false);

                    return Convert.ToBase64String(cipherbytes);
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("星驿付RSA加密失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 转换
        /// </summary>
        /// <param name="publicKey"></param>
        /// <returns></returns>
        public static string RSAPublicKeyJava2DotNet(string publicKey)
        {
            // BouncyCastle parses the DER structure, and the cast throws if the key is not RSA.
            RsaKeyParameters publicKeyParam = (RsaKeyParameters)PublicKeyFactory.CreateKey(Convert.FromBase64String(publicKey));
            // ToByteArrayUnsigned drops any leading sign byte, giving the unsigned big-endian form
            // that RSAKeyValue XML and FromXmlString expect.
            return string.Format("<RSAKeyValue><Modulus>{0}</Modulus><Exponent>{1}</Exponent></RSAKeyValue>",
        Convert.ToBase64String(publicKeyParam.Modulus.ToByteArrayUnsigned()), Convert.ToBase64String(publicKeyParam.Exponent.ToByteArrayUnsigned()));
        }
    }
}
