/*
 * Low-level helpers for the ESXF gateway: HTTP POST, ordinal key sorting, AES or SM4 encryption in
 * ECB mode, MD5withRSA signing and verifying with X.509 certificates, and decoding of the
 * encrypted reply. Settings live in public static fields that ESXFPayBLL fills before use.
 * SameParmer sets encryptMode, and the request methods set signCert, signCertPwd and signMode
 * before Sign. Encrypt fills key, and Decrypt reuses it. These fields are shared across the whole
 * process, so on each request Encrypt must run before Decrypt and the signing fields must be set
 * before Sign. The remaining helpers split key=value&key=value text and check that it names an RSA
 * signType.
 */
using DrasaRia.Common;
using DrasaRia.SysManage.BLL;
using DrasaRia.TLog;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace DrasaRia.Pay.ESXFBLL
{
    public class ESXFPayHelper
    {

        /// <summary>
        /// Names and separators for key=value&amp;key=value text; Response2Dict and isValidContent
        /// use ASSIGNMENT, CONNECTOR, SNDTLESIGN, SNDTLESIGNTYPE and ENCRYPTMETHOD.
        /// </summary>
        public static readonly string SNDTLECHARSET = "charset";
        public static readonly string SNDTLESIGN = "sign";
        public static readonly string SNDTLESIGNTYPE = "signType";
        public static readonly string ASSIGNMENT = "=";
        public static readonly string ENCRYPTMETHOD = "RSA";
        public static readonly string CONNECTOR = "&";
        public static readonly string MULCONNECTOR = "&-&";

        /// <summary>
        /// Symmetric key bytes; Encrypt sets them from ESXFPayBLL.key and Decrypt reads them
        /// without setting them, so Decrypt depends on an earlier Encrypt.
        /// </summary>
        public static byte[] key;
        public static string signCert;
        public static string signCertPwd;
        public static string signType = "SM4";
        public static string verifyCert;
        /// <summary>
        /// Chooses the cipher in Encrypt and Decrypt; any value other than the two ECB modes makes
        /// both throw.
        /// </summary>
        public static EncryptMode encryptMode;
        public static SignMode signMode;

        #region post请求
        /// <summary>
        /// HttpPost方式连接
        /// </summary>
        /// <param name="url"></param>
        /// <param name="body"></param>
        /// <returns></returns>
        public static string httpPost(string url, string body)
        {
            HttpWebRequest httpWebRequest = null;
            try
            {
                System.GC.Collect();
                byte[] data;
                UTF8Encoding encoding = new UTF8Encoding();
                data = encoding.GetBytes(body);
                httpWebRequest = WebRequest.Create(url) as HttpWebRequest;
                // KeepAlive false closes the connection after each request instead of reusing it.
                httpWebRequest.KeepAlive = false;
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/json";
                // ContentLength is the UTF-8 byte count, not the character count, since Chinese
                // text takes several bytes per character.
                httpWebRequest.ContentLength = data.Length;
                Stream requestStream = httpWebRequest.GetRequestStream();
                requestStream.Write(data, 0, data.Length);
                requestStream.Flush();
                requestStream.Close();
                // GetResponse throws a WebException for error status codes, so those also reach
                // the catch and give null.
                HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                string responseResult = string.Empty;
                Encoding respEncode = Encoding.GetEncoding("UTF-8");
                StreamReader reader = new StreamReader(httpWebResponse.GetResponseStream(), respEncode);
                responseResult = reader.ReadToEnd();
                reader.Close();
                httpWebResponse.Close();
                return responseResult;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("恩施兴福支付发起POST请求失败,错误码:{0}", ex.ToString()));
                return null;
            }
            finally
            {
                // Abort runs on success and failure alike, releasing the request after the body
                // has been read or the error logged.
                if (httpWebRequest != null)
                    httpWebRequest.Abort();
            }
        }

        /// <summary>
        /// 参数排序
        /// </summary>
        /// <returns></returns>
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            try
            {
                string[] keys = paramsMap.Keys.ToArray();
                // Ordinal sorting compares character codes, so uppercase keys come first:
                // {"b":"2","A":"1"} gives "A=1&b=2".
                Array.Sort(keys, string.CompareOrdinal);
                StringBuilder paramBuilder = new StringBuilder();
                foreach (string key in keys)
                {
                    // Values are trimmed; a null value throws here, and the method returns null.
                    string value = paramsMap[key].Trim();
                    paramBuilder.Append(key + "=" + value + "&");
                }
                // Trim('&') removes the trailing separator, and would also strip an '&' at the
                // very start or end of the string.
                return paramBuilder.ToString().Trim('&');
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("恩施兴福支付业务请求数据按ASCII码排序失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// AES/SM4加密
        /// ECB方式
        /// </summary>
        /// <returns></returns>
        public static string Encrypt(string content)
        {
            byte[] srcBytes = Encoding.UTF8.GetBytes(content);
            // The UTF-8 bytes of the configured key are the cipher key: AES accepts 16, 24 or 32
            // bytes, and SM4 uses 16.
            key = Encoding.UTF8.GetBytes(ESXFPayBLL.key);
            if (encryptMode == EncryptMode.AES_ECB_PKCS5Padding)
            {
                // PKCS7 with the default 16-byte block pads the same way as PKCS5; the ciphertext
                // is returned as Base64.
                return Convert.ToBase64String(new RijndaelManaged { Key = key, Mode = CipherMode.ECB, Padding = PaddingMode.PKCS7 }.CreateEncryptor().TransformFinalBlock(srcBytes, 0, srcBytes.Length));
            }
            else if (encryptMode == EncryptMode.SM4_ECB_PKCS5Padding)
            {
                SM4Context ctx = new SM4Context();
                ctx.isPadding = true;
                ctx.mode = SM4.SM4_ENCRYPT;

                SM4 sm4 = new SM4();
                sm4.sm4_setkey_enc(ctx, key);
                byte[] encrypted = sm4.sm4_crypt_ecb(ctx, srcBytes);
                return Convert.ToBase64String(encrypted);
            }
            else
            {
                throw new Exception("当前版本仅支持AES_ECB_PKCS5Padding与SM4_ECB_PKCS5Padding加密算法");
            }
        }

        /// <summary>
        /// AES/SM4解密
        /// ECB方式
        /// </summary>
        /// <returns></returns>
        public static string Decrypt(string content)
        {
            // The input must be Base64; invalid text throws FormatException, which this method
            // does not catch.
            byte[] srcBytes = Convert.FromBase64String(content);
            // Uses the key from the last Encrypt and the mode from SameParmer, so a reply is
            // decrypted with the same settings as its request.
            if (encryptMode == EncryptMode.AES_ECB_PKCS5Padding)
            {
                byte[] dstData = new RijndaelManaged { Key = key, Mode = CipherMode.ECB, Padding = PaddingMode.PKCS7 }.CreateDecryptor().TransformFinalBlock(srcBytes, 0, srcBytes.Length);
                return Encoding.UTF8.GetString(dstData);
            }
            else if (encryptMode == EncryptMode.SM4_ECB_PKCS5Padding)
            {
                SM4Context ctx = new SM4Context();
                ctx.isPadding = true;
                ctx.mode = SM4.SM4_DECRYPT;
                SM4 sm4 = new SM4();
                sm4.sm4_setkey_dec(ctx, key);
                byte[] decrypted = sm4.sm4_crypt_ecb(ctx, srcBytes);
                return Encoding.UTF8.GetString(decrypted);
            }
            else
            {
                throw new Exception("当前版本仅支持AES_ECB_PKCS5Padding与SM4_ECB_PKCS5Padding加密算法");
            }
        }

        /// <summary>
        /// RSA私钥签名
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string Sign(string data)
        {
            // Loads the pfx from signCert and signCertPwd on every call.
            RSACryptoServiceProvider privateKey = GetPrivateKey();
            RSACryptoServiceProvider p1 = new RSACryptoServiceProvider();
            RSAParameters p2 = privateKey.ExportParameters(true);
            p1.ImportParameters(p2);
            string result;
            if (signMode == SignMode.MD5withRSA)
            {

                using (MD5CryptoServiceProvider sha1 = new MD5CryptoServiceProvider())
                {
                    // Signs the UTF-8 bytes of data, here the Base64 ciphertext, over an MD5
                    // digest, and returns the signature as Base64.
                    result = Convert.ToBase64String(privateKey.SignData(Encoding.UTF8.GetBytes(data), sha1));
                }
            }
            else
            {
                // Any other signMode throws, which the request methods catch and turn into null.
                throw new Exception("当前版本仅支持MD5withRSA签名算法");
            }
            return result;
        }

        private static RSACryptoServiceProvider GetPrivateKey()
        {
            // MachineKeySet keeps the imported key in the machine key store instead of the user
            // profile; Exportable allows Sign's ExportParameters(true) to read the private
            // parameters.
            X509Certificate2 x509Certificate2 = new X509Certificate2(signCert, signCertPwd, X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable);
            // The cast throws InvalidCastException if the private key is not an
            // RSACryptoServiceProvider; a certificate without a private key yields null, and Sign
            // then fails on it.
            return (RSACryptoServiceProvider)x509Certificate2.PrivateKey;
        }

        // 验签数据
        public static bool Verify(string srcString, string signString, X509Certificate2 x509Certificate2)
        {
            // Checks an MD5withRSA signature over the UTF-8 bytes of srcString, the counterpart of
            // Sign; signString must be Base64, and a null certificate throws.
            return (x509Certificate2.PublicKey.Key as RSACryptoServiceProvider)
                .VerifyData(Encoding.UTF8.GetBytes(srcString), "MD5", Convert.FromBase64String(signString));
        }

        // 根据验签证书获取验签钥秘
        public static X509Certificate2 GetPublicKeyByCert(string certFilePath)
        {
            try
            {
                // Loads a public certificate file; any failure to load is logged and returns null,
                // which Verify cannot accept.
                return new X509Certificate2(certFilePath);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("恩施兴福支付业务获取验签证书失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 分解data字段
        /// </summary>
        public static RetrununifiedOrderClass DecodeDataContent(string signedContent)
        {
            string respStr = "";
            // A null or empty reply, as from a failed httpPost, returns null without parsing.
            if (!string.IsNullOrEmpty(signedContent))
            {
                // JObject.Parse throws on text that is not JSON; this method has no catch, so the
                // exception reaches the caller.
                JObject jobResp = JObject.Parse(signedContent);
                if (jobResp != null)
                {

                    // Concatenating with an empty string turns a missing data field into an empty
                    // string rather than null.
                    respStr = jobResp["data"] + "";
                    respStr = Decrypt(respStr);
                    JsonFile<RetrununifiedOrderClass> json = new JsonFile<RetrununifiedOrderClass>();
                    // A null result from the mapping is returned as null.
                    RetrununifiedOrderClass root = json.GetInstanceByStr(respStr);
                    if (root != null)
                    {
                        return root;
                    }
                    else return null;
                }
            }
            return null;
        }

        // 响应报文转为Dictionary结构
        public static Dictionary<string, Object> Response2Dict(string srcContent)
        {
            Dictionary<string, Object> dicm = new Dictionary<string, Object>();
            // Splits on every '&', then on the first '=' only: "a=1&b=x=y&c" gives a="1", b="x=y"
            // and c mapped to a new object.
            string[] keyValues = srcContent.Split(CONNECTOR.ToCharArray());
            foreach (string keyValue in keyValues)
            {
                string[] kvalue = keyValue.Split(ASSIGNMENT.ToCharArray(), 2);
                if (kvalue.Length == 2)
                {
                    // Assigning through the indexer lets a repeated key overwrite the earlier
                    // value instead of throwing.
                    dicm[kvalue[0]] = kvalue[1];
                }
                else
                {
                    dicm[kvalue[0]] = new Object();
                }
            }
            return dicm;
        }

        /// <summary>
        /// 响应报文验签内容检核
        /// </summary>
        /// <param name="signedContent"></param>
        /// <returns></returns>
        private static bool isValidContent(string signedContent)
        {

            bool result = false;
            try
            {
                // "signType=" does not contain "sign=", so the text must carry a separate sign
                // field as well as a signType field.
                if (signedContent.Contains(SNDTLESIGN + ASSIGNMENT)
                    && signedContent.Contains(SNDTLESIGNTYPE + ASSIGNMENT))
                {
                    int indx = signedContent.IndexOf(SNDTLESIGNTYPE + ASSIGNMENT);
                    // Only the text from "signType=" onward is searched for "RSA":
                    // "sign=x&signType=RSA" passes, while "sign=x&signType=MD5" fails and is
                    // logged.
                    if (signedContent.Substring(indx).Contains(ENCRYPTMETHOD))
                    {
                        result = true;
                    }
                    else
                    {
                        Log.SaveLogOnlinePay(string.Format("恩施兴福支付业务,isValidContent Invalid Sign Method!"));
                    }
                }
            }
            catch (Exception)
            {
                // A null signedContent throws at Contains and is reported as false.
                result = false;
            }
            return result;
        }
        #endregion
    }
}
