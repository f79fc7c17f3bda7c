/*
 * Posts JSON to the payment gateway and prepares the signature that goes with each request. A
 * caller sorts the request data with sort4JsonString, signs the sorted text with HFTXSgin, and
 * sends the body through httpPostExtend, which wraps HttpPostAsync. HFTXSgin relies on
 * RSAPrivateKeyJava2DotNet to turn a base64 PKCS#8 RSA key into the XML form that
 * RSACryptoServiceProvider loads. Failures are logged and come back as null or empty results
 * rather than exceptions. The only shared state touched is the process-wide
 * ServicePointManager.SecurityProtocol.
 */
using DrasaRia.API;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Web.Security;

namespace DrasaRia.Pay.HFTXBLL
{
    public class HFTXHelper
    {
        /// <summary>
        /// http post预留扩展
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static async Task<string> httpPostExtend(string url, byte[] data)
        {
            try
            {
                // HttpPostAsync catches failures on each attempt and returns an empty string once
                // the last attempt fails, so callers can get null from this catch or an empty
                // string from there.
                return await HttpPostAsync(url, data);
            }
            catch(Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("汇付天下发起POST请求失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        public static async Task<string> HttpPostAsync(string url, byte[] data)
        {
            //请求的应答流（返回状态为200）
            var lcHtml = string.Empty;
            // Up to four attempts; outcount tracks the attempt number for the log. A successful
            // read leaves the loop through the break, so lcHtml holds the first body received.
            var retries = 4;
            int outcount = 1;

            for (int i = 1; i <= retries; i++)
            {
                try
                {
                    // Process-wide setting, reset to TLS 1.2 only on each attempt, so it also
                    // applies to other requests made in the process.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 ;

                    HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;

                    request.KeepAlive = false;

                    request.Headers.Add("product_id", "MCS");
                    request.Headers.Add("format", "JSON");
                    request.Headers.Add("charset", "UTF-8");
                    request.Headers.Add("version", "1.0.0");

                    request.Method = "POST";
                    request.ContentType = "application/json";
                    // ContentLength must be set before the request stream is opened and matches
                    // the bytes written below.
                    request.ContentLength = data.Length;

                    using (var reqStream = await request.GetRequestStreamAsync())
                    {
                        reqStream.Write(data, 0, data.Length);
                        reqStream.Flush();
                    }

                    // For 4xx and 5xx replies GetResponseAsync throws a WebException, so an error
                    // status is retried like a network failure and its body is not returned.
                    var resStream = await request.GetResponseAsync();

                    using (HttpWebResponse response = (HttpWebResponse)resStream)
                    {
                        //获取返回内容（response中包含许多的状态信息）
                        Encoding encoding = Encoding.GetEncoding("UTF-8");
                        using (StreamReader sr = new StreamReader(response.GetResponseStream(), encoding))
                        {
                            lcHtml = await sr.ReadToEndAsync();
                            break;
                        }
                    }
                }
                catch (Exception e)
                {
                    // The wait also follows the fourth failure, so a call that fails every time
                    // takes about twenty seconds plus request time.
                    await Task.Delay(5000);
                    Log.SaveLogOnlinePay(string.Format("汇付天下发起POST请求失败,错误码:{0},每5秒重链一次,第{1}次", e.ToString(), outcount));
                }
                outcount++;
            }

            return lcHtml;
        }

       /// <summary>
       /// 加签
       /// </summary>
       /// <param name="privateKey"></param>
       /// <param name="plse"></param>
       /// <returns></returns>
       public static string HFTXSgin(string privateKey,string plse)
        {
            try
            {
                using (var rsaProvider = new RSACryptoServiceProvider())
                {
                    // A key that is not valid base64 or not an RSA key throws here; the catch logs
                    // it and returns null, which callers put in the sign field.
                    var dotnetPrivateKey = RSAPrivateKeyJava2DotNet(privateKey);
                    rsaProvider.FromXmlString(dotnetPrivateKey);

                    var encoding = Encoding.UTF8;
                    // Produces an RSA PKCS#1 v1.5 signature over the SHA-256 hash of the UTF-8
                    // bytes, returned as base64.
                    return Convert.ToBase64String(rsaProvider.SignData(encoding.GetBytes(plse), "SHA256"));

                }
            }
            catch(Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("汇付天下支付加密失败,错误描述:{0}", ex.ToString()));

                return null;
            }
        }

        public static string RSAPrivateKeyJava2DotNet(string privateKeyPemPkcs8)
        {
            // Expects bare base64 PKCS#8 DER with no PEM header lines; the cast below needs an RSA
            // key carrying CRT parameters.
            var eggPrivateKeyInfo = Org.BouncyCastle.Security.PrivateKeyFactory.CreateKey(Convert.FromBase64String(privateKeyPemPkcs8));
            var eggPrivateKeyParam = (Org.BouncyCastle.Crypto.Parameters.RsaPrivateCrtKeyParameters)eggPrivateKeyInfo;

            var modulusBytes = eggPrivateKeyParam.Modulus.ToByteArrayUnsigned();
            // RSA XML import needs P, Q, DP, DQ and InverseQ padded to half the modulus length and
            // D to the full length; a 256-byte modulus gives 128, and 257 bytes rounds up to 129.
            // AsUnsignedByteArray left-pads shorter values with zero bytes.
            var halfLength = (modulusBytes.Length + 1) / 2;
            var result = string.Format("<RSAKeyValue><Modulus>{0}</Modulus><Exponent>{1}</Exponent><P>{2}</P><Q>{3}</Q><DP>{4}</DP><DQ>{5}</DQ><InverseQ>{6}</InverseQ><D>{7}</D></RSAKeyValue>",
               Convert.ToBase64String(modulusBytes),
               Convert.ToBase64String(eggPrivateKeyParam.PublicExponent.ToByteArrayUnsigned()),
               Convert.ToBase64String(Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray(halfLength, eggPrivateKeyParam.P)),
               Convert.ToBase64String(Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray(halfLength, eggPrivateKeyParam.Q)),
               Convert.ToBase64String(Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray(halfLength, eggPrivateKeyParam.DP)),
               Convert.ToBase64String(Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray(halfLength, eggPrivateKeyParam.DQ)),
               Convert.ToBase64String(Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray(halfLength, eggPrivateKeyParam.QInv)),
               Convert.ToBase64String(Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray(modulusBytes.Length, eggPrivateKeyParam.Exponent)));

            return result;
        }

        /// <summary>
        /// 排序json
        /// </summary>
        /// <param name="sourceJson"></param>
        /// <returns></returns>
        public static string sort4JsonString(string sourceJson)
        {
            // Only top-level keys are ordered, e.g. {"b":1,"a":2} becomes {"a":2,"b":1}; nested
            // objects such as risk_check_data are kept as JSON values with their inner order
            // unchanged.
            return Newtonsoft.Json.JsonConvert.SerializeObject(Newtonsoft.Json.JsonConvert.DeserializeObject<SortedDictionary<string, object>>(sourceJson)
                .OrderBy(m => m.Key)
                .ToDictionary(x => x.Key, x => x.Value));
        }
    }
}
