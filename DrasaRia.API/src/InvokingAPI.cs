/*
 * Wraps HTTP calls to the cloud back end in static helpers that all return ResultModel<string>.
 * The verb-specific methods fix the method, content type and extra headers, then funnel into Send,
 * which uses RestSharp. HttpPostOther (requestType 1) goes instead to SendByWebRequest, which uses
 * HttpWebRequest. Both share the 60-second timeout and catch every exception, returning a failed
 * result with ErrorCode "0" and writing an error log entry. The file also holds plain property
 * classes, and PayDecryptMaster, which decrypts with 3DES ECB or with an RSA private key parsed by
 * hand from base64 key bytes.
 */
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace DrasaRia.API
{
    /// <summary>
    /// 云后台HTTP请求: Data holds the reply body whatever the status, IsSuccess is true for a 2xx
    /// reply, and on failure ErrorCode holds the HTTP status ("0" when no reply arrived) and
    /// ErrorMessage the reason.
    /// </summary>
    public class InvokingAPI
    {
        /// <summary>
        /// Content type shared by every JSON request; form posts pass their own.
        /// </summary>
        private const string JsonContentType = "application/json;charset=UTF-8";
        /// <summary>
        /// In milliseconds, applied to both the RestSharp and the HttpWebRequest paths; the calls
        /// are synchronous, so a silent server blocks the calling thread for up to a minute.
        /// </summary>
        private const int TimeoutMs = 60000;

        /// <summary>
        /// Sends no body and no extra headers. The content type is unused here, because Send adds
        /// it only together with a body.
        /// </summary>
        public static ResultModel<string> HttpGet(string url, string authorization)
        {
            return Send(Method.GET, url, authorization, null, JsonContentType, null);
        }

        /// <summary>
        /// Routes through HttpPostBase with requestType 0, so RestSharp sends it and no batchNo
        /// header is added.
        /// </summary>
        public static ResultModel<string> HttpPost(string url, string authorization, string postData, bool isLog = false)
        {
            return HttpPostBase(url, authorization, postData, string.Empty, 0, isLog);
        }

        /// <summary>
        /// Adds the batchNo and userMacIp headers only when they are non-empty.
        /// </summary>
        public static ResultModel<string> HttpPost(string url, string authorization, string postData, string batchNo, bool isLog, string userMacIp = null)
        {
            return HttpPostBase(url, authorization, postData, batchNo, 0, isLog, userMacIp);
        }

        /// <summary>
        /// POST a JSON body; batchNo and userMacIp go out as headers when given. requestType 1
        /// sends through HttpWebRequest (其它), any other value through RestSharp. isLog writes the
        /// request and the reply to the API log.
        /// </summary>
        public static ResultModel<string> HttpPostBase(string url, string authorization, string postData, string batchNo, int requestType, bool isLog, string userMacIp = null)
        {
            // Always created, even when empty, because SendByWebRequest iterates it without a null
            // check.
            Dictionary<string, string> headers = new Dictionary<string, string>();
            if (!string.IsNullOrEmpty(batchNo))
            {
                headers["batchNo"] = batchNo;
            }
            if (!string.IsNullOrEmpty(userMacIp))
            {
                headers["userMacIp"] = userMacIp;
            }
            if (isLog)
            {
                Log.SaveLogByAPI($"POST {url} 请求参数：{postData}");
            }
            ResultModel<string> result = requestType == 1
                ? SendByWebRequest("POST", url, authorization, postData, headers)
                : Send(Method.POST, url, authorization, postData, JsonContentType, headers);
            if (isLog)
            {
                // The logged line puts ErrorCode and ErrorMessage, both empty on success, before
                // the body.
                Log.SaveLogByAPI($"POST {url} 返回：{result.ErrorCode} {result.ErrorMessage} {result.Data}");
            }
            return result;
        }

        /// <summary>
        /// requestType 1 sends through HttpWebRequest, which still reads the body of a non-2xx
        /// reply instead of failing without it.
        /// </summary>
        public static ResultModel<string> HttpPostOther(string url, string authorization, string postData)
        {
            return HttpPostBase(url, authorization, postData, string.Empty, 1, false);
        }

        /// <summary>
        /// POST a form-encoded body (the OAuth token refresh).
        /// </summary>
        public static ResultModel<string> HttpPostForm(string url, string authorization, string formData)
        {
            // The body goes out as given under the form content type, so the caller must encode
            // the fields.
            return Send(Method.POST, url, authorization, formData, "application/x-www-form-urlencoded", null);
        }

        /// <summary>
        /// POST a JSON body with a bare access token, sent as a Bearer authorization.
        /// </summary>
        public static ResultModel<string> HttpPostToken(string url, string token, string postData)
        {
            // An empty or null token is passed on unchanged, so Send adds no Authorization header;
            // otherwise a token "abc" becomes "Bearer abc".
            return Send(Method.POST, url, string.IsNullOrEmpty(token) ? token : "Bearer " + token, postData, JsonContentType, null);
        }

        public static ResultModel<string> HttpPut(string url, string authorization, string putData)
        {
            return Send(Method.PUT, url, authorization, putData, JsonContentType, null);
        }

        /// <summary>
        /// With the default empty body, Send adds no request body at all.
        /// </summary>
        public static ResultModel<string> HttpDelete(string url, string authorization, string deleteData = "")
        {
            return Send(Method.DELETE, url, authorization, deleteData, JsonContentType, null);
        }

        /// <summary>
        /// Builds a fresh RestClient for each call. IsSuccess needs both a completed transport and
        /// a 2xx status, so a 304, or a 404 with a body, counts as a failure whose body is still
        /// returned in Data.
        /// </summary>
        private static ResultModel<string> Send(Method method, string url, string authorization, string body, string contentType, Dictionary<string, string> headers)
        {
            ResultModel<string> result = new ResultModel<string>();
            try
            {
                RestClient client = new RestClient(url) { Timeout = TimeoutMs };
                RestRequest request = new RestRequest(method);
                if (!string.IsNullOrEmpty(authorization))
                {
                    request.AddHeader("Authorization", authorization);
                }
                if (headers != null)
                {
                    foreach (KeyValuePair<string, string> header in headers)
                    {
                        request.AddHeader(header.Key, header.Value);
                    }
                }
                // Skipping the parameter for an empty body keeps GET and bodyless DELETE requests
                // free of a Content-Type.
                if (!string.IsNullOrEmpty(body))
                {
                    request.AddParameter(contentType, body, ParameterType.RequestBody);
                }
                IRestResponse response = client.Execute(request);
                result.Data = response.Content;
                // Example: status 404 with description "Not Found" and no transport exception
                // gives ErrorCode "404" and ErrorMessage "404 Not Found". A timeout reports the
                // exception's message instead.
                result.IsSuccess = response.ResponseStatus == ResponseStatus.Completed && (int)response.StatusCode >= 200 && (int)response.StatusCode < 300;
                if (!result.IsSuccess)
                {
                    result.ErrorCode = ((int)response.StatusCode).ToString();
                    result.ErrorMessage = response.ErrorException != null ? response.ErrorException.Message : string.Format("{0} {1}", (int)response.StatusCode, response.StatusDescription);
                }
            }
            catch (Exception ex)
            {
                // Exceptions reaching here are logged with the full exception text, stack trace
                // included.
                result.IsSuccess = false;
                result.ErrorCode = "0";
                result.ErrorMessage = ex.Message;
                Log.SaveLogByError($"{method} {url} 请求失败：{ex}");
            }
            return result;
        }

        /// <summary>
        /// POSTs through HttpWebRequest with the JSON content type and a UTF-8 body, and headers
        /// must not be null. Any reply that arrives is read, so success depends only on the status
        /// code being 2xx.
        /// </summary>
        private static ResultModel<string> SendByWebRequest(string method, string url, string authorization, string body, Dictionary<string, string> headers)
        {
            ResultModel<string> result = new ResultModel<string>();
            try
            {
                System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
                request.Method = method;
                request.ContentType = JsonContentType;
                request.Timeout = TimeoutMs;
                if (!string.IsNullOrEmpty(authorization))
                {
                    request.Headers.Add("Authorization", authorization);
                }
                foreach (KeyValuePair<string, string> header in headers)
                {
                    request.Headers.Add(header.Key, header.Value);
                }
                if (!string.IsNullOrEmpty(body))
                {
                    byte[] bytes = System.Text.Encoding.UTF8.GetBytes(body);
                    // ContentLength must be set before GetRequestStream opens the stream. It
                    // counts UTF-8 bytes, not characters, so two common Chinese characters take
                    // six bytes.
                    request.ContentLength = bytes.Length;
                    using (Stream stream = request.GetRequestStream())
                    {
                        stream.Write(bytes, 0, bytes.Length);
                    }
                }
                System.Net.HttpWebResponse response;
                try
                {
                    response = (System.Net.HttpWebResponse)request.GetResponse();
                }
                catch (System.Net.WebException wex) when (wex.Response is System.Net.HttpWebResponse)
                {
                    // GetResponse throws for 4xx and 5xx replies, and the filter keeps those
                    // responses so their body and status are read like a success. Errors with no
                    // HTTP response, such as a DNS failure or a timeout, fall to the outer catch
                    // with ErrorCode "0".
                    response = (System.Net.HttpWebResponse)wex.Response;
                }
                // Disposing the response releases its connection. The reader decodes the body as
                // UTF-8, whatever charset the server declares.
                using (response)
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), System.Text.Encoding.UTF8))
                {
                    result.Data = reader.ReadToEnd();
                    result.IsSuccess = (int)response.StatusCode >= 200 && (int)response.StatusCode < 300;
                    if (!result.IsSuccess)
                    {
                        result.ErrorCode = ((int)response.StatusCode).ToString();
                        result.ErrorMessage = string.Format("{0} {1}", (int)response.StatusCode, response.StatusDescription);
                    }
                }
            }
            catch (Exception ex)
            {
                result.IsSuccess = false;
                result.ErrorCode = "0";
                result.ErrorMessage = ex.Message;
                Log.SaveLogByError($"{method} {url} 请求失败：{ex}");
            }
            return result;
        }
    }

    #region 门店异动 方法 实体类封装
    /// <summary>
    /// Four string properties and no behaviour.
    /// </summary>
    public class doUpdateStatusMaster
    {
        public string stkSheethId { get; set; }

        public string stkId { get; set; }

        public string storeId { get; set; }

        public string stkSheethStatus { get; set; }
    }
    #endregion

    #region 更改单号状态为完成状态 方法 实体类封装
    public class MealStatusUpdate
    {
        public string salesNo { get; set; }

        public string storeId { get; set; }

        public string storeSysCode { get; set; }
    }
    #endregion

    #region 获取指定餐次号 方法 实体类封装
    /// <summary>
    /// Holds meal numbers both as plain string lists and as MealItem lists, plus one StoreMealno
    /// record; every reference starts null.
    /// </summary>
    public class MealMaster
    {
        public List<string> makeMealno { get; set; }

        public List<string> getMealno { get; set; }

        public List<MealItem> makeMealnoList { get; set; }

        public List<MealItem> getMealnoList { get; set; }

        public StoreMealno posStoreMealno { get; set; }
    }
    /// <summary>
    /// Each of this class and GetMealMaster carries just one string list, under the same name as
    /// the matching list in MealMaster.
    /// </summary>
    public class MakeMealnoMaster
    {
        public List<string> makeMealno { get; set; }
    }
    public class GetMealMaster
    {
        public List<string> getMealno { get; set; }
    }

    /// <summary>
    /// numStatus is the only nullable int, and every date and time is kept as a string in whatever
    /// format it is given.
    /// </summary>
    public class StoreMealno
    {
        public string id { get; set; }

        public string storeId { get; set; }

        public string storeSysCode { get; set; }

        public string wmStoreSysCode { get; set; }

        public string custCardNo { get; set; }

        public string salesNo { get; set; }

        public string mealNo { get; set; }

        public string docDate { get; set; }

        public string numDate { get; set; }

        public string numchannel { get; set; }

        public int? numStatus { get; set; }

        public string createdTime { get; set; }
        public string sysUpdateTime { get; set; }
    }
    public class SalesMealAddMaster
    {
        public string salesNo { get; set; }
        public string storeId { get; set; }
        public string storeSysCode { get; set; }
        public string docDate { get; set; }
        public string mealNo { get; set; }
        public string numchannel { get; set; }
        public string itemJson { get; set; }
    }

    /// <summary>
    /// [Serializable] lets formatters that require the attribute, such as BinaryFormatter, handle
    /// this class.
    /// </summary>
    [Serializable]
    public class MealItem
    {
        public string mealNo { get; set; }
        public int lineNo { get; set; } = 1;
        public string itemJson { get; set; }
    }
    /// <summary>
    /// qty and price are nullable decimals, so a missing value stays null instead of becoming zero.
    /// </summary>
    public class MealItemDetail
    {
        public string name { get; set; }
        public string itemCode { get; set; }
        public decimal? qty { get; set; }
        public decimal? price { get; set; }
    }
    #endregion

    #region 云标签模板实体类
    /// <summary>
    /// DownLableYun uses LabelName as the zip object to fetch and the local zip name, and
    /// LabelValue as the existing template file to back up; it does not read LineNo.
    /// </summary>
    public class OssLabel
    {
        public int LineNo { get; set; }
        public string LabelName { get; set; }
        public string LabelValue { get; set; }
    }
    #endregion

    #region 支付信息
    /// <summary>
    /// Static decryption helpers, and each public method returns an empty string on failure instead
    /// of throwing.
    /// </summary>
    public class PayDecryptMaster
    {
        /// <summary>
        /// 3DES的ECB方式解密
        /// </summary>
        public static string DecryptECB(string encryptedData, string key)
        {
            // Example: a 16-character ASCII key gets eight spaces appended and becomes 24 bytes. A
            // key whose UTF-8 form exceeds 24 bytes makes setting Key throw. Any failure,
            // including bad base64 or a bad final block, is logged to the online-pay log and
            // returns an empty string.
            try
            {
                //密钥小于24个字节后面补空格
                byte[] keyBytes = System.Text.Encoding.UTF8.GetBytes(key.PadRight(24, ' '));
                //返回结果需要base64解码
                byte[] encryptedDataBytes = Convert.FromBase64String(encryptedData);

                using (var tdes = new System.Security.Cryptography.TripleDESCryptoServiceProvider())
                {
                    tdes.Key = keyBytes;
                    //ECB模式
                    tdes.Mode = System.Security.Cryptography.CipherMode.ECB;
                    // FlushFinalBlock checks and removes the PKCS7 padding, and a bad final block
                    // throws there.
                    tdes.Padding = System.Security.Cryptography.PaddingMode.PKCS7;

                    using (MemoryStream ms = new MemoryStream())
                    {
                        using (System.Security.Cryptography.CryptoStream cs = new System.Security.Cryptography.CryptoStream(ms, tdes.CreateDecryptor(), System.Security.Cryptography.CryptoStreamMode.Write))
                        {
                            cs.Write(encryptedDataBytes, 0, encryptedDataBytes.Length);
                            cs.FlushFinalBlock();
                            //对返回的明文转化成UTF8格式
                            byte[] decrypted = ms.ToArray();
                            // ms.ToArray is read inside the CryptoStream block, after
                            // FlushFinalBlock has written the last decrypted bytes.
                            return System.Text.Encoding.UTF8.GetString(decrypted).TrimEnd('\0');
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("支付信息3DES解密失败,错误码:{0}", ex.ToString()));
                return string.Empty;
            }
        }

        /// <summary>
        /// rsa解密
        /// </summary>
        public static string decryptData(string resData, string privateKey, string input_charset)
        {
            // Base64-decodes resData and decrypts it with the private key. Any exception,
            // including one from an unreadable key, yields an empty string and nothing is logged.
            try
            {
                return decrypt(Convert.FromBase64String(resData), privateKey, input_charset);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// rsa privateDecrypt解密
        /// </summary>
        private static string decrypt(byte[] data, string privateKey, string input_charset)
        {
            // A key that fails to decode comes back null, and reading KeySize then throws into
            // decryptData's catch.
            System.Security.Cryptography.RSACryptoServiceProvider rsa = DecodePemPrivateKey(privateKey);
            // Ciphertext is processed in key-size chunks. A 1024-bit key gives 128-byte blocks, so
            // 256 bytes of input decrypt as two blocks whose plaintexts are joined.
            int maxBlockSize = rsa.KeySize / 8;
            byte[] decrypt = new byte[maxBlockSize];
            using (MemoryStream inputStream = new MemoryStream(data))
            using (MemoryStream output = new MemoryStream())
            {
                while (true)
                {
                    int i = inputStream.Read(decrypt, 0, maxBlockSize);
                    if (i <= 0)
                        break;

                    byte[] temp = new byte[i];
                    Array.Copy(decrypt, 0, temp, 0, i);
                    // false selects PKCS#1 v1.5 padding rather than OAEP.
                    byte[] tempdata = rsa.Decrypt(temp, false);
                    output.Write(tempdata, 0, tempdata.Length);
                }
                // input_charset must be a name that Encoding.GetEncoding knows, such as "utf-8";
                // an unknown name throws.
                return System.Text.Encoding.GetEncoding(input_charset).GetString(output.ToArray()).ToString();
            }
        }
        /// <summary>
        /// 导入密钥算法 RSA
        /// 密钥数据应该是有头部尾部.
        /// 如果是公共密钥，那么就会有一个头，-----END公共密钥-----
        /// 如果是一个私有的，那么就会有一个头，------------开始私钥再加上一个尾巴
        /// </summary>
        private static System.Security.Cryptography.RSACryptoServiceProvider DecodePemPrivateKey(String pemstr)
        {
            // The whole string goes to Convert.FromBase64String, so it must be the base64 body
            // alone, with no header or footer lines.
            byte[] pkcs8privatekey;
            pkcs8privatekey = Convert.FromBase64String(pemstr);
            if (pkcs8privatekey != null)
                return DecodePrivateKeyInfo(pkcs8privatekey);
            else
                return null;
        }
        /// <summary>
        /// /将分解出来的pem格式的privatekey来生成C＃中用到的rsaprovide  
        /// 这是通过将RSA私钥解密来实现的。
        /// 它最多可以实现1024位的密钥。
        /// 传入BER编码的私钥文件名，用于在微信支付中解析商户私钥pem文件
        /// </summary>
        private static System.Security.Cryptography.RSACryptoServiceProvider DecodePrivateKeyInfo(byte[] pkcs8)
        {
            // Each check below compares fixed header bytes and returns null on the first mismatch.
            // Only when all match are the remaining bytes handed to DecodeRSAPrivateKey.
            byte[] SeqOID = { 0x30, 0x0D, 0x06, 0x09, 0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x01, 0x01, 0x01, 0x05, 0x00 };
            var seqOidBytes = new byte[15];
            // ---------  Set up stream to read the asn.1 encoded SubjectPublicKeyInfo blob  ------
            MemoryStream mem = new System.IO.MemoryStream(pkcs8);
            // Total length, used at the end to read everything after the current position as the
            // inner key.
            int lenstream = (int)mem.Length;
            BinaryReader binr = new BinaryReader(mem);    //wrap Memory Stream with BinaryReader for easy reading
            byte bt = 0;
            UInt16 twobytes = 0;

            try
            {
                twobytes = binr.ReadUInt16();
                if (twobytes == 0x8130) //data read as little endian order (actual data order for Sequence is 30 81)
                    binr.ReadByte();    //advance 1 byte
                else if (twobytes == 0x8230)
                    binr.ReadInt16();   //advance 2 bytes
                else
                    return null;

                bt = binr.ReadByte();
                if (bt != 0x02)
                    return null;

                twobytes = binr.ReadUInt16();
                if (twobytes != 0x0001)
                    return null;

                seqOidBytes = binr.ReadBytes(15);
                if (!CompareBytearrays(seqOidBytes, SeqOID))    //make sure Sequence for OID is correct
                    return null;

                bt = binr.ReadByte();
                if (bt != 0x04) //expect an Octet string 
                    return null;

                // The one or two length bytes after 0x81 or 0x82 are skipped, because the inner
                // key is read to the end of the stream instead.
                bt = binr.ReadByte();       //read next byte, which is bytes in string
                if (bt == 0x81)
                    binr.ReadByte();
                else if (bt == 0x82)
                    binr.ReadUInt16();

                return DecodeRSAPrivateKey(binr.ReadBytes((int)(lenstream - mem.Position)));
            }
            catch (Exception )
            {
                return null;
            }

            finally
            {
                // Closing the reader also closes the MemoryStream, on every path, null returns
                // included.
                binr.Close();
            }

        }
        /// <summary>
        /// 比较数据
        /// </summary>
        private static bool CompareBytearrays(byte[] a, byte[] b)
        {
            // The length check comes first, so b[i] never runs past the end of b.
            if (a.Length != b.Length)
                return false;
            int i = 0;
            foreach (byte c in a)
            {
                if (c != b[i])
                    return false;
                i++;
            }
            return true;
        }
        /// <summary>
        /// 私钥解码 
        /// </summary>
        private static System.Security.Cryptography.RSACryptoServiceProvider DecodeRSAPrivateKey(byte[] privkey)
        {
            // Parses the inner key sequence. Any mismatch or short read returns null, and the
            // reader is closed in every case.
            byte[] MODULUS, E, D, P, Q, DP, DQ, IQ;
            // ---------  Set up stream to decode the asn.1 encoded RSA private key  ------
            MemoryStream mem = new MemoryStream(privkey);
            BinaryReader binr = new BinaryReader(mem);  //wrap Memory Stream with BinaryReader for easy reading
            byte bt = 0;
            ushort twobytes = 0;
            int elems = 0;
            try
            {
                twobytes = binr.ReadUInt16();
                if (twobytes == 0x8130) //data read as little endian order (actual data order for Sequence is 30 81)
                    binr.ReadByte();    //advance 1 byte
                else if (twobytes == 0x8230)
                    binr.ReadInt16();   //advance 2 bytes
                else
                    return null;
                twobytes = binr.ReadUInt16();
                if (twobytes != 0x0102) //version number
                    return null;
                bt = binr.ReadByte();
                if (bt != 0x00)
                    return null;
                //------  all private key components are Integer sequences ----
                elems = GetIntegerSize(binr);
                // Each field is a length from GetIntegerSize followed by that many bytes, read in
                // fixed order and mapped to RSAParameters by position below, with leading zero
                // bytes already stripped.
                MODULUS = binr.ReadBytes(elems);
                elems = GetIntegerSize(binr);
                E = binr.ReadBytes(elems);
                elems = GetIntegerSize(binr);
                D = binr.ReadBytes(elems);
                elems = GetIntegerSize(binr);
                P = binr.ReadBytes(elems);
                elems = GetIntegerSize(binr);
                Q = binr.ReadBytes(elems);
                elems = GetIntegerSize(binr);
                DP = binr.ReadBytes(elems);
                elems = GetIntegerSize(binr);
                DQ = binr.ReadBytes(elems);
                elems = GetIntegerSize(binr);
                IQ = binr.ReadBytes(elems);
                //------- create RSACryptoServiceProvider instance and initialize with private key -----
                System.Security.Cryptography.RSACryptoServiceProvider RSA = new System.Security.Cryptography.RSACryptoServiceProvider();
                System.Security.Cryptography.RSAParameters RSAparams = new System.Security.Cryptography.RSAParameters();
                RSAparams.Modulus = MODULUS;
                RSAparams.Exponent = E;
                RSAparams.D = D;
                RSAparams.P = P;
                RSAparams.Q = Q;
                RSAparams.DP = DP;
                RSAparams.DQ = DQ;
                RSAparams.InverseQ = IQ;
                // ImportParameters throws when the component lengths do not agree, and the catch
                // then returns null.
                RSA.ImportParameters(RSAparams);
                return RSA;
            }
            catch (Exception )
            {
                return null;
            }
            finally
            {
                binr.Close();
            }
        }
        /// <summary>
        /// Reads one integer header and returns the value's length minus its leading zero bytes,
        /// leaving the stream at the first non-zero byte. Example: bytes 0x02 0x82 0x01 0x01 give
        /// modint {0x01, 0x01, 0, 0}, which BitConverter reads as 257, and one leading 0x00 then
        /// lowers it to 256. A tag other than 0x02 returns 0, so the caller reads no bytes.
        /// </summary>
        private static int GetIntegerSize(BinaryReader binr)
        {
            byte bt = 0;
            byte lowbyte = 0x00;
            byte highbyte = 0x00;
            int count = 0;
            bt = binr.ReadByte();
            if (bt != 0x02)     //expect integer
                return 0;
            bt = binr.ReadByte();

            if (bt == 0x81)
                count = binr.ReadByte();    // data size in next byte
            else if (bt == 0x82)
            {
                highbyte = binr.ReadByte(); // data size in next 2 bytes
                lowbyte = binr.ReadByte();
                byte[] modint = { lowbyte, highbyte, 0x00, 0x00 };
                count = BitConverter.ToInt32(modint, 0);
            }
            else
            {
                count = bt;     // we already have the data size
            }

            // Each zero byte consumed here is taken off count, so the returned length covers only
            // the bytes after them.
            while (binr.ReadByte() == 0x00)
            {   //remove high order zeros in data
                count -= 1;
            }
            binr.BaseStream.Seek(-1, SeekOrigin.Current);       //last ReadByte wasn't a removed zero, so back up a byte
            return count;
        }

    }
    #endregion

    #region 盘点清单返回值
    /// <summary>
    /// 盘点清单返回值
    /// </summary>
    public class ReturenStkResultExend
    {
        /// <summary>
        /// Every status field, success included, is a string; data holds the paged records and
        /// their summary.
        /// </summary>
        public string msg { get; set; }

        public string code { get; set; }

        public string errorCode { get; set; }

        public string warnMsgType { get; set; }

        public string success { get; set; }

        public StkResultData data { get; set; }
    }

    /// <summary>
    /// The paging counts are ints, while records and summary start null until assigned.
    /// </summary>
    public class StkResultData
    {
        public int total { get; set; }

        public int size { get; set; }

        public int pages { get; set; }

        public List<StkResult> records { get; set; }
        /// <summary>
        /// 求和
        /// </summary>
        public StkResultSum summary { get; set; }
    }
    /// <summary>
    /// Every sum is held as a string rather than a number, so any arithmetic needs parsing first.
    /// </summary>
    public class StkResultSum
    {
        public string subStockQty { get; set; }

        public string sumCountSaleAmount { get; set; }

        public string sumSubStockAmt { get; set; }

        public string sumStockQty { get; set; }

        public string sumCountAmount { get; set; }

        public string sumCountQty { get; set; }

        public string sumUntaxCountAmoun { get; set; }

        public string sumImageAmount { get; set; }

        public string sumUntaxStockAmt { get; set; }
    }
    #endregion

    #region ABY回调支付信息实体类
    /// <summary>
    /// Wraps code, msg and an ABYXFJLogin payload.
    /// </summary>
    public class ReturnABYXFJLogMaster
    {
        public string code { get; set; }
        public string msg { get; set; }
        public ABYXFJLogin data { get; set; }
    }
    #endregion
}
