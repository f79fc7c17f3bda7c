/*
 * Static helpers for the payment module. Three HTTP calls, a blocking POST, an async POST with a
 * catching wrapper, and a GET, all send the same transaction, operator, optional authorization,
 * timestamp and signature headers. Small utilities produce MD5 hex digests, reverse '-'-separated
 * text, make random ids and millisecond timestamps, copy byte slices and map device return codes
 * to messages. The class has no fields, though HttpGet changes the process-wide connection limit.
 * The HTTP methods catch their failures and return an empty string, or null from httpPostExtend,
 * instead of throwing.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using DrasaRia.TLog;
using DrasaRia.Pay.CommBLL;
using System.IO;

namespace DrasaRia.Pay.ABYXFJ
{
    public class ABYXFJHelper
    {
        #region 获取网址信息
        /// <summary>
        /// post请求访问  
        /// </summary>  
        /// <param name="url">请求URL</param>  
        /// <param name="data">请求参数</param>  
        /// <returns></returns>  
        public static string httpPost(string url, byte[] data,string jktranstionid,string stroperator,string strAccess_token,string strtimestamp,string strdatasignature)
        {
            string respone = string.Empty;
            HttpWebRequest httpRequest = null;
            try
            {
                // The as cast yields null for non-HTTP schemes; the next line then throws and the
                // catch logs it.
                httpRequest = WebRequest.Create(url) as HttpWebRequest;
                httpRequest.KeepAlive = false;
                httpRequest.Headers.Add("jktranstionid", jktranstionid);
                httpRequest.Headers.Add("operator", stroperator);
                if (strAccess_token != null && !string.IsNullOrEmpty(strAccess_token))
                {
                    httpRequest.Headers.Add("Authorization", strAccess_token);
                }
                httpRequest.Headers.Add("time-stamp", strtimestamp);
                httpRequest.Headers.Add("data-signature", strdatasignature);
                httpRequest.Method = "POST";
                httpRequest.ContentType = "application/json";
                // ContentLength must equal the bytes written below; a null data array throws here
                // and is logged.
                httpRequest.ContentLength = data.Length;
                Stream myRequestStream = httpRequest.GetRequestStream();
                myRequestStream.Write(data, 0, data.Length);
                myRequestStream.Flush();
                // GetResponse throws WebException for non-success HTTP statuses, so any error body
                // is not read and the caller gets an empty string.
                HttpWebResponse httpResponse = (HttpWebResponse)httpRequest.GetResponse();
                Encoding encoding = Encoding.GetEncoding("UTF-8");
                StreamReader reader = new StreamReader(httpResponse.GetResponseStream(), encoding);
                respone = reader.ReadToEnd();
                reader.Close();
                myRequestStream.Close();
                httpResponse.Close();
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogOnlinePay($"爱宝云消费机发起POST请求失败,错误码:{ex.ToString()}");
            }
            finally
            {
                // Abort runs on both the success and failure paths, after the streams were closed
                // on success.
                if (httpRequest != null)
                {
                    /*关闭连接和流*/
                    httpRequest.Abort();
                }
            }
            // An empty string means either a failure or an empty body, and callers cannot tell
            // these apart.
            return respone;
        }

        #region 异步Post
        public static async Task<string> httpPostExtend(string url, byte[] data, string jktranstionid, string stroperator, string strAccess_token, string strtimestamp, string strdatasignature)
        {
            try
            {
                // HttpPostAsync already catches its own errors and returns an empty string, so the
                // null below applies only to an exception escaping it.
                return await HttpPostAsync(url,data,jktranstionid, stroperator, strAccess_token, strtimestamp, strdatasignature);
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogOnlinePay($"爱宝云消费机发起POST请求失败,错误码:{ex.ToString()}");
                return null;
            }
        }

        public static async Task<string> HttpPostAsync(string url, byte[] data, string jktranstionid, string stroperator, string strAccess_token, string strtimestamp, string strdatasignature)
        {
            string lcHtml = string.Empty;
            try
            {
                HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                request.KeepAlive = false;
                request.Headers.Add("jktranstionid", jktranstionid);
                request.Headers.Add("operator", stroperator);
                if (strAccess_token != null && !string.IsNullOrEmpty(strAccess_token))
                {
                    request.Headers.Add("Authorization", strAccess_token);
                }
                request.Headers.Add("time-stamp", strtimestamp);
                request.Headers.Add("data-signature", strdatasignature);
                request.Method = "POST";
                request.ContentType = "application/json";
                request.ContentLength = data.Length;
                // The using block closes the request stream before GetResponseAsync, which lets
                // the request finish sending the body.
                using (Stream myRequestStream = await request.GetRequestStreamAsync())
                {
                    myRequestStream.Write(data, 0, data.Length);
                    myRequestStream.Flush();
                }
                var response = await request.GetResponseAsync();
                // The response is disposed through this cast variable while the reader uses the
                // original reference; both refer to the same object.
                using (HttpWebResponse stream = (HttpWebResponse)response)
                {
                    Encoding encoding = Encoding.GetEncoding("UTF-8");
                    using (StreamReader streamReader = new StreamReader(response.GetResponseStream(), encoding))
                    {
                        lcHtml = await streamReader.ReadToEndAsync();
                    }
                }
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogOnlinePay($"爱宝云消费机发起POST请求失败,错误码:{ex.ToString()}");
            }
            // Same failure result as httpPost: the error is logged and an empty string is
            // returned.
            return lcHtml;
        }
        #endregion

        /// <summary>
        /// HttpWebRequest对象,读取WebResponse中的报文返回一个字符串,类似HttpGet方法
        /// </summary>
        /// <param name="URL">请求的URL地址</param>
        /// <returns>HTML代码</returns>
        public static String HttpGet(String URL, string jktranstionid, string stroperator, string strAccess_token, string strtimestamp, string strdatasignature)
        {
            string Datas = "";
            // Formatting with "{0}" only copies URL, so no query string is added here.
            string allurl = string.Format("{0}", URL);
            HttpWebRequest request = null;
            HttpWebResponse response = null;
            try
            {
                request = (HttpWebRequest)WebRequest.Create(allurl);
                request.Method = "Get";
                request.ContentType = "application/json;charset=UTF-8";
                request.KeepAlive = false;
                request.Headers.Add("jktranstionid", jktranstionid);
                request.Headers.Add("operator", stroperator);
                if (strAccess_token != null && !string.IsNullOrEmpty(strAccess_token))
                {
                    request.Headers.Add("Authorization", strAccess_token);
                }
                request.Headers.Add("time-stamp", strtimestamp);
                request.Headers.Add("data-signature", strdatasignature);
                request.KeepAlive = false;
                // 这样能大大提高效率  
                ServicePointManager.DefaultConnectionLimit = 200;
                //+++++获取数据的WebResponse对象。HTTPWebResponse类。
                using (response = (HttpWebResponse)request.GetResponse())
                {
                    using (System.IO.StreamReader reader = new System.IO.StreamReader(response.GetResponseStream(), System.Text.Encoding.UTF8))
                    {
                        Datas = reader.ReadToEnd();
                    }
                }
            }
            catch (Exception exception)
            {
                // For an HTTP error status the server's body is read and logged, but Datas stays
                // empty, so callers get "" as for a network failure. Other exceptions are dropped
                // without logging.
                WebException ex = exception as WebException;
                if (ex != null)
                {
                    response = (HttpWebResponse)ex.Response;
                    if (response != null)
                    {
                        // The error body is decoded with Encoding.Default, unlike the UTF-8 used
                        // for successful replies.
                        using (StreamReader outStreamReader = new StreamReader(response.GetResponseStream(), Encoding.Default))
                        {
                            StringBuilder pageCode = new StringBuilder();
                            TLog.Log.SaveLogByAPI(pageCode.Append(outStreamReader.ReadToEnd()).ToString());
                        }
                    }
                }
            }
            finally
            {
                // response is either the one from the using block, already disposed so Close does
                // nothing more, or the one taken from the exception.
                if (response != null)
                {
                    response.Close();
                }
                if (request != null)
                {
                    request.Abort();
                }
            }
            return Datas;
        }
        #endregion

        public static string MD5Encrypt(string str)
        {
            System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
            // The UTF-8 bytes are hashed and each of the 16 digest bytes is written as two
            // lowercase hex digits, giving a 32-character string; null input throws.
            byte[] result = md5.ComputeHash(Encoding.UTF8.GetBytes(str));
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < result.Length; i++)
            {
                sb.Append(result[i].ToString("x2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// 字符串反顺序
        /// </summary>
        /// <param name="strTxt"></param>
        /// <returns></returns>
        public static string InvertedOrder(string strTxt) { 
             var sbResult=new StringBuilder();
            if (strTxt != null && !string.IsNullOrEmpty(strTxt))
            {
                // Splits on '-' and joins the parts in reverse with no separator, so "01-02-03"
                // becomes "030201"; null or empty input gives "".
                string[] strarray = strTxt.Split('-');
                for (int i = strarray.Length-1; i > -1; i--)
                {
                    sbResult.Append(strarray[i]);
                }
            }
            return sbResult.ToString();
        } 

        /// <summary>
        /// 将ascll码转换为string类型
        /// </summary>
        /// <param name="array"></param>
        /// <returns></returns>
        public static string strText(byte[] array)
        {
            string digits = null;

            // Appends each byte's decimal value with no separator, so {0x31, 0x32} gives "4950";
            // an empty array returns null rather than "", and a null array throws.
            for (int i = 0; i < array.Length; i++)
            {
                int ashCode = array[i];

                digits += Convert.ToString(ashCode);
            }

            return digits;
        }

        #region 获取随机数
        /// <summary>
        /// 随机数
        /// </summary>
        /// <returns></returns>
        public static string getRandom()
        {
            // Next excludes its upper bound, so the result is a five-digit string from 10000 to
            // 99998.
            var rnd = new Random();
            var jktranstionid = rnd.Next(10000, 99999).ToString();
            return jktranstionid;
        }
        #endregion

        #region 获取当前时间戳
        /// <summary>
        /// 获取当前时间戳
        /// </summary>
        /// <returns></returns>
        public static long getTimespan()
        {
            var now = System.DateTime.Now;
            now = now.ToUniversalTime();
            var tim = now.Ticks;
            // Local time is converted to UTC ticks. The tick count of the Unix epoch is subtracted
            // and the rest divided by 10,000 ticks per millisecond, giving Unix time in
            // milliseconds; 20,000 ticks past the epoch yields 2.
            return ((tim - 621355968000000000) / 10000);
        }
        #endregion

        /// <summary>
        /// 是否是有效字节
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static bool BytesNotBlank(byte[] bytes)
        {
            // True only for a non-null array with at least one byte; it does not check the length
            // that a caller later slices.
            return bytes != null && bytes.Length != 0;
        }

        /// <summary>
        /// 获取返回状态描述码
        /// </summary>
        /// <param name="retcode"></param>
        /// <returns></returns>
        public static string GetErrorMsg(int retcode)
        {
            // 0 is the success code and maps to an empty message; unknown codes also map to empty,
            // so an empty result alone does not mean success.
            if (retcode == 0)
                return string.Empty;
            switch ((RETCODE)retcode)
            {
                case RETCODE.OPENERROR:
                    return "连接读卡器时出错";
                case RETCODE.CLOSEERROR:
                    return "关闭连接读卡器时出错";
                case RETCODE.SENDERROR:
                    return "发送失败";
                case RETCODE.PACKDATAERROR:
                    return "返回数据格式错误";
                case RETCODE.XORERROR:
                    return "检验码错误";
                case RETCODE.ACKERROR:
                    return "设备应答错误";
                case RETCODE.NORETURNERROR:
                    return "设备无响应";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 根据指定开始位置和长度，截取数组字节
        /// </summary>
        /// <param name="sourceBytes"></param>
        /// <param name="startIndex"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static byte[] GetRange(byte[] sourceBytes, int startIndex, int length)
        {
            byte[] resultBytes = new byte[length];
            // Array.Copy throws when startIndex + length exceeds the source length; index 32 with
            // length 4 needs at least 36 bytes.
            Array.Copy(sourceBytes, startIndex, resultBytes, 0, length);
            return resultBytes;
        }
    }
}
