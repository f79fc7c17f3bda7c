/*
 * Supplies the transport and signing steps behind the palm-payment calls.
 * ConvertJObjectToDictionary flattens a request object, getParamSrc turns the fields into a sorted
 * key=value string, SDSZSgin signs it with an RSA key converted by RSAPrivateKeyJava2DotNet, and
 * httpPost sends the JSON body and returns the reply text. SortJson sorts the keys of JSON text
 * recursively, the two bitmap methods rebuild images from bytes, and GetCodeToMsg maps numeric
 * device codes to Chinese messages. The methods share no state except the process-wide TLS setting
 * that httpPost writes.
 */
using DrasaRia.TLog;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web;

namespace DrasaRia.Pay.SDSZBLL
{
    public class SDSZHelper
    {
        public static string httpPost(string url, byte[] data)
        {
            HttpWebRequest request = null;
            string responseText = string.Empty;
            try
            {
                // ServicePointManager.SecurityProtocol is process-wide, so this assignment limits
                // every later HttpWebRequest in the application to TLS 1.2, not only this one.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                // 准备要发送的 http 请求
                request = (HttpWebRequest)System.Net.WebRequest.Create(url);
                // With KeepAlive off and Expect100Continue off, each call uses its own connection
                // and sends the body at once instead of first waiting for a 100 Continue reply.
                request.KeepAlive = false;
                //设置通讯方式为POST 
                request.Method = "POST";
                request.ContentType = "application/json;charset=utf-8";
                // ContentLength has to match the bytes written below. A null data array throws
                // here and ends as a logged failure with an empty result.
                request.ContentLength = data.Length;
                request.ServicePoint.Expect100Continue = false;
                //从request中获取requestStream流对象:
                using (Stream stream = request.GetRequestStream())
                {
                    //把要发送的数据写到requestStream中，发送到服务端:
                    stream.Write(data, 0, data.Length);
                    //作用是，让其就近刷新，避免影响其他操作
                    stream.Flush();
                }
                //从request中获取HttpWebResponse对象
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    //  6. 把返回回来的流 (responseStream) 转换成字符串
                    Encoding encoding1 = Encoding.GetEncoding("UTF-8");
                    // The body is read as UTF-8 whatever charset the response declares.
                    using (StreamReader streamReader = new StreamReader(response.GetResponseStream(), encoding1))
                    {
                        //从responseStream中读取服务端返回回来的数据:
                        responseText = streamReader.ReadToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is only logged, including a WebException thrown by GetResponse for a
                // non-success HTTP status. The error reply body is not read, and responseText
                // stays empty.
                Log.SaveLogOnlinePay(string.Format("圣点手掌发起POST请求失败,错误码:{0}", ex.ToString()));
            }
            finally
            {
                // Abort also runs after success, when the response and its streams are already
                // closed. On failure it cancels whatever request is still in progress.
                if (request != null)
                    request.Abort();
            }
            // Callers cannot tell a failed request from an empty reply, since both return an empty
            // string.
            return responseText;
        }


        /// <summary>
        /// 返回图片
        /// </summary>
        /// <param name="Bytes"></param>
        /// <returns></returns>
        public static Bitmap BytesToBitmap(Byte[] Bytes)
        {
            MemoryStream stream = null;
            try
            {
                stream = new MemoryStream(Bytes);
                // The outer Bitmap copies the image decoded from the stream, so the returned image
                // stays usable after the stream is disposed in finally.
                return new Bitmap(new Bitmap(stream));
            }
            catch (ArgumentNullException ex)
            {
                // A null array makes MemoryStream throw ArgumentNullException, and bytes that are
                // not a readable image make Bitmap throw ArgumentException. Both reach the caller,
                // as does any other exception, and the stream is still disposed.
                throw ex;
            }
            catch (ArgumentException ex)
            {
                throw ex;
            }
            finally
            {
                if (stream != null)
                {
                    stream.Dispose();
                    stream.Close();
                }
            }
        }

        /// <summary>
        /// 返回图片
        /// </summary>
        /// <param name="Bytes"></param>
        /// <returns></returns>
        public static Image BytesToBitmapExtend(Byte[] Bytes)
        {
            // The source image and stream are released here. The caller owns the returned Bitmap
            // and should dispose it.
            using (MemoryStream ms = new MemoryStream(Bytes))
            using (Image img = Image.FromStream(ms))
            {
                // Image.FromStream needs its stream kept open. This stream is disposed when the
                // method returns, so a copy that does not depend on it is returned.
                return new Bitmap(img);
            }
        }
        /// <summary>
        /// 获取响应码转Msg
        /// </summary>
        /// <param name="strCode"></param>
        /// <returns></returns>
        public static string GetCodeToMsg(string strCode)
        {
            string msg = string.Empty;
            // Matching is by exact string, so only "1" to "20" have messages. "01", " 1", null or
            // any other text fall to the default, meaning other error.
            switch (strCode)
            {
                case "1":
                    msg = "许可证无效";
                    break;
                case "2":
                    msg = "没有通信库";
                    break;
                case "3":
                    msg = "没有算法库";
                    break;
                case "4":
                    msg = "没有活体库";
                    break;
                case "5":
                    msg = "未知错误";
                    break;
                case "6":
                    msg = "参数错误";
                    break;
                case "7":
                    msg = "内存不足";
                    break;
                case "8":
                    msg = "设备未连接";
                    break;
                case "9":
                    msg = "设备不支持该功能";
                    break;
                case "10":
                    msg = "特征提取失败";
                    break;
                case "11":
                    msg = "模特融合失败";
                    break;
                case "12":
                    msg = "验证失败";
                    break;
                case "13":
                    msg = "超时";
                    break;
                case "14":
                    msg = "取消采集";
                    break;
                case "15":
                    msg = "设备正忙,请取消提取特征/注册任务!";
                    break;
                case "16":
                    msg = "请将手掌放到设备中心15cm-30cm左右的距离处!";
                    break;
                case "17":
                    msg = "注册中,请勿拿开手掌";
                    break;
                case "18":
                    msg = "未检测到手掌";
                    break;
                case "19":
                    msg = "模板无效";
                    break;
                case "20":
                    msg = "通信失败";
                    break;
                default:
                    msg = "其他错误";
                    break;
            }

            return msg;
        }



        public static string SDSZSgin(string privateKey, string plse)
        {
            string resTemp = string.Empty;
            try
            {
                RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
                string x = RSAPrivateKeyJava2DotNet(privateKey);
                // FromXmlString accepts only the XML key form, which is why the PKCS#8 key goes
                // through RSAPrivateKeyJava2DotNet first. This parsing is repeated on every call.
                rsa.FromXmlString(x);


                //二进制
                byte[] sourceByte = Encoding.UTF8.GetBytes(plse);

                //签名
                byte[] bySign = rsa.SignData(sourceByte, "SHA256");
                // RSACryptoServiceProvider.SignData hashes with SHA-256 and uses PKCS#1 v1.5
                // padding. The signature is as long as the key: 256 bytes for a 2048-bit key,
                // which Base64 turns into 344 characters.
                resTemp = Convert.ToBase64String(bySign);
                return resTemp;
            }
            catch (Exception ex)
            {
                // Any failure, such as a malformed key or null text, is logged and yields null
                // instead of an exception.
                Log.SaveLogOnlinePay(string.Format("圣点手掌加密失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }


        public static string RSAPrivateKeyJava2DotNet(string privateKeyPemPkcs8)
        {
           
            // Convert.FromBase64String fails on PEM header lines or other non-Base64 text, and the
            // cast throws InvalidCastException if the key is not RSA with CRT parameters. Neither
            // is caught here, so SDSZSgin's handler receives them.
            var privateKeyBlocInfo = (RsaPrivateCrtKeyParameters)PrivateKeyFactory.CreateKey(Convert.FromBase64String(privateKeyPemPkcs8));
            // Each CRT value is left-padded to half the modulus length and D to the full modulus
            // length, because the .NET RSA import expects those exact sizes. For a 2048-bit
            // modulus, (2048+15)/16 = 128 bytes for P, Q, DP, DQ and InverseQ, and (2048+7)/8 =
            // 256 bytes for D; Modulus and Exponent are written without padding.
            return string.Format("<RSAKeyValue><Modulus>{0}</Modulus><Exponent>{1}</Exponent><P>{2}</P><Q>{3}</Q><DP>{4}</DP><DQ>{5}</DQ><InverseQ>{6}</InverseQ><D>{7}</D></RSAKeyValue>",
                Convert.ToBase64String(privateKeyBlocInfo.Modulus.ToByteArrayUnsigned()),
                Convert.ToBase64String(privateKeyBlocInfo.PublicExponent.ToByteArrayUnsigned()),
                Convert.ToBase64String(Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray((privateKeyBlocInfo.Modulus.BitLength + 15) / 16, privateKeyBlocInfo.P)),
                Convert.ToBase64String(Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray((privateKeyBlocInfo.Modulus.BitLength + 15) / 16, privateKeyBlocInfo.Q)),
                Convert.ToBase64String(Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray((privateKeyBlocInfo.Modulus.BitLength + 15) / 16, privateKeyBlocInfo.DP)),
                Convert.ToBase64String(Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray((privateKeyBlocInfo.Modulus.BitLength + 15) / 16, privateKeyBlocInfo.DQ)),
                Convert.ToBase64String(Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray((privateKeyBlocInfo.Modulus.BitLength + 15) / 16, privateKeyBlocInfo.QInv)),
                Convert.ToBase64String(Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray((privateKeyBlocInfo.Modulus.BitLength + 7) / 8, privateKeyBlocInfo.Exponent)));
        }

        /// <summary>
        /// 请求参数按ASCII码排序并拼接为待签名串
        /// </summary>
        /// <param name="paramsMap"></param>
        /// <returns></returns>
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            try
            {
                string[] keys = paramsMap.Keys.ToArray();
                // Ordinal sorting compares UTF-16 code units, so uppercase letters sort before
                // lowercase ones. "Z" comes before "a", and merOrderId comes before mid because
                // 'e' is below 'i'.
                Array.Sort(keys, string.CompareOrdinal);
                StringBuilder sb = new StringBuilder();
                foreach (string k in keys)
                {
                    // Values are trimmed only for the signed text, and the JSON body still carries
                    // the untrimmed value. Null, empty and whitespace-only values are left out, so
                    // a field can be in the body but not in the signature.
                    string v = paramsMap[k] == null ? null : paramsMap[k].Trim();
                    if (v != null && !string.IsNullOrEmpty(v))
                    {
                        sb.Append(k + "=" + v + "&");
                    }
                }

                // Trim('&') removes the trailing separator, and an empty dictionary gives an empty
                // string. For example, tid "T1", appId "A1" and mid " " give appId=A1&tid=T1.
                return sb.ToString().Trim('&');
            }
            catch (Exception ex)
            {
                // A null dictionary ends here and returns null, which SDSZSgin then fails to sign
                // and answers with null.
                Log.SaveLogOnlinePay(string.Format("圣点手掌业务请求数据按ASCII码排序失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }


        public static string SortJson(string jsonStr)
        {
            // The top level must be a JSON object. Invalid text or an array throws from
            // JObject.Parse and is not caught.
            var jsonObject = JObject.Parse(jsonStr);
            var sorted = SortJsonObject(jsonObject);
            return  sorted.ToString(Formatting.None);
        }
        private static JObject SortJsonObject(JObject jsonObject)
        {
            // A SortedDictionary with string keys uses the default culture-aware comparer, so this
            // key order can differ from the ordinal order in getParamSrc, for instance for
            // uppercase versus lowercase letters.
            var sortedDictionary = new SortedDictionary<string, JToken>();

            foreach (var property in jsonObject.Properties())
            {
                string key = property.Name;
                JToken value = property.Value;

                if (value is JObject)
                {
                    sortedDictionary[key] = SortJsonObject((JObject)value);
                }
                else if (value is JArray)
                {
                    sortedDictionary[key] = SortJsonArray((JArray)value);
                }
                else
                {
                    sortedDictionary[key] = value;
                }
            }

            // FromObject builds the result from the dictionary, whose enumeration follows the
            // sorted key order.
            return JObject.FromObject(sortedDictionary);
        }
        private static  JArray SortJsonArray(JArray jsonArray)
        {
            // Array elements keep their order. Only objects inside them, at any depth, have their
            // keys sorted.
            var sortedArray = new JArray();

            foreach (var item in jsonArray)
            {
                if (item is JObject)
                {
                    sortedArray.Add(SortJsonObject((JObject)item));
                }
                else if (item is JArray)
                {
                    sortedArray.Add(SortJsonArray((JArray)item));
                }
                else
                {
                    sortedArray.Add(item);
                }
            }

            return sortedArray;
        }





        public static Dictionary<string, string> ConvertJObjectToDictionary(JObject jObject)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();

            foreach (var property in jObject.Properties())
            {
                // Only top-level properties become entries. Nested objects and arrays are kept as
                // compact JSON text, so getParamSrc does not sort their inner keys, which stay in
                // insertion order.
                if (property.Value.Type == JTokenType.Object || property.Value.Type == JTokenType.Array)
                {
                    // 如果属性的值是对象或列表，转为紧凑的JSON字符串
                    dictionary[property.Name] = property.Value.ToString(Formatting.None);
                }
                else
                {
                    // For a string value, ToString gives the raw text without JSON quotes, so
                    // "1234" enters the signed text as 1234.
                    dictionary[property.Name] = property.Value.ToString();
                }
            }

            return dictionary;
        }
    }
}
