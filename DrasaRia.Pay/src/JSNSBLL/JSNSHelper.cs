/*
 * Sends JSON payloads over HTTP(S) and supplies the SM2 and SM4 routines used to sign and encrypt
 * them. httpPost makes one blocking attempt. httpPostExtend delegates to HttpPostAsync, which
 * tries up to four times. Both HTTP paths overwrite process-wide ServicePointManager settings
 * before sending, so the values set last apply to every HttpWebRequest in the process. Sign and
 * EncryptSM2 take keys as bare Base64 DER, with GetPublicKeyFromPem building the parameters
 * EncryptSM2 needs, while EncryptEcbPadding and DecryptEcbPadding share ProcessEcb for SM4 with
 * PKCS7 padding. Most methods log failures and return null instead of throwing.
 */
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TLog;
using Newtonsoft.Json;
using Org.BouncyCastle.Asn1.GM;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;


namespace DrasaRia.Pay.JSNSBLL
{
    public class JSNSHelper
    {
        /// <summary>
        /// 证书验证回调
        /// </summary>
        private static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            // Accepts a certificate only when the platform reported no policy error, so a name
            // mismatch, an untrusted chain or a missing certificate fails the TLS handshake and
            // surfaces as an exception from the request.
            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }

        /// <summary>
        /// 江苏农商发起Post请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string httpPost(string url, byte[] data)
        {
            // Declared outside the try so the finally block can still reach the request and abort
            // it, whichever way the exchange ended.
            HttpWebRequest httpWebRequest = null;
            try
            {
                GC.Collect();
                // 设置证书验证回调
                ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(ValidateServerCertificate);
                // WebRequest.Create yields an HttpWebRequest only for http and https URLs; for
                // another scheme the as-cast gives null, the next line throws, and the catch turns
                // that into a null result.
                httpWebRequest = (WebRequest.Create(url) as HttpWebRequest);
                httpWebRequest.KeepAlive = false;
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/json";
                // ContentLength is fixed up front, so exactly data.Length bytes must be written
                // below; a null data array throws here and also ends in null.
                httpWebRequest.ContentLength = data.Length;
                Stream requestStream = httpWebRequest.GetRequestStream();
                requestStream.Write(data, 0, data.Length);
                requestStream.Flush();
                // GetResponse throws a WebException for a non-success status, so an error reply
                // never reaches the reader and the caller only gets null after the log entry.
                HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                string responseText = string.Empty;
                Encoding encoding = Encoding.GetEncoding("UTF-8");
                StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream(), encoding);
                responseText = streamReader.ReadToEnd();
                requestStream.Close();
                streamReader.Close();
                httpWebResponse.Close();
                return responseText;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("江苏农商支付发起POST请求失败,错误码:{0}", ex.ToString()));
                return null;
            }
            finally
            {
                if (httpWebRequest != null)
                {
                    // Abort runs on every path once the request exists, success included, so the
                    // connection is dropped rather than kept for reuse, in line with KeepAlive =
                    // false.
                    httpWebRequest.Abort();
                }
            }
        }

        #region 乐刷POST请求

        /// <summary>
        /// 乐刷支付发起POST请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public async static Task<string> httpPostExtend(string url, byte[] data)
        {
            try
            {

                // HttpPostAsync catches request failures inside its own retry loop, so this catch
                // sees only what escapes that loop; a body left unset after four failed attempts
                // is passed through as HttpPostAsync returns it, not turned into null.
                string returnData = await HttpPostAsync(url, data);
                return returnData;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("乐刷发起POST请求失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }
        /// <summary>
        /// Returns the first response body read in full. Each failed attempt, the fourth included,
        /// waits five seconds before logging its attempt number, so four failures cost at least 20
        /// seconds before lcHtml is returned with its initial value.
        /// </summary>
        public static async Task<string> HttpPostAsync(string url, byte[] data)
        {
            string lcHtml = string.Empty;
            int retries = 4;
            for (int i = 1; i <= retries; i++)
            {
                // Both ServicePointManager assignments below are process-wide. The callback
                // replaces any other validation hook, and SecurityProtocol replaces the whole
                // protocol set rather than adding to it. After the first attempt, new connections
                // anywhere in the process, httpPost's included, offer only TLS 1.2.
                try
                {
                    // 设置证书验证回调
                    ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(ValidateServerCertificate);
                    // 启用 TLS 1.2
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    HttpWebRequest request = (WebRequest.Create(url) as HttpWebRequest);
                    request.KeepAlive = false;
                    request.Method = "POST";
                    request.ContentType = "application/json;charset=UTF-8";
                    request.ContentLength = data.Length;
                    // The using block closes the request stream before the response is requested,
                    // which ends the body whose length was declared above.
                    using (Stream requestStream = await request.GetRequestStreamAsync())
                    {
                        requestStream.Write(data, 0, data.Length);
                        requestStream.Flush();
                    }
                    // A non-success status throws a WebException here, which counts as a failed
                    // attempt and starts the five-second wait.
                    var responseTask = await request.GetResponseAsync();
                    using (HttpWebResponse response = (HttpWebResponse)responseTask)
                    {
                        using (StreamReader streamReader = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding("UTF-8")))
                        {
                            lcHtml = await streamReader.ReadToEndAsync();
                            // break sits inside both using blocks, so the reader and response are
                            // disposed as the loop exits; only a fully read body stops the
                            // retries.
                            break; // 请求成功，跳出循环
                        }
                    }
                }
                catch (Exception ex)
                {
                    await Task.Delay(5000); // 请求失败，等待5秒后重试
                    Log.SaveLogOnlinePay(string.Format("江苏农商行发起POST请求失败,错误码:{0},每5秒重链一次,第{1}次", ex.ToString(), i));
                }
            }
            return lcHtml;

        }


        #endregion

        /// <summary>
        /// 基类共通域-时间戳，Unix时间，从1970年开始到当前时间的秒值
        /// </summary>
        /// <returns></returns>
        public static long getTimespan()
        {
            // The epoch value has no time zone and is compared only by ticks, so the current local
            // time is converted to UTC first. Integer division then drops the fraction:
            // 905,000,000 ticks past the epoch, at 10,000,000 ticks per second, gives 90.
            var start = new DateTime(1970, 1, 1);
            DateTime dateTime = DateTime.Now;
            DateTime utcDateTime = dateTime.ToUniversalTime();
            long ts = (utcDateTime.Ticks - start.Ticks) / TimeSpan.TicksPerSecond;
            return ts;
        }

        #region sm2 签名 加密
        /// <summary>
        /// 根据私钥对明文使用SM2算法签名并转化为base64编码字符串
        /// </summary>
        /// <param name="plainText">明文</param>
        /// <param name="privateKeyPEM">私钥base64字符串</param>
        /// <returns>签名base64字符串</returns>
        public static string Sign(byte[] plainText, string privateKeyPEM)
        {
            try
            {
                // The key must be the bare Base64 of a DER PKCS#8 private key. A key of another
                // type fails the cast, and that error, like bad Base64, is logged and turned into
                // null.
                ECPrivateKeyParameters privateKey = (ECPrivateKeyParameters)PrivateKeyFactory.CreateKey(Convert.FromBase64String(privateKeyPEM));
                // SignerUtilities resolves this identifier to a signer that hashes with SM3
                // itself, so the raw plain text is fed in rather than a precomputed digest.
                ISigner signer = SignerUtilities.GetSigner(GMObjectIdentifiers.sm2sign_with_sm3);
                signer.Init(true, privateKey);
                signer.BlockUpdate(plainText, 0, plainText.Length);
                return Convert.ToBase64String(signer.GenerateSignature());
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay($"SM2WithSM3签名失败: {ex}");
                return null;
            }
        }

        /// <summary>
        /// 由公钥base64字符串(SubjectPublicKeyInfo)得到SM2公钥参数
        /// </summary>
        public static ECPublicKeyParameters GetPublicKeyFromPem(string publicKeyPEM)
        {
            // There is no try/catch here: PEM header lines, bad Base64 or a non-EC key throw
            // straight to the caller, because Convert.FromBase64String accepts only the bare
            // Base64 body.
            return (ECPublicKeyParameters)PublicKeyFactory.CreateKey(Convert.FromBase64String(publicKeyPEM));
        }

        /// <summary>
        /// A fresh SecureRandom supplies the random part of each encryption, so the same data gives
        /// a different ciphertext every call. Only InvalidCipherTextException is caught; other
        /// exceptions, such as from a null data array, reach the caller.
        /// </summary>
        public static string EncryptSM2(byte[] data, ECPublicKeyParameters publicKey)
        {
            try
            {
                var engine = new SM2Engine();
                SecureRandom random = new SecureRandom();
                engine.Init(true, new ParametersWithRandom(publicKey, random));
                return Convert.ToBase64String(engine.ProcessBlock(data, 0, data.Length));
            }
            catch (InvalidCipherTextException ex)
            {
                Log.SaveLogOnlinePay($"SM2签名失败: {ex}");
                return null;
            }
        }

        /// <summary>
        /// Output is always whole 16-byte blocks: 20 input bytes pad to 32, and 32 bytes gain a
        /// full padding block to reach 48. A key other than 16 bytes is rejected by the engine with
        /// an exception this catch does not handle.
        /// </summary>
        public static string EncryptEcbPadding(byte[] key, byte[] data)
        {
            try
            {
                return Convert.ToBase64String(ProcessEcb(true, key, data));
            }
            catch (InvalidCipherTextException ex)
            {
                Log.SaveLogOnlinePay($"SM4加密失败,失败描述:{ex.ToString()}");
                return null;
            }
        }

        /// <summary>
        /// Expects raw cipher bytes, not the Base64 text EncryptEcbPadding returns, and reads the
        /// result as UTF-8. Bad padding after decryption, as a wrong key usually produces, raises
        /// InvalidCipherTextException and gives null.
        /// </summary>
        public static string DecryptEcbPadding(byte[] key, byte[] cipherText)
        {
            try
            {
                return Encoding.UTF8.GetString(ProcessEcb(false, key, cipherText));
            }
            catch (InvalidCipherTextException ex)
            {
                Log.SaveLogOnlinePay($"SM4解密失败,失败描述:{ex.ToString()}");
                return null;
            }
        }

        /// <summary>
        /// Pass-through wrapper: each ProcessBlock call transforms one block on its own with no
        /// chaining. When used inside the padded cipher in ProcessEcb, this makes the cipher run in
        /// ECB mode under a name ending in /ECB.
        /// </summary>
        private class EcbBlockProcessor : IBlockCipher
        {
            private readonly IBlockCipher _engine;
            public EcbBlockProcessor(IBlockCipher engine)
            {
                _engine = engine;
            }

            public string AlgorithmName => _engine.AlgorithmName + "/ECB";
            public int GetBlockSize()
            {
                return _engine.GetBlockSize();
            }

            public void Init(bool forEncryption, ICipherParameters parameters)
            {
                _engine.Init(forEncryption, parameters);
            }

            public int ProcessBlock(byte[] input, int inOff, byte[] output, int outOff)
            {
                return _engine.ProcessBlock(input, inOff, output, outOff);
            }

            public void Reset()
            {
                _engine.Reset();
            }

            public bool IsPartialBlockOkay => false;
        }

        /// <summary>
        /// Builds a new cipher for every call, so no cipher state is shared between calls or
        /// threads.
        /// </summary>
        private static byte[] ProcessEcb(bool encrypt, byte[] key, byte[] input)
        {
            var cipher = new PaddedBufferedBlockCipher(new EcbBlockProcessor(new SM4Engine()), new Pkcs7Padding());
            var keyParameter = new KeyParameter(key);
            cipher.Init(encrypt, keyParameter);
            try
            {
                // GetOutputSize is exact when encrypting but only an upper bound when decrypting,
                // since the padding length is unknown until DoFinal.
                var buffer = new byte[cipher.GetOutputSize(input.Length)];
                var length = cipher.ProcessBytes(input, 0, input.Length, buffer, 0);
                // DoFinal writes the padded last block when encrypting, or checks and strips the
                // padding when decrypting, and returns how many bytes it wrote.
                length += cipher.DoFinal(buffer, length);
                // Decryption is the case that lands here: 32 cipher bytes whose plain text ends in
                // twelve 0x0C padding bytes give length 20, so 20 bytes are copied out.
                if (length < buffer.Length)
                {
                    var result = new byte[length];
                    Buffer.BlockCopy(buffer, 0, result, 0, length);
                    return result;
                }

                return buffer;
            }
            finally
            {
                cipher.Reset();
            }
        }

        #endregion

    }
}
