/*
 * Signs text with an RSA private key supplied as base64 PKCS#8. Sign gets a provider from
 * DecodePrivateKeyInfo, encodes content with the named charset, signs it with the digest algorithm
 * named by signType, and returns the signature as base64. DecodePrivateKeyInfo parses the key with
 * BouncyCastle and imports it into a provider that the caller then owns and disposes.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;

namespace DrasaRia.Pay.JHFBLL
{
    /// <summary>
    /// RSA私钥签名(可选摘要算法)
    /// </summary>
    public class JHFHelperExent
    {
        /// <summary>
        /// 用PKCS#8私钥(base64)对content签名,signType为摘要算法名(如SHA1),返回base64
        /// </summary>
        public static string Sign(string privateKey, string content, string charset, string signType)
        {
            using (RSACryptoServiceProvider rsa = DecodePrivateKeyInfo(privateKey))
            {
                return Convert.ToBase64String(rsa.SignData(Encoding.GetEncoding(charset).GetBytes(content), signType));
            }
        }

        /// <summary>
        /// PKCS#8私钥(base64)转RSACryptoServiceProvider
        /// </summary>
        public static RSACryptoServiceProvider DecodePrivateKeyInfo(string privateKey)
        {
            // The cast accepts only a CRT private key, and any other key type throws. Trim strips
            // surrounding whitespace before the base64 decode.
            RsaPrivateCrtKeyParameters keyParameters = (RsaPrivateCrtKeyParameters)PrivateKeyFactory.CreateKey(Convert.FromBase64String(privateKey.Trim()));
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            rsa.ImportParameters(DotNetUtilities.ToRSAParameters(keyParameters));
            return rsa;
        }
    }
}
