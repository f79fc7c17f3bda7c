/*
 * Implements the HLB transport and cipher primitives. These are a bearer-authenticated JSON POST,
 * 3DES-ECB encryption with zero padding and uppercase hex output, the matching hex decode and
 * decryption that strips trailing zero bytes, and an uppercase MD5 digest. The string wrappers
 * EncryptECB(string,string) and DecryptECBExend chain GenerateKey, the byte-level cipher and the
 * hex converters. Both wrappers log exceptions and return an empty string, which HLBPayBLL checks
 * for. Encryption and decryption must receive the same key string, since GenerateKey derives the
 * 24-byte key from it deterministically.
 */
using DrasaRia.TLog;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace DrasaRia.Pay.HLBBLL
{
    /// <summary>
    /// 合利宝支付辅助类
    /// </summary>
    public class HLBHelper
    {
        /// <summary>
        /// 合利宝Http post请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string httpPost(string url, byte[] data, string key)
        {
            HttpWebRequest request = null;
            string returnStr = string.Empty;
            // Setting ServicePointManager.SecurityProtocol here changes the allowed protocols for
            // the whole process, not only for this request.
            try
            {
                //设置开启Tls1.0，1.1和1.2 安全协议;.net40需引入包：Microsoft.Bcl.Async
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                //创建请求
                request = (HttpWebRequest)WebRequest.Create(url);
                request.KeepAlive = false;
                request.Method = "POST";
                request.ContentType = "application/json;charset=utf-8";
                request.Headers.Add("Authorization", string.Format("Bearer {0}", key));
                request.ContentLength = data.Length;
                // Expect100Continue is turned off on the service point, so the body is sent right
                // after the headers instead of waiting for a 100 Continue reply.
                request.ServicePoint.Expect100Continue = false;
                // The using blocks close the request stream before GetResponse is called and
                // dispose the response and reader even when reading throws.
                using (Stream writer = request.GetRequestStream())
                {
                    writer.Write(data, 0, data.Length);
                    writer.Flush();
                }

                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    Encoding encoding = Encoding.GetEncoding("UTF-8");
                    using (StreamReader streamReader = new StreamReader(response.GetResponseStream(), encoding))
                    {
                        returnStr = streamReader.ReadToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("合利宝支付发起POST请求失败,错误码:{0}", ex.ToString()));
            }
            finally
            {
                if (request != null)
                {
                    request.Abort();
                }
            }
            return returnStr;
        }
        /// <summary>
        /// ECB解密
        /// </summary>
        /// <param name="key"></param>
        /// <param name="encryptedData"></param>
        /// <returns></returns>
        public static byte[] DecryptECB(string key, byte[] encryptedData)
        {
            var keyBytes = GenerateKey(key);
            using (var tdes = new TripleDESCryptoServiceProvider())
            {
                tdes.Key = keyBytes;
                tdes.Mode = CipherMode.ECB;
                // With no padding mode, the ciphertext length must be a multiple of 8 bytes, or
                // TransformFinalBlock throws.
                tdes.Padding = PaddingMode.None;
                var result = tdes.CreateDecryptor().TransformFinalBlock(encryptedData, 0, encryptedData.Length);

                // remove padding
                int length = result.Length;
                // Trailing 0x00 bytes are taken as the zero padding added by ZeroPadding, so
                // genuine trailing zeros in the plaintext are dropped too; 16 decrypted bytes
                // ending in three zeros yield 13 bytes.
                while (length > 0 && result[length - 1] == 0)
                {
                    length--;
                }
                var resultWithoutPadding = new byte[length];
                Array.Copy(result, resultWithoutPadding, length);

                return resultWithoutPadding;
            }
        }
        /// <summary>
        /// Derives the 24-byte key from the UTF-8 bytes of key. Longer keys are cut to 24 bytes,
        /// and shorter ones are filled by repeating from their first byte, so a 16-byte key K1K2
        /// becomes K1K2K1. The fill index i - keyBytes.Length must stay inside keyBytes, so a key
        /// under 12 bytes, an empty one included, throws IndexOutOfRangeException.
        /// </summary>
        private static byte[] GenerateKey(string key)
        {
            var keyBytes = Encoding.UTF8.GetBytes(key);
            var bytes = new byte[24];

            // copy keyBytes
            Array.Copy(keyBytes, 0, bytes, 0, Math.Min(keyBytes.Length, 24));

            if (keyBytes.Length < 24)
            {
                for (int i = keyBytes.Length; i < 24; i++)
                {
                    bytes[i] = keyBytes[i - keyBytes.Length];
                }
            }
            return bytes;
        }
        /// <summary>
        /// ECB加密
        /// </summary>
        /// <param name="key"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static byte[] EncryptECB(string key, byte[] data)
        {
            var keyBytes = GenerateKey(key);
            using (var tdes = new TripleDESCryptoServiceProvider())
            {
                tdes.Key = keyBytes;
                tdes.Mode = CipherMode.ECB;
                tdes.Padding = PaddingMode.None;
                ICryptoTransform encryptor = tdes.CreateEncryptor();
                // BlockSize is in bits, so 64 / 8 gives the 8-byte block the data is zero-padded
                // to, since the transform itself adds no padding.
                var newData = ZeroPadding(data, tdes.BlockSize / 8);
                return encryptor.TransformFinalBlock(newData, 0, newData.Length);
            }
        }
        /// <summary>
        /// ECB加密处理
        /// </summary>
        /// <param name="data"></param>
        /// <param name="blockSize"></param>
        /// <returns></returns>
        private static byte[] ZeroPadding(byte[] data, int blockSize)
        {
            // Rounds the length up to the next multiple of blockSize: 13 bytes with blockSize 8
            // gives (13 + 7) / 8 * 8 = 16, 16 stays 16 with no extra block, and 0 stays 0; the
            // fresh array is zeroed, so its tail is the padding.
            var paddedData = new byte[(data.Length + blockSize - 1) / blockSize * blockSize];
            Array.Copy(data, paddedData, data.Length);
            return paddedData;
        }
        /// <summary>
        /// 将byte[]转换为字符串
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static string ParseByte2HexStr(byte[] bytes)
        {
            // Output is two uppercase hex digits per byte, twice the input length.
            StringBuilder hexString = new StringBuilder(bytes.Length * 2);
            foreach (var b in bytes)
            {
                hexString.AppendFormat("{0:x2}", b);
            }
            return hexString.ToString().ToUpper();
        }
        /// <summary>
        /// 合利宝3DES加密
        /// </summary>
        /// <param name="strKey"></param>
        /// <param name="strData"></param>
        /// <returns></returns>
        public static string EncryptECB(string strKey, string strData)
        {
            try
            {
                // Plaintext is UTF-8 encoded before encryption; DecryptECBExend reverses the steps
                // with hex decoding and then UTF-8 decoding.
                return ParseByte2HexStr(EncryptECB(strKey, Encoding.UTF8.GetBytes(strData)));
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("合利宝3DES加密失败,错误码:{0}", ex.ToString()));
                return string.Empty;
            }
        }
        /// <summary>
        /// 合利宝3DES解密（扩展的)
        /// </summary>
        /// <param name="key"></param>
        /// <param name="encryptedData"></param>
        /// <returns></returns>
        public static string DecryptECBExend(string key, string encryptedData)
        {
            try
            {
                // A bad hex string, a ciphertext that is not a multiple of 8 bytes or a key under
                // 12 bytes all end here as a logged exception and an empty string.
                return Encoding.UTF8.GetString(DecryptECB(key, ParseHexStr2Byte(encryptedData)));
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("合利宝3DES解密失败,错误码:{0}", ex.ToString()));
                return string.Empty;
            }

        }
        /// <summary>
        /// 把16进制数据转化为字节数组
        /// </summary>
        /// <param name="hexStr"></param>
        /// <returns></returns>
        public static byte[] ParseHexStr2Byte(string hexStr)
        {
            hexStr = hexStr.ToUpper();
            int length = hexStr.Length;
            byte[] bytes = new byte[length / 2];
            // Each pair of characters forms one byte; an odd length makes the last Substring
            // throw, and a non-hex pair makes Convert.ToByte throw FormatException.
            for (int i = 0; i < length; i += 2)
            {
                bytes[i / 2] = Convert.ToByte(hexStr.Substring(i, 2), 16);
            }
            return bytes;
        }

        /// <summary>
        /// 签名字符
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string MD5Encrypt(string str)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] bytes = Encoding.UTF8.GetBytes(str);
                byte[] result = md5.ComputeHash(bytes);
                StringBuilder sb = new StringBuilder();
                foreach (byte t in result)
                {
                    // X2 yields uppercase digits directly, so the 32-character result has the same
                    // form as the HKMQ helper's signature.
                    sb.Append(t.ToString("X2"));
                }
                return sb.ToString();
            }
        }
    }
}
