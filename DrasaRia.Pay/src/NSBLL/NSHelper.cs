/*
 * Sends JSON payloads to a payment gateway over HTTP POST by three routes and builds parts of a
 * request signature. httpPost writes raw bytes through HttpWebRequest, httpPosts sends a string
 * through WebClient, and NSRestSharp sends a string through RestSharp. Each logs thrown exceptions
 * via Log.SaveLogOnlinePay and reports them by its return value instead of rethrowing: an empty
 * string, null and an empty string respectively. getParamSrc turns a parameter dictionary into an
 * ordinally sorted key=value string, and MD5Encrypt hashes a string to uppercase hex. httpPost and
 * httpPosts both replace the process-wide ServicePointManager certificate callback, which then
 * applies to every later HTTPS request in the process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.Net;
using System.IO;
using RestSharp;
using DrasaRia.TLog;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;

namespace DrasaRia.Pay.NSBLL
{
    public class NSHelper
    {
        /// <summary>
        /// 验证证书有效性的回调函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="certificate"></param>
        /// <param name="chain"></param>
        /// <param name="sslPolicyErrors"></param>
        /// <returns></returns>
        private static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // 仅接受校验通过的证书
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Same rule as ValidateServerCertificate; httpPosts installs this one, replacing whichever
        /// callback was set before.
        /// </summary>
        private static bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            return errors == SslPolicyErrors.None; //仅接受校验通过的证书  
        }
        /// <summary>
        /// 农商支付发起POST请求
        /// </summary>
        /// <param name="url">调用地址</param>
        /// <param name="data">加密内容bytes</param>
        /// <returns></returns>
        public static string httpPost(string url, byte[] data)
        {
            // Declared outside the try so the finally block can Abort the request even when a
            // later step throws.
            HttpWebRequest req = null;
            // Stays empty unless the whole body is read, so any failure makes the method return an
            // empty string.
            string result = string.Empty;
            try
            {
                System.GC.Collect();//垃圾回收，回收没有正常关闭的http连接
                //验证证书有效性的回调函数
                ServicePointManager.ServerCertificateValidationCallback = ValidateServerCertificate;

                // The as cast yields null for a non-HTTP request type; the next line then throws,
                // and the catch logs it and returns an empty string.
                req = WebRequest.Create(url) as HttpWebRequest;
                // Closes the connection after this response, so it is not kept in the pool for
                // reuse.
                req.KeepAlive = false;
                req.Method = "POST";
                req.ContentType = "application/json";
                // Must equal the number of bytes written below; a null data array throws here and
                // ends in the catch.
                req.ContentLength = data.Length;

                Stream reqStream = req.GetRequestStream();
                reqStream.Write(data, 0, data.Length);
                reqStream.Flush();
                
                // GetResponse throws WebException for error status codes, so error bodies are
                // never returned and the caller only gets an empty string.
                HttpWebResponse res = (HttpWebResponse)req.GetResponse();

                Encoding code = Encoding.GetEncoding("UTF-8");
                StreamReader sr = new StreamReader(res.GetResponseStream(), code);
                // The body is always decoded as UTF-8, whatever charset the response declares.
                result = sr.ReadToEnd();
                sr.Close();
                reqStream.Close();
                res.Close();
            }
            catch (Exception e)
            {

                // e.ToString() includes the stack trace and any inner exceptions.
                Log.SaveLogOnlinePay(string.Format("农商支付发起POST请求失败,错误码:{0}", e.ToString()));
            }
            finally
            {
                if (req != null)
                {
                    // Runs on success too, after the streams are closed, so the request object
                    // never stays open.
                    req.Abort();
                }
            }
            return result;
        }
        /// <summary>
        /// 农商支付发起POST请求
        /// </summary>
        /// <param name="url">调用地址</param>
        /// <param name="data">加密内容bytes</param>
        /// <returns></returns>
        public static string httpPosts(string url, string data)
        {
           try
            {
                
                System.GC.Collect();//垃圾回收，回收没有正常关闭的http连接
                // Replaces the process-wide callback; it takes effect for every HTTPS request made
                // after this point, not only this one.
                ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(CheckValidationResult);
                //ssl验证
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                //设置最大连接为555500个http
                ServicePointManager.DefaultConnectionLimit = 555500;
                // Disposed by using when the method returns or throws.
                using (WebClient client = new WebClient())
                {
                    // A null proxy sends the request directly, without the system proxy settings.
                    client.Proxy=null;
                    client.Headers.Add("Content-Type", "application/json;charset=utf-8");
                    // Sends the UTF-8 bytes of data; a null data string or an error status throws,
                    // and the catch handles it.
                    byte[] responseData = client.UploadData(url, "post", Encoding.UTF8.GetBytes(data));
                    string responseHtml = Encoding.UTF8.GetString(responseData);
                    return responseHtml;
                }
            }
            catch (Exception e)
            {
                //返回结果为空
                Log.SaveLogOnlinePay("请求农商支付接口失败1，请求url:" + url + "请求参数:" + data  + "错误码:" + e.Message);
                // Returns null, not an empty string as httpPost does, so callers of this method
                // must check for null.
                return null;
            }
        }
        /// <summary>
        /// 农商支付发起RestSharp请求
        /// </summary>
        /// <param name="url">调用地址</param>
        /// <param name="requesJson">请求JSON内容</param>
        /// <returns></returns>
        public static string NSRestSharp(string url, string requesJson)
        {
            try
            {
                
                // A new client for each call, bound to the full url.
                var client = new RestClient(url);
                // 50000 milliseconds, that is 50 seconds.
                client.Timeout = 50000;
                var request = new RestRequest(Method.POST);
                request.AddHeader("Content-Type", "application/json; charset=UTF-8");
                //发送JSON数据包
                request.AddParameter("text/plain",requesJson, ParameterType.RequestBody);
                var response = client.Execute(request);
                // Content is returned whatever the HTTP status is; only a thrown exception reaches
                // the catch and gives an empty string.
                return response.Content;
            }
            catch (Exception e)
            {
                Log.SaveLogOnlinePay(string.Format("农商支付发起RestSharp请求失败,错误码:{0}", e.ToString()));
                return string.Empty;
            }
        }
        /// <summary>
        /// 使用MD5加密字符串
        /// </summary>
        /// <param name="str">需要加密的字符串</param>
        /// <returns>大写的加密好的字符串</returns>
        public static String MD5Encrypt(string str)
        {
            using (var md5 = MD5.Create())
            {
                // A null str throws here; it is not caught in this method.
                byte[] result = md5.ComputeHash(Encoding.UTF8.GetBytes(str));
                var strBuilder = new StringBuilder();
                for (int i = 0; i < result.Length; i++)
                {
                    // "x2" writes each byte as two lowercase hex digits, so the 16 hash bytes give
                    // 32 characters, which are then uppercased.
                    strBuilder.Append(result[i].ToString("x2"));
                }
                return strBuilder.ToString().ToUpper();
            }
        }
        /// <summary>
        /// 加签步骤(1)对参数执行ASCII码从小到大的排序（字典序）
        /// </summary>
        /// <param name="paramsMap">表格内容</param>
        /// <returns></returns>
        public static string getParamSrc(Dictionary<string, string> paramsMap)//Dictionary用Key值查找速度快
        {
            try
            {
                // Keys are copied into an array, so sorting them leaves the dictionary unchanged;
                // a null map throws here and the method returns null.
                string[] keys = paramsMap.Keys.ToArray();
                //按照Key排序
                Array.Sort(keys, string.CompareOrdinal);
               //加签步骤（2）（3）去除参数中所有空格  对每个参数用“=”连接每个参数和每个参数用“&”连接
                StringBuilder prestr = new StringBuilder();
                foreach (string k in keys)
                {
                    // Trim removes only leading and trailing whitespace, not inner spaces; a null
                    // value throws and the method returns null. An empty value gives "k=".
                    String v = paramsMap[k].Trim();
                    // Ordinal sorting compares UTF-16 code units, so uppercase comes before
                    // lowercase: {b:"2", A:" 1 ", a:"x"} gives "A=1&a=x&b=2".
                    prestr.Append(k + "=" + v + "&");
                }
                //去除最后一个&   
                return prestr.ToString().Trim('&');
            }
            catch
            {
                //返回结果为空
                return null;
            }
        } 
    }
}
