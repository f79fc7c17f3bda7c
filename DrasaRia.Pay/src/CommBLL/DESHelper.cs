/*
 * Provides two static string helpers. AesEncrypt encrypts UTF-8 text with DES under a fixed key
 * used as both key and IV, and returns Base64, or an empty string on any error.
 * CompressWithJsonNet writes the string as a JSON string value into a GZip stream and returns the
 * compressed bytes.
 */
using Newtonsoft.Json;
using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Linq;
using System.IO.Compression;

namespace DrasaRia.Pay.CommBLL
{
    /// <summary>
    /// des加密解密
    /// </summary>
    public class DESHelper
    {

        public static string AesEncrypt(string pToEncrypt)
        {
            try
            {
                string skey = "CHANGEME".Trim();
                using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
                {
                    byte[] inputByteArray = Encoding.UTF8.GetBytes(pToEncrypt);
                    ///建立加密对象的密钥和偏移量，此值重要，不能修改 
                    //DES加密的key必须是8位,偏移量必须是字符是8位
                    des.Key = ASCIIEncoding.ASCII.GetBytes(skey);
                    // The same bytes serve as key and IV, and DES needs exactly 8 bytes. A key of
                    // any other length throws and ends in the catch.
                    des.IV = ASCIIEncoding.ASCII.GetBytes(skey);
                    MemoryStream ms = new MemoryStream();
                    using (CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(inputByteArray, 0, inputByteArray.Length);
                        // FlushFinalBlock writes the final padded block, and without it the last
                        // partial block would be lost.
                        cs.FlushFinalBlock();
                        cs.Close();
                    }
                    string cipherText = Convert.ToBase64String(ms.ToArray());
                    ms.Close();
                    return cipherText;
                }
            }
            catch
            {
                // Any exception, including null input to GetBytes, produces an empty string
                // instead of throwing.
                return string.Empty;
            }
        }

        /// <summary>
        /// 使用Json.NET序列化并压缩字符串
        /// </summary>
        /// <param name="jsonString"></param>
        /// <returns></returns>
        public static byte[] CompressWithJsonNet(string jsonString)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                // leaveOpen keeps the MemoryStream usable after the GZip stream is disposed. That
                // disposal writes the GZip trailer, so ToArray must run only after it.
                using (GZipStream zipStream = new GZipStream(stream, CompressionMode.Compress, true))
                {
                    using (StreamWriter writer = new StreamWriter(zipStream))
                    {
                        JsonTextWriter jsonTextWriter = new JsonTextWriter(writer);
                        jsonTextWriter.Formatting = Formatting.None;
                        // The input is serialized as a JSON string, so it is quoted and escaped,
                        // not parsed as JSON.
                        new JsonSerializer().Serialize(jsonTextWriter, jsonString);
                        jsonTextWriter.Flush();
                    }
                }
                return stream.ToArray();
            }
        }
    }
}
