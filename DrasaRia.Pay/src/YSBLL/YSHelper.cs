/*
 * Builds and signs form-encoded requests for a payment gateway, and posts them. getParamSrc turns
 * a parameter map into a canonical string: keys sorted ordinally, joined as key=value pairs with
 * '&'. That string is signed either by GetSignContent, which loads a PFX certificate and calls
 * Sign with the shared signType hash, or by the SignExend variants and SignPrikeyTXT, which pass a
 * text key to SXFHelper.sign. httpPost posts a map in one attempt, and HttpPostAsync posts it with
 * up to four attempts; both URL-encode only the biz_content and sign fields. Most failures are
 * logged and become null or an empty string, but an exception from Sign reaches the caller of
 * GetSignContent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using DrasaRia.Pay.RSABLL;
using DrasaRia.TLog;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Security;

namespace DrasaRia.Pay.YSBLL
{
    public class YSHelper
    {
        /// <summary>
        /// 发起HttpPost请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="map"></param>
        /// <returns></returns>
        public static string httpPost(string url, Dictionary<string, string> map)
        {
            HttpWebRequest request = null;
            // Starts empty, so any failure below returns an empty string.
            string lcHtml = String.Empty;

            try
            {
                // This property is process-wide, so every later ServicePointManager connection in
                // the process is limited to TLS 1.2.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                request = WebRequest.Create(url) as HttpWebRequest;
                request.KeepAlive = false;
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded;charset=UTF-8";

                // The body follows the dictionary's enumeration order, not sorted order. Only
                // biz_content and sign values are trimmed and URL-encoded; other values are
                // written raw. For example, {method=a, sign="x+y"} gives "method=a&sign=x%2by".
                StringBuilder builder = new StringBuilder();
                int i = 0;
                foreach (var item in map)
                {

                    // After the first pair, each pair gets a leading '&', so the body never starts
                    // or ends with a separator.
                    if (i > 0)
                    {
                        // Lower-casing before the comparison makes the key match case-insensitive,
                        // so "Sign" or "BIZ_CONTENT" are encoded too.
                        if (item.Key.ToLower().CompareTo("biz_content") == 0 || item.Key.ToLower().CompareTo("sign") == 0)
                        {
                            builder.AppendFormat("&{0}={1}", item.Key, HttpUtility.UrlEncode(item.Value.Trim(), Encoding.UTF8));
                        }
                        else
                        {
                            builder.AppendFormat("&{0}={1}", item.Key, item.Value);
                        }
                    }
                    else
                    {
                        if (item.Key.ToLower().CompareTo("biz_content") == 0 || item.Key.ToLower().CompareTo("sign") == 0)
                        {
                            builder.AppendFormat("{0}={1}", item.Key, HttpUtility.UrlEncode(item.Value.Trim(), Encoding.UTF8));
                        }
                        else
                        {
                            builder.AppendFormat("{0}={1}", item.Key, item.Value);
                        }
                    }
                    i++;
                }

                // Encoded as UTF-8 to match the charset declared in ContentType.
                byte[] postBody = Encoding.UTF8.GetBytes(builder.ToString());


                Stream stream = request.GetRequestStream();
                stream.Write(postBody, 0, postBody.Length);
                stream.Flush();

                // For error status codes GetResponse throws a WebException, which lands in the
                // catch block, so those replies also yield an empty string.
                HttpWebResponse response = request.GetResponse() as HttpWebResponse;
                Encoding encoding = Encoding.GetEncoding("UTF-8");
                StreamReader sr = new StreamReader(response.GetResponseStream(), encoding);
                lcHtml = sr.ReadToEnd();
                sr.Close();
                stream.Close();
                response.Close();
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed; the caller sees only the empty string.
                Log.SaveLogOnlinePay(string.Format("银盛支付发起POST请求失败,错误码:{0}", ex.ToString()));
            }
            finally
            {
                // Abort runs on both success and failure and releases the request's connection.
                if (request != null)
                    request.Abort();
            }

            return lcHtml;
        }

        /// <summary>
        /// 发起HttpPost请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="map"></param>
        /// <returns></returns>
        public static async Task<string> httpPostExtend(string url, Dictionary<string, string> map)
        {
            try
            {
                // Awaiting inside the try means this catch sees exceptions that escape
                // HttpPostAsync. HttpPostAsync catches failures per attempt, so when all attempts
                // fail it returns an empty string rather than null.
                return await HttpPostAsync(url, map);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("银盛发起POST请求失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        public static async Task<string> HttpPostAsync(string url, Dictionary<string, string> map)
        {
            string lcHtml = String.Empty;
            // Up to four attempts in total, counted from 1 so the log shows the attempt number.
            int retries = 4; // 最大重试次数  
            for (int i = 1; i <= retries; i++)
            {
                try
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                    HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                    request.KeepAlive = false;
                    request.Method = "POST";
                    request.ContentType = "application/x-www-form-urlencoded;charset=UTF-8";

                    StringBuilder builder = new StringBuilder();
                    int j = 0;
                    foreach (var item in map)
                    {
                        if (j > 0)
                        {
                            if (item.Key.ToLower().CompareTo("biz_content") == 0 || item.Key.ToLower().CompareTo("sign") == 0)
                            {
                                builder.AppendFormat("&{0}={1}", item.Key, HttpUtility.UrlEncode(item.Value.Trim(), Encoding.UTF8));
                            }
                            else
                            {
                                builder.AppendFormat("&{0}={1}", item.Key, item.Value);
                            }
                        }
                        else
                        {
                            if (item.Key.ToLower().CompareTo("biz_content") == 0 || item.Key.ToLower().CompareTo("sign") == 0)
                            {
                                builder.AppendFormat("{0}={1}", item.Key, HttpUtility.UrlEncode(item.Value.Trim(), Encoding.UTF8));
                            }
                            else
                            {
                                builder.AppendFormat("{0}={1}", item.Key, item.Value);
                            }
                        }
                        j++;
                    }

                    byte[] postBody = Encoding.UTF8.GetBytes(builder.ToString());
                    // ContentLength is set before the request stream is opened, so the exact body
                    // size is declared up front.
                    request.ContentLength = postBody.Length;
                    // The using block closes the request stream, completing the body before the
                    // response is requested.
                    using (Stream stream = await request.GetRequestStreamAsync())
                    {
                        stream.Write(postBody, 0, postBody.Length);
                        stream.Flush();
                    }

                    WebResponse webResponse = await request.GetResponseAsync();
                    using (HttpWebResponse response = webResponse as HttpWebResponse)
                    {
                        Encoding encoding = Encoding.GetEncoding("UTF-8");
                        using (StreamReader streamReader = new StreamReader(response.GetResponseStream(), encoding))
                        {
                            lcHtml = await streamReader.ReadToEndAsync();
                            // The break ends the retry loop after the first successful read; the
                            // enclosing using blocks still dispose the reader and response.
                            break; // 如果成功，并且获取了页面内容，则跳出循环  
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Every failed attempt waits 5 seconds, the fourth included, so four failures
                    // add about 20 seconds before the empty result returns.
                    await Task.Delay(5000); // 等待5秒后重试  
                    Log.SaveLogOnlinePay(string.Format("银盛发起POST请求失败,错误码:{0},每5秒重链一次,第{1}次", ex.ToString(), i));
                }
            }

            return lcHtml;
        }

        /// <summary>  
        /// 参数转换  
        /// </summary>  
        /// <param name="paramsMap">参数</param>  
        /// <returns></returns>  
        public static String getParamSrc(Dictionary<string, string> paramsMap)
        {
            try
            {
                // Sorts a copy of the keys, leaving the dictionary unchanged. Ordinal order
                // compares UTF-16 code units, which for ASCII puts uppercase before lowercase, so
                // "Zeta" sorts before "alpha".
                string[] keysArray = paramsMap.Keys.ToArray();
                Array.Sort(keysArray, string.CompareOrdinal);//上送参数按照参数名ASCII码从小到大排序（字典序）

                StringBuilder paramsSrc = new StringBuilder();
                foreach (string key in keysArray)
                {
                    // Values are trimmed but not encoded. A null value throws, and the catch
                    // returns null.
                    var value = paramsMap[key].Trim();
                    paramsSrc.Append(key + "=" + value + "&");
                }
                // Trim strips the final '&'. For example, {b="2", a=" 1 "} gives "a=1&b=2", and an
                // empty map gives "".
                return paramsSrc.ToString().Trim('&');
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("银盛支付业务请求数据按ASCII码排序失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>  
        /// 生成签名  
        /// </summary>  
        /// <param name="unSignContent">待签名内容</param>  
        /// <param name="pfxPath">证书路径</param>  
        /// <param name="pwd">证书密码</param>  
        /// <returns></returns>  
        public static String GetSignContent(string unSignContent, string pfxPath, string pwd)
        {
            // The certificate is loaded from disk on every call. A load failure has already been
            // logged inside GetPrivateKeyByPfx and returns null here.
            X509Certificate2 certificate = GetPrivateKeyByPfx(pfxPath, pwd);
            if (certificate == null)
            {
                Log.SaveLogOnlinePay(string.Format("银盛支付证书无效"));
                return string.Empty;
            }
            try
            {
                // There is no catch block, so an exception from Sign propagates to the caller
                // after the finally block runs.
                return Sign(unSignContent, certificate);
            }
            finally
            {
                // Reset frees the certificate's resources whether signing succeeds or throws.
                certificate.Reset();
            }
        }

        /// <summary>  
        /// 签名(扩展)  
        /// </summary>  
        /// <param name="unSignContent"></param>  
        /// <returns></returns>  
        public static string SignExend(string unSignContent)
        {
            try
            {
                // The three SignExend methods differ only in the literal key they pass on. Any
                // exception from SXFHelper.sign becomes a null return.
                string priKey = "YOUR_RSA_PRIVATE_KEY_1";
                return SXFHelper.sign(unSignContent, priKey.Trim(), "UTF-8");
            }
            catch
            {
                return null;
            }
        }

        /// <summary>  
        /// 签名(扩展)  
        /// </summary>  
        /// <param name="unSignContent"></param>  
        /// <returns></returns>  
        public static string SignExend1(string unSignContent)
        {
            try
            {
                // Same flow as SignExend with a different literal key.
                string priKey = "YOUR_RSA_PRIVATE_KEY_2";
                return SXFHelper.sign(unSignContent, priKey.Trim(), "UTF-8");
            }
            catch
            {
                return null;
            }
        }

        /// <summary>  
        /// 签名(扩展)  
        /// </summary>  
        /// <param name="unSignContent"></param>  
        /// <returns></returns>  
        public static string SignExend2(string unSignContent)
        {
            try
            {
                // Same flow as SignExend with a third literal key.
                string priKey = "YOUR_RSA_PRIVATE_KEY_3";
                return SXFHelper.sign(unSignContent, priKey.Trim(), "UTF-8");
            }
            catch
            {
                return null;
            }
        }

        public static string Sign(string data, X509Certificate2 x509Certificate2)
        {
            // Signs the UTF-8 bytes of data using the hash named by the shared signType field,
            // then returns the signature as Base64. RSACryptoServiceProvider.SignData applies
            // PKCS#1 v1.5 padding.
            byte[] signContent = (x509Certificate2.PrivateKey as System.Security.Cryptography.RSACryptoServiceProvider).SignData(Encoding.UTF8.GetBytes(data), signType);
            return Convert.ToBase64String(signContent);
        }

        /// <summary>
        /// Exportable allows the private key to be exported after import. Any load error, such as a
        /// wrong password or missing file, is logged and returns null.
        /// </summary>
        public static X509Certificate2 GetPrivateKeyByPfx(string pfxFilePath, string privatekeyPwd)
        {
            try
            {
                // MachineKeySet stores the imported key in the machine key store while the
                // certificate is held, so the process needs write access to that store.
                return new X509Certificate2(pfxFilePath, privatekeyPwd, X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("银盛支付加签失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// This public static field is shared by all callers of Sign. Changing it changes the hash
        /// for every later signature in the process.
        /// </summary>
        public static string signType = "SHA1";

        /// <summary>  
        /// 签名(根据txt私钥)  
        /// </summary>  
        /// <param name="unSignContent"></param>  
        /// <returns></returns>  
        public static string SignPrikeyTXT(string unSignContent, string priKey)
        {
            try
            {
                // The caller's key is trimmed before use. A null key or any signing error becomes
                // a null return.
                return SXFHelper.sign(unSignContent, priKey.Trim(), "UTF-8");
            }
            catch
            {
                return null;
            }
        }

        public static void get(string path, string pwd)
        {
            // PersistKeySet keeps the imported key in the key store after the certificate object
            // is released, unlike the flags in GetPrivateKeyByPfx.
            var cer = new X509Certificate2(path, pwd, X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet);
            var key = (System.Security.Cryptography.RSACryptoServiceProvider)cer.PrivateKey;
            MemoryStream ms = new MemoryStream();
            StreamWriter sw = new StreamWriter(ms);
            PemWriter pw = new PemWriter(sw);
            // PemWriter accepts BouncyCastle key objects, so the .NET RSA key is first converted
            // into a BouncyCastle key pair; only the private half is written.
            AsymmetricCipherKeyPair KeyPair = DotNetUtilities.GetRsaKeyPair(key);
            pw.WriteObject(KeyPair.Private);
            // Flushing the StreamWriter pushes the PEM text into the MemoryStream before its
            // buffer is read.
            sw.Flush();
            var aa = Encoding.ASCII.GetString(ms.GetBuffer());


        }
    }
}
