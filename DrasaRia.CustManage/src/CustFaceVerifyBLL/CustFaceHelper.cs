/*
 * Provides the transport and request signing used by CustFaceBLL, plus JSON field lookup, decimal
 * rounding and image/Base64 helpers. BuildHeaders hashes the JSON payload with SHA256Hex and
 * builds a TC3-HMAC-SHA256 canonical request and string to sign. It derives a signing key by
 * chaining HmacSHA256 over the date, the service and "tc3_request", and returns the headers.
 * httpPost then applies those headers to an HttpWebRequest. Most helpers log or swallow exceptions
 * and return null, an empty string or zero instead of throwing.
 */
using DrasaRia.Common;
using DrasaRia.TLog;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace DrasaRia.CustManage.CustFaceVerifyBLL
{
    /// <summary>
    /// 人脸识别帮助类
    /// </summary>
    public class CustFaceHelper
    {
        #region 加密的方法
        /// <summary>
        /// SHA256加密
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static String SHA256Hex(String s)
        {
            try
            {
                using (SHA256 md = SHA256.Create())
                {
                    // Hashes the UTF-8 bytes, so non-ASCII payload text is hashed exactly as
                    // httpPost sends it.
                    byte[] d = md.ComputeHash(Encoding.UTF8.GetBytes(s));
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < d.Length; i++)
                    {
                        // "x2" gives two lowercase hex digits per byte, for example 10 becomes
                        // "0a"; the 32-byte hash becomes 64 characters, the lowercase form the
                        // signature scheme expects.
                        sb.Append(d[i].ToString("x2"));
                    }
                    return sb.ToString();
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("会员人脸SHA256加密失败,错误码:{0}", ex.ToString()));
                // When BuildHeaders concatenates a null returned here, it becomes an empty
                // segment.
                return null;
            }

        }

        /// <summary>
        /// HMAC256加密
        /// </summary>
        /// <param name="key"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static byte[] HmacSHA256(byte[] key, byte[] msg)
        {
            try
            {
                using (HMACSHA256 mac = new HMACSHA256(key))
                {
                    // HMACSHA256 accepts a key of any length, so the variable-length derived keys
                    // from BuildHeaders can be chained directly.
                    return mac.ComputeHash(msg);
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("会员人脸HmacSHA256加密失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// POST请求方式
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <param name="requestDit"></param>
        /// <returns></returns>
        public static string httpPost(string url, byte[] data, Dictionary<string, string> requestDit)
        {
            HttpWebRequest webReq = null;
            string webResponse = string.Empty;
            try
            {
                webReq = (HttpWebRequest)WebRequest.Create(url);
                webReq.Method = "POST";
                foreach (KeyValuePair<string, string> item in requestDit)
                {
                    // HttpWebRequest rejects Content-Type and Host through Headers.Add, so those
                    // two must be set through their properties; the name comparison ignores case.
                    if (string.Compare("Content-Type", item.Key, true) == 0)  // 可覆盖的特殊Http头
                    {
                        webReq.ContentType = item.Value;
                    }
                    else if (string.Compare("Host", item.Key, true) == 0)
                    {
                        webReq.Host = item.Value;
                    }
                    else
                    {
                        webReq.Headers.Add(item.Key, item.Value);
                    }
                }
                // ContentLength must be set before GetRequestStream is called.
                webReq.ContentLength = data.Length;
                var writer = webReq.GetRequestStream();
                writer.Write(data, 0, data.Length);
                writer.Flush();

                // GetResponse throws a WebException for non-success HTTP status codes, so a server
                // error reply lands in the catch below and is returned as null.
                HttpWebResponse webRes = (HttpWebResponse)webReq.GetResponse();
                var encode = Encoding.GetEncoding("UTF-8");
                StreamReader respReader = new StreamReader(webRes.GetResponseStream(), encode);
                webResponse = respReader.ReadToEnd();
                respReader.Close();
                writer.Close();
                webRes.Close();
            }
            catch (Exception ex)
            {
                Log.SaveLogCustFace(string.Format("会员人脸识别POST请求失败,错误码:{0}", ex.ToString()));
                // Callers receive null, not an empty string, on any transport or HTTP failure.
                return null;
            }
            finally
            {
                // Runs on both success and failure; on success the reply has already been read in
                // full, so aborting only releases the connection.
                if (webReq != null) webReq.Abort();  // 结束后取消该Request，避免无谓的等待
            }
            return webResponse;
        }

        /// <summary>
        /// BuildHeaders请求头部
        /// </summary>
        /// <param name="secretid"></param>
        /// <param name="secretkey"></param>
        /// <param name="objSmarDict"></param>
        /// <param name="date"></param>
        /// <param name="requestPayload"></param>
        /// <returns></returns>
        public static Dictionary<string, string> BuildHeaders(string secretid, string secretkey, Dictionary<string, string> objSmarDict, DateTime date, string requestPayload
        )
        {
            string smarService = "";
            string smarEndpoint = "";
            string smarRegion = "";
            string smarAction = "";
            string smarVersion = "";
            // TryGetValue sets the out value to null when a key is missing, replacing the
            // empty-string defaults above.
            objSmarDict.TryGetValue("Service", out smarService);
            objSmarDict.TryGetValue("Region", out smarRegion);
            objSmarDict.TryGetValue("Version", out smarVersion);
            objSmarDict.TryGetValue("Endpoint", out smarEndpoint);
            objSmarDict.TryGetValue("Action", out smarAction);

            // The credential-scope date comes from the same instant as the timestamp, so a UTC
            // date here keeps both in the same day.
            string datestr = date.ToString("yyyy-MM-dd");
            DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // The cast applies to the rounded millisecond count, and the division by 1000 is
            // integer division that truncates to whole seconds. For example, 1500.6 ms rounds to
            // 1501, which gives 1 second.
            var requestTimestamp = (long)Math.Round((date - dt).TotalMilliseconds, MidpointRounding.AwayFromZero) / 1000;
            // ************* 步骤 1：拼接规范请求串 *************
            var algorithm = "TC3-HMAC-SHA256";
            var httpRequestMethod = "POST";
            var canonicalUri = "/";
            var canonicalQueryString = "";
            var contentType = "application/json";
            // These lines must match the headers httpPost actually sends: the lowercase name, the
            // exact Content-Type value including "; charset=utf-8", and the endpoint as host, each
            // ending in a newline.
            var canonicalHeaders = "content-type:" + contentType + "; charset=utf-8" + "\n" + "host:" + smarEndpoint + "\n";
            // Lists the canonical header names in the same order, separated by semicolons.
            var signedHeaders = "content-type;host";

            var hashedRequestPayload = SHA256Hex(requestPayload);
            // The lines are method, URI "/", an empty query string, the header block, signed
            // headers and payload hash. Because the header block already ends in a newline, the
            // extra newline leaves a blank line, as the format requires.
            var canonicalRequest = httpRequestMethod + "\n" +
                canonicalUri + "\n" +
                canonicalQueryString + "\n" +
                canonicalHeaders + "\n" +
                signedHeaders + "\n" +
                hashedRequestPayload;

            // ************* 步骤 2：拼接待签名字符串 *************
            var credentialScope = datestr + "/" + smarService + "/" + "tc3_request";
            var hashedCanonicalRequest = SHA256Hex(canonicalRequest);
            // The timestamp here must equal the X-TC-Timestamp header sent below.
            var stringToSign = algorithm + "\n" + requestTimestamp + "\n" + credentialScope + "\n" + hashedCanonicalRequest;

            // ************* 步骤 3：计算签名 *************
            var tc3SecretKey = Encoding.UTF8.GetBytes("TC3" + secretkey);
            // Each HMAC step uses the previous result as its key: "TC3" plus the secret key signs
            // the date, that result signs the service, and that result signs "tc3_request".
            var secretDate = HmacSHA256(tc3SecretKey, Encoding.UTF8.GetBytes(datestr));
            var secretService = HmacSHA256(secretDate, Encoding.UTF8.GetBytes(smarService));
            var secretSigning = HmacSHA256(secretService, Encoding.UTF8.GetBytes("tc3_request"));
            // BitConverter produces "AB-CD-..."; removing the dashes and lowercasing gives the
            // same lowercase hex form as SHA256Hex.
            var signature = BitConverter.ToString(HmacSHA256(secretSigning, Encoding.UTF8.GetBytes(stringToSign))).Replace("-", "").ToLower();

            // ************* 步骤 4：拼接 Authorization *************
            var authorization = algorithm + " " +
                "Credential=" + secretid + "/" + credentialScope + ", " +
                "SignedHeaders=" + signedHeaders + ", " +
                "Signature=" + signature;

            // Host and Content-Type are taken from the same values used in canonicalHeaders, so
            // the sent headers match what was signed.
            var headers = new Dictionary<string, string>
            {
                {"Authorization",authorization},
                {"Host",smarEndpoint},
                {"Content-Type",contentType + "; charset=utf-8"},
                {"X-TC-Timestamp",requestTimestamp.ToString()},
                {"X-TC-Version",smarVersion},
                {"X-TC-Action",smarAction},
                {"X-TC-Region",smarRegion}
            };

            return headers;
        }

        /// <summary>
        /// 将json字符串转为JSONObject对象
        /// </summary>
        /// <param name="jsonStr"></param>
        /// <returns></returns>
        public static JToken ReadJSON(string jsonStr)
        {
            try
            {
                // JObject.Parse only accepts a JSON object, so an array, malformed text or null
                // input all end in the catch and return null.
                return JObject.Parse(jsonStr);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        ///遍历节点
        /// </summary>
        /// <param name="json"></param>
        /// <param name="ReName"></param>
        /// <returns></returns>
        public static string JSON_SeleteNode(JToken json, string ReName)
        {
            try
            {
                string strValue = "";
                // "$.." searches every depth for a property with this name. SelectToken throws if
                // more than one match exists, which the catch turns into null.
                var temp = json.SelectToken("$.." + ReName);
                if (temp != null)
                {
                    // Only strings and numbers are converted; a missing name, or a boolean, object
                    // or array value, leaves the empty string.
                    if (temp.Type == JTokenType.String || temp.Type == JTokenType.Integer || temp.Type == JTokenType.Float)
                    {
                        strValue = temp.Value<object>().ToString();
                    }

                }
                return strValue;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 数字转换
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="qtynumber"></param>
        /// <returns></returns>
        public static decimal GetDecimal(object obj, params int[] qtynumber)
        {
            if (obj == null)
            {
                // A null input yields zero instead of throwing.
                return 0.00m;
            }
            try
            {
                decimal result;
                if (qtynumber != null && qtynumber.Count() > 0)
                {
                    string qtycount = qtynumber[0].ToString();
                    result = decimal.Parse(obj.ToString());
                    // The value is formatted with "N" plus the digit count, parsed back and
                    // rounded. For example, 1234.567 with 2 becomes "1,234.57", which
                    // decimal.Parse reads back as 1234.57 because its default style allows group
                    // separators.
                    result = decimal.Round(decimal.Parse(result.ToString("N" + qtycount)), int.Parse(qtycount));
                }
                else
                {
                    decimal objResult = Convert.ToDecimal(0.00);
                    // Unparsable text falls back to zero here instead of throwing.
                    if (decimal.TryParse(obj.ToString(), out objResult) == true)
                    {
                        // decimal.Round defaults to banker's rounding, so 2.345 becomes 2.34 and
                        // 2.355 becomes 2.36.
                        result = decimal.Round(objResult, 2);
                    }
                    else
                    {
                        result = 0.00m;
                    }
                }
                return result;
            }
            catch
            {
                // This catch covers a non-numeric value when a digit count is given, because
                // decimal.Parse throws on it.
                return 0.00m;
            }
        }

        /// <summary>
        /// 获取图片路径
        /// </summary>
        /// <returns></returns>
        public static string GetImagePath()
        {

            // BaseDirectory ends with a separator, so GetDirectoryName strips only that trailing
            // separator and yields the base directory itself.
            string cpath = Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory);
            var dimaPath = cpath + Path.DirectorySeparatorChar + "PersonImg";
            // The folder is created on first use, so callers always get a path that exists.
            if (!Directory.Exists(dimaPath))
            {
                Directory.CreateDirectory(dimaPath);
            }
            return dimaPath;
        }

        /// <summary>
        /// 图片转字节流
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        public static byte[] ImageToBytes(System.Drawing.Image image)
        {
            ImageFormat format = image.RawFormat;
            using (MemoryStream ms = new MemoryStream())
            {
                // The image is always re-encoded as JPEG, whatever its original format.
                image.Save(ms, ImageFormat.Jpeg);
                byte[] buffer = new byte[ms.Length];
                //Image.Save()会改变MemoryStream的Position，需要重新Seek到Begin
                ms.Seek(0, SeekOrigin.Begin);
                ms.Read(buffer, 0, buffer.Length);
                return buffer;
            }
        }

        /// <summary>
        /// 图片转base64
        /// </summary>
        /// <param name="bmp"></param>
        /// <returns></returns>
        public static string ImgToBase64String(Bitmap bmp)
        {
            try
            {
                MemoryStream ms = new MemoryStream();
                bmp.Save(ms,ImageFormat.Jpeg);
                byte[] arr = new byte[ms.Length];
                ms.Position = 0;
                ms.Read(arr, 0, (int)ms.Length);
                ms.Close();
                // Any failure while saving returns null rather than an empty string.
                return Convert.ToBase64String(arr);
            }
            catch (Exception)
            {
                return null;
            }

        }


        public static void Base64StringToImage(string base64Code)
        {

            try
            {
                // The file name is fixed, so each call overwrites the same file in the PersonImg
                // folder.
                var filePath = GetImagePath()+@"\"+ "person";
                byte[] arr = Convert.FromBase64String(base64Code);
                MemoryStream ms = new MemoryStream(arr);
                Bitmap bmpOut = new Bitmap(ms); ;
                var value = filePath + ".jpg";
                bmpOut.Save(filePath + ".jpg", ImageFormat.Png);
                ms.Close();
            }
            catch
            {

            }


        }

        #endregion
    }
}
