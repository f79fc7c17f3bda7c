/*
 * Supplies the transport and signing pieces for the payment requests. It builds the sorted
 * key=value string that gets signed and signs it with an RSA private key over SHA-1. It posts JSON
 * bodies by one of three routes: httpPost makes one synchronous attempt, HttpPostAsync tries up to
 * four times, and SXFRestSharp goes through RestSharp. The private key arrives as Base64 text and
 * is parsed by hand into an RSACryptoServiceProvider, through DecodePemPrivateKey,
 * DecodePrivateKeyInfo and DecodeRSAPrivateKey, with GetIntegerSize reading each length. Failures
 * generally come back as null or an empty string rather than as exceptions.
 */
using DrasaRia.TLog;
using Newtonsoft.Json.Linq;
using RestSharp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;

namespace DrasaRia.Pay.RSABLL
{
    public class SXFHelper
    {
        /// <summary>
        /// Accepts the server certificate only when the platform reported no SSL policy errors; it
        /// is installed process-wide through ServicePointManager.
        /// </summary>
        private static bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            return errors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Makes a single POST over HTTP/1.0 with keep-alive off and 45-second timeouts and returns
        /// the UTF-8 reply text. If anything throws, including the WebException raised for an error
        /// status, it logs and returns an empty string. Abort in finally releases the connection
        /// whether or not the reads finished.
        /// </summary>
        public static string httpPost(string url, byte[] data)
        {
            HttpWebRequest httpWebRequest = null;
            string responseText = string.Empty;
            try
            {
                GC.Collect();
                // ServicePointManager settings are global to the process, so this callback and
                // protocol set apply to every later request in the application until another call
                // replaces them, such as HttpPostAsync setting TLS 1.2 only.
                ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(SXFHelper.CheckValidationResult);
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                httpWebRequest = WebRequest.Create(url) as HttpWebRequest;
                httpWebRequest.ProtocolVersion = HttpVersion.Version10;
                httpWebRequest.Timeout = 45000;
                httpWebRequest.ReadWriteTimeout = 45000;
                httpWebRequest.KeepAlive = false;
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/json;charset=UTF-8";
                httpWebRequest.ContentLength = data.Length;
                Stream requestStream = httpWebRequest.GetRequestStream();
                requestStream.Write(data, 0, data.Length);
                requestStream.Flush();
                HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                Encoding encoding = Encoding.GetEncoding("UTF-8");
                StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream(), encoding);
                responseText = streamReader.ReadToEnd();
                requestStream.Close();
                streamReader.Close();
                httpWebResponse.Close();
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("随行付(新接口)支付发起POST请求失败,错误码:{0}", ex.ToString()));
            }
            finally
            {
                httpWebRequest?.Abort();
            }
            return responseText;
        }

        /// <summary>
        /// Returns null only when HttpPostAsync itself throws. Its failed attempts are swallowed
        /// inside its loop and come back as an empty string, so callers can get either value.
        /// </summary>
        public static async Task<string> httpPostExtend(string url, byte[] data)
        {
            try
            {
                return await SXFHelper.HttpPostAsync(url, data);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("随行付发起POST请求失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// Tries at most four times and leaves the loop on the first reply that is read in full. A
        /// failure, including the WebException thrown for an error status, waits five seconds, logs
        /// the attempt number and tries again. The wait also follows the fourth failure, so four
        /// failures add 20 seconds of delay before an empty string is returned.
        /// </summary>
        public static async Task<string> HttpPostAsync(string url, byte[] data)
        {
            string lcHtml = string.Empty;
            int retries = 4;
            int i = 1;
            while (i <= retries)
            {
                try
                {
                    ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(SXFHelper.CheckValidationResult);
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    
                    HttpWebRequest webRequest = WebRequest.Create(url) as HttpWebRequest;
                    webRequest.KeepAlive = false;
                    webRequest.Method = "POST";
                    webRequest.ContentType = "application/json; charset=UTF-8";
                    webRequest.ContentLength = data.Length;
                    using (Stream stream = await webRequest.GetRequestStreamAsync())
                    {
                        stream.Write(data, 0, data.Length);
                        stream.Flush();
                    }
                    WebResponse response = await webRequest.GetResponseAsync();
                    using (HttpWebResponse httpWebResponse = (HttpWebResponse)response)
                    {
                        Encoding encoding = Encoding.GetEncoding("UTF-8");
                        using (StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream(), encoding))
                        {
                            lcHtml = await streamReader.ReadToEndAsync();
                            // Breaking inside the using blocks still disposes the reader and the
                            // response before the loop ends.
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    await Task.Delay(5000);
                    Log.SaveLogOnlinePay(string.Format("随行付发起POST请求失败,错误码:{0},每5秒重链一次,第{1}次", ex.ToString(), i));
                }
                ++i;
            }
            
            return lcHtml;
        }

        /// <summary>
        /// Builds "key=value&amp;..." in ordinal key order from trimmed values and skips empty
        /// ones. For example, {version:"1.0", orgId:"A", sign:""} gives "orgId=A&amp;version=1.0".
        /// A null value is skipped like an empty one.
        /// </summary>
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            try
            {
                string[] keys = paramsMap.Keys.ToArray<string>();
                // Ordinal comparison sorts by character code, so uppercase letters sort before
                // lowercase ones. The envelope keys from SameParmer come out as orgId, reqData,
                // reqId, signType, timestamp, version, because 'D' precedes 'I'.
                Array.Sort<string>(keys, new Comparison<string>(string.CompareOrdinal));
                StringBuilder stringBuilder = new StringBuilder();
                foreach (string key in keys)
                {
                    string value = paramsMap[key]?.Trim();
                    if (value != null && !string.IsNullOrEmpty(value))
                        stringBuilder.Append(key + "=" + value + "&");
                }
                // Trimming '&' removes the separator left after the last pair; if every value was
                // empty, the result is an empty string.
                return stringBuilder.ToString().Trim('&');
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("随行付支付业务请求数据按ASCII码排序失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// Encodes content in the named charset, hashes it with SHA-1, signs the hash with RSA
        /// PKCS#1 v1.5 and returns the signature as Base64. Any failure returns null without
        /// logging, for example bad Base64 in the key, a key the parser rejects (the null provider
        /// then throws on SignData), or an unknown charset name.
        /// </summary>
        public static string sign(string content, string privateKey, string input_charset)
        {
            try
            {
                byte[] bytes = Encoding.GetEncoding(input_charset).GetBytes(content);
                using (RSACryptoServiceProvider cryptoServiceProvider = SXFHelper.DecodePemPrivateKey(privateKey))
                {
                    using (SHA1CryptoServiceProvider sha1Provider = new SHA1CryptoServiceProvider())
                        return Convert.ToBase64String(cryptoServiceProvider.SignData(bytes, sha1Provider));
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Expects only the Base64 body of the key; header lines or any other non-Base64 text make
        /// FromBase64String throw, and sign catches that.
        /// </summary>
        private static RSACryptoServiceProvider DecodePemPrivateKey(string pemstr)
        {
            byte[] buffer = Convert.FromBase64String(pemstr);
            return buffer == null ? null : SXFHelper.DecodePrivateKeyInfo(buffer);
        }

        /// <summary>
        /// Walks the outer structure field by field and returns null at the first mismatch. It
        /// expects an accepted header, then a tag byte of 2 whose next two bytes, read
        /// little-endian, equal 1, then a fixed 15-byte block, then a tag byte of 4 with its
        /// length. Everything after that goes to DecodeRSAPrivateKey. Input that ends early also
        /// gives null, either by throwing inside the try or by failing the block comparison.
        /// </summary>
        private static RSACryptoServiceProvider DecodePrivateKeyInfo(byte[] pkcs8)
        {
            byte[] rsaAlgorithmSequence = new byte[15]
            {
         48,
         13,
         6,
         9,
         42,
         134,
         72,
         134,
         247,
         13,
         1,
         1,
         1,
         5,
         0
            };
            MemoryStream memoryStream = new MemoryStream(pkcs8);
            int length = (int)memoryStream.Length;
            BinaryReader binaryReader = new BinaryReader(memoryStream);
            ushort twoBytes;
            try
            {
                twoBytes = binaryReader.ReadUInt16();
                // Two header values are accepted: 33072 is followed by one more byte and 33328 by
                // two, and both are skipped; any other value returns null.
                if (twoBytes == 33072)
                {
                    binaryReader.ReadByte();
                }
                else
                {
                    if (twoBytes != 33328)
                        return null;
                    binaryReader.ReadInt16();
                }
                if (binaryReader.ReadByte() != 2)
                    return null;
                twoBytes = binaryReader.ReadUInt16();
                if (twoBytes != 1)
                    return null;
                if (!SXFHelper.CompareBytearrays(binaryReader.ReadBytes(15), rsaAlgorithmSequence))
                    return null;
                if (binaryReader.ReadByte() != 4)
                    return null;
                // A length byte of 129 is followed by one more length byte and 130 by two. These
                // are skipped, because the inner key is taken as everything that is left rather
                // than by the stated length.
                byte lengthByte = binaryReader.ReadByte();
                if (lengthByte == 129)
                    binaryReader.ReadByte();
                else if (lengthByte == 130)
                    binaryReader.ReadUInt16();
                byte[] privkey = binaryReader.ReadBytes(length - (int)memoryStream.Position);
                return SXFHelper.DecodeRSAPrivateKey(privkey);
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                binaryReader.Close();
            }
        }

        /// <summary>
        /// Arrays of different lengths never match, which also covers a ReadBytes call that
        /// returned fewer bytes at the end of the stream.
        /// </summary>
        private static bool CompareBytearrays(byte[] a, byte[] b)
        {
            if (a.Length != b.Length)
                return false;
            int index = 0;
            foreach (byte value in a)
            {
                if (value != b[index])
                    return false;
                ++index;
            }
            return true;
        }

        /// <summary>
        /// Checks the same header forms, then a two-byte field that must read 258 little-endian,
        /// then a zero byte. It then reads eight integers in the order they are assigned to
        /// RSAParameters below and imports them. Any mismatch, truncation or rejection by
        /// ImportParameters returns null.
        /// </summary>
        private static RSACryptoServiceProvider DecodeRSAPrivateKey(byte[] privkey)
        {
            BinaryReader binaryReader = new BinaryReader(new MemoryStream(privkey));
            try
            {
                ushort header = binaryReader.ReadUInt16();
                if (header == 33072)
                    binaryReader.ReadByte();
                else if (header == 33328)
                    binaryReader.ReadInt16();
                else
                    return null;
                ushort version = binaryReader.ReadUInt16();
                if (version != 258)
                    return null;
                if (binaryReader.ReadByte() != 0)
                    return null;
                int modulusSize = SXFHelper.GetIntegerSize(binaryReader);
                byte[] modulus = binaryReader.ReadBytes(modulusSize);
                int exponentSize = SXFHelper.GetIntegerSize(binaryReader);
                byte[] exponent = binaryReader.ReadBytes(exponentSize);
                int dSize = SXFHelper.GetIntegerSize(binaryReader);
                byte[] d = binaryReader.ReadBytes(dSize);
                int pSize = SXFHelper.GetIntegerSize(binaryReader);
                byte[] p = binaryReader.ReadBytes(pSize);
                int qSize = SXFHelper.GetIntegerSize(binaryReader);
                byte[] q = binaryReader.ReadBytes(qSize);
                int dpSize = SXFHelper.GetIntegerSize(binaryReader);
                byte[] dp = binaryReader.ReadBytes(dpSize);
                int dqSize = SXFHelper.GetIntegerSize(binaryReader);
                byte[] dq = binaryReader.ReadBytes(dqSize);
                int inverseQSize = SXFHelper.GetIntegerSize(binaryReader);
                byte[] inverseQ = binaryReader.ReadBytes(inverseQSize);
                RSACryptoServiceProvider cryptoServiceProvider = new RSACryptoServiceProvider();
                RSAParameters parameters = new RSAParameters()
                {
                    Modulus = modulus,
                    Exponent = exponent,
                    D = d,
                    P = p,
                    Q = q,
                    DP = dp,
                    DQ = dq,
                    InverseQ = inverseQ
                };
                cryptoServiceProvider.ImportParameters(parameters);
                return cryptoServiceProvider;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                binaryReader.Close();
            }
        }

        /// <summary>
        /// Returns the byte length of the next integer without its leading zero bytes and leaves
        /// the reader on that integer's first non-zero byte; it returns 0 if the tag byte is not 2.
        /// </summary>
        private static int GetIntegerSize(BinaryReader binr)
        {
            int count = 0;
            byte lowByte = 0;
            byte highByte = 0;
            if (binr.ReadByte() != 2)
                return 0;
            byte bt;
            switch (bt = binr.ReadByte())
            {
                case 129:
                    count = binr.ReadByte();
                    break;
                case 130:
                    highByte = binr.ReadByte();
                    lowByte = binr.ReadByte();
                    byte[] bytes = new byte[4]
                    {
                    lowByte,
                    highByte,
                     0,
                     0
                    };
                    // The two length bytes are put into the int with the first one read as the
                    // high byte: for 130, 1, 0 the count is 256.
                    count = BitConverter.ToInt32(bytes, 0);
                    break;
                default:
                    count = bt;
                    break;
            }
            // Each leading zero byte lowers the count by one, so 256 with one zero becomes 255.
            // The loop also consumes the first non-zero byte, which the seek back then returns to.
            while (binr.ReadByte() == 0)
                --count;
            binr.BaseStream.Seek(-1L, SeekOrigin.Current);
            return count;
        }

        /// <summary>
        /// Posts through RestSharp with a 50-second timeout and the JSON as the raw request body.
        /// Execute reports transport errors on the response object instead of throwing, so a failed
        /// call usually returns empty or null content without reaching the catch.
        /// </summary>
        public static string SXFRestSharp(string url, string requesJson)
        {
            try
            {
                RestClient restClient = new RestClient(url);
                restClient.Timeout = 50000;
                RestRequest request = new RestRequest(Method.POST);
                request.AddHeader("Content-Type", "application/json; charset=UTF-8");
                request.AddParameter("application/json", requesJson, ParameterType.RequestBody);
                return restClient.Execute(request).Content;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("随行付(新接口)支付发起RestSharp请求失败,错误码:{0}", ex.ToString()));
                return string.Empty;
            }
        }
    }
}
