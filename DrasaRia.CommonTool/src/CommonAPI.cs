using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Encodings;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Security;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace DrasaRia.CommonTool
{
    /// <summary>
    /// 云后台接口公共方法: the current skin, signing (MD5), timestamps and RSA encryption with the
    /// cloud's public key.
    /// </summary>
    public class CommonAPI
    {
        /// <summary>
        /// 当前皮肤 ("1" 草原绿, "2" 钻, "3" 蓝)
        /// </summary>
        public static string Pifu { get; set; } = "3";

        /// <summary>
        /// 窗口标题栏颜色 "R,G,B"
        /// </summary>
        public static string HeaderColor { get; set; } = "0,153,203";

        /// <summary>
        /// 云后台RSA公钥 (Base64 X.509 SubjectPublicKeyInfo), from App.config's YunRSAPublicKey
        /// </summary>
        public static string RSAPublicKey { get; } = System.Configuration.ConfigurationManager.AppSettings["YunRSAPublicKey"];

        /// <summary>
        /// MD5 of the UTF-8 bytes as 32 lower-case hex characters.
        /// </summary>
        public static string MD5ToString(string str)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(str ?? string.Empty));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// 当前时间戳(13位, 毫秒)
        /// </summary>
        public static string ConvertDateTimeToString()
        {
            return DateTimeOffset.Now.ToUnixTimeMilliseconds().ToString();
        }

        /// <summary>
        /// 时间戳(10位, 秒) of a local time.
        /// </summary>
        public static long ConvertDateTimeToInt(DateTime time)
        {
            return new DateTimeOffset(time).ToUnixTimeSeconds();
        }

        /// <summary>
        /// RSA (PKCS#1 v1.5) encryption of a text that fits in one block, Base64 result.
        /// </summary>
        public static string RSAEncrypt(string publicKey, string content)
        {
            IAsymmetricBlockCipher cipher = CreateCipher(publicKey);
            byte[] data = Encoding.UTF8.GetBytes(content);
            return Convert.ToBase64String(cipher.ProcessBlock(data, 0, data.Length));
        }

        /// <summary>
        /// RSA (PKCS#1 v1.5) encryption block by block, for a text longer than one block; the
        /// cipher blocks are joined and Base64 encoded as one.
        /// </summary>
        public static string RsaSectionEncrypt(string content, string publicKey)
        {
            IAsymmetricBlockCipher cipher = CreateCipher(publicKey);
            byte[] data = Encoding.UTF8.GetBytes(content);
            int blockSize = cipher.GetInputBlockSize();
            using (MemoryStream output = new MemoryStream())
            {
                for (int offset = 0; offset < data.Length; offset += blockSize)
                {
                    byte[] block = cipher.ProcessBlock(data, offset, Math.Min(blockSize, data.Length - offset));
                    output.Write(block, 0, block.Length);
                }
                return Convert.ToBase64String(output.ToArray());
            }
        }

        private static IAsymmetricBlockCipher CreateCipher(string publicKey)
        {
            IAsymmetricBlockCipher cipher = new Pkcs1Encoding(new RsaEngine());
            cipher.Init(true, PublicKeyFactory.CreateKey(Convert.FromBase64String(publicKey.Trim())));
            return cipher;
        }
    }
}
