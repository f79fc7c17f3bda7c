/*
 * Builds, signs and sends form-encoded POST requests for the 金燕e付 payment channel. MergeDictionary
 * combines two field maps, getParamSrc turns a map into the sorted text that HNNXSgin signs, and
 * httpPostExtend posts a map with up to four attempts. HNNXSgin gets its RSA key from
 * LoadPrivateKey, which either parses a PKCS#1 DER key by hand (DecodeRSAPrivateKey with
 * GetIntegerSize) or converts a PKCS#8 key through BouncyCastle into .NET XML key form. Failures
 * are logged through Log.SaveLogOnlinePay and turned into null or empty results rather than
 * exceptions, except in the key loaders, which rethrow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Http;
using System.Threading.Tasks;
using System.Net;
using DrasaRia.Common;
using System.Web;
using DrasaRia.TLog;
using System.IO;
using System.Security.Cryptography;
using DrasaRia.TData;

namespace DrasaRia.Pay.HNNXBLL
{
    /// <summary>
    /// 金燕e付Help类
    /// </summary>
    public class HNNXHelper
    {
        /// <summary>
        /// 发起POST请求
        /// </summary>
        /// <param name="url">请求url</param>
        /// <param name="map">请求体集合</param>
        /// <param name="requestHeades">请求头集合</param>
        /// <returns></returns>
        public async static Task<string> httpPostExtend(string url, Dictionary<string, string> map, Dictionary<string, string> requestHeades)
        {
            // Returns null only if something escapes HttpPostAsync, which catches request failures
            // itself and then yields an empty string.
            try
            {
                return await HttpPostAsync(url, map, requestHeades);
            }
            catch (Exception e)
            {
                Log.SaveLogOnlinePay(string.Format("河南农信发起POST请求失败,错误码:{0}", e.ToString()));
                return null;
            }
        }
        /// <summary>
        /// POST请求(最多请求4次)
        /// </summary>
        /// <param name="url">url</param>
        /// <param name="map">请求参数</param>
        /// <returns>Task<string></returns>
        public async static Task<string> HttpPostAsync(string url, Dictionary<string, string> map, Dictionary<string, string> requestHeades)
        {
            string lcHtml = string.Empty;
            // Each failed attempt waits 5 seconds, including the last one, so four failures cost
            // about 20 seconds of delay plus the request time before the empty result is returned.
            int retries = 4;
            for (int i = 1; i <= retries; i++)
            {
                try
                {
                    // This sets a process-wide ServicePointManager setting, so it affects every
                    // later connection in the process, not just this request.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;  //TLS 1.2

                    // A new request object is built on each attempt because an HttpWebRequest can
                    // only be sent once.
                    HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                    request.KeepAlive = false;

                    // Set values for the request back  
                    request.Method = "POST";
                    request.ContentType = "application/x-www-form-urlencoded";

                    // Content-Type is skipped because it is already set through
                    // request.ContentType, and HttpWebRequest.Headers.Add throws for that
                    // restricted header.
                    foreach (var headerItem in requestHeades)
                    {
                        if (headerItem.Key != "Content-Type")
                        {
                            request.Headers.Add(headerItem.Key, headerItem.Value);
                        }
                    }

                    StringBuilder sb = new StringBuilder();
                    var index = 0;
                    // Keys and values are URL-encoded, so a value containing '&' or '=' keeps
                    // the parsed form intact.
                    foreach (var item in map)
                    {
                        // The index puts '&' only between pairs, so {a=1, b=2} becomes "a=1&b=2"
                        // with no leading separator.
                        if (index > 0)
                        {
                            sb.AppendFormat("&{0}={1}", WebUtility.UrlEncode(item.Key), WebUtility.UrlEncode(item.Value));
                        }
                        else
                        {
                            sb.AppendFormat("{0}={1}", WebUtility.UrlEncode(item.Key), WebUtility.UrlEncode(item.Value));
                        }
                        index++;
                    }

                    // ContentLength must be the byte count of the UTF-8 body, not the character
                    // count, so it is taken from the encoded array.
                    byte[] postBody = Encoding.UTF8.GetBytes(sb.ToString());
                    request.ContentLength = postBody.Length;

                    using (Stream stream = await request.GetRequestStreamAsync())
                    {
                        stream.Write(postBody, 0, postBody.Length);
                        stream.Flush();
                    }

                    var response = await request.GetResponseAsync();

                    using (HttpWebResponse httpWebResponse = (HttpWebResponse)response)
                    {
                        Encoding srcode = Encoding.GetEncoding("UTF-8");
                        using (StreamReader myStreamReader = new StreamReader(httpWebResponse.GetResponseStream(), srcode))
                        {
                            lcHtml = await myStreamReader.ReadToEndAsync();
                            // Leaving the loop from inside the using blocks still disposes the
                            // reader and the response.
                            break;
                        }
                    }

                }
                catch (Exception e)
                {
                    // Any exception, whether a connection error, a non-success HTTP status raised
                    // as WebException or a read failure, triggers the next attempt.
                    await Task.Delay(5000);
                    Log.SaveLogOnlinePay(string.Format("河南农信发起POST请求失败,错误码:{0},每5秒重链一次,第{1}次", e.ToString(), i));
                }
            }
            // After four failed attempts this is still string.Empty, so callers must treat an
            // empty string as failure.
            return lcHtml;
        }
        /// <summary>
        /// 组拼签名原文，按照参数名称的字典升序拼成字符串
        /// </summary>
        /// <param name="paramsMap">字段字典</param>
        /// <returns></returns>
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            try
            {
                // Keys are sorted with ordinal comparison, so uppercase letters sort before
                // lowercase: {b=2, A=1, a=3} gives "A=1&a=3&b=2".
                string[] keys = paramsMap.Keys.ToArray();
                Array.Sort(keys, string.CompareOrdinal);
                StringBuilder prestr = new StringBuilder();
                foreach (string key in keys)
                {
                    // Each value is trimmed before joining; a null value throws here and the
                    // method returns null.
                    string val = paramsMap[key].Trim();
                    prestr.Append(key + "=" + val + "&");
                }
                // The trailing '&' from the last pair is removed; an empty map yields an empty
                // string.
                return prestr.ToString().Trim('&');
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// 合并两个字典集合
        /// </summary>
        /// <param name="first">第一个字典集合</param>
        /// <param name="second">第二个字典集合</param>
        /// <returns></returns>
        public static Dictionary<string, string> MergeDictionary(Dictionary<string, string> first, Dictionary<string, string> second)
        {
            try
            {
                // A null first map becomes an empty one; a null second map returns first as-is,
                // without removing the two keys below.
                if (first == null)
                    first = new Dictionary<string, string>();
                if (second == null)
                    return first;
                // These removals change the caller's own dictionary, not a copy.
                first.Remove("transCode");
                first.Remove("Content-Type");
                Dictionary<string, string> dic = new Dictionary<string, string>();
                // Entries from first are added before those from second, so on a shared key the
                // first map's value is kept; null values are dropped from both maps. Example:
                // first {k=1}, second {k=2, m=null} gives {k=1}.
                foreach (KeyValuePair<string, string> item in first)
                {
                    if (item.Value != null && !dic.ContainsKey(item.Key))
                    {
                        dic.Add(item.Key, item.Value);
                    }
                }
                foreach (KeyValuePair<string, string> item in second)
                {
                    if (item.Value != null && !dic.ContainsKey(item.Key))
                    {
                        dic.Add(item.Key, item.Value);
                    }
                }
                return dic;
            }
            catch (Exception e)
            {
                // Any failure is logged and yields null instead of a partial map.
                Log.SaveLogOnlinePay(string.Format("河南农信支付业务请求数据合并map失败,错误码:{0}", e.ToString()));
                return null;
            }
        }
        /// <summary>
        /// 加签
        /// </summary>
        /// <param name="privateKey">商户私钥</param>
        /// <param name="plse">签名原文</param>
        /// <returns></returns>
        public static string HNNXSgin(string privateKey, string plse)
        {
            try
            {
                // Passing "RSA" as the format sends LoadPrivateKey down its PKCS#8 branch, so the
                // configured key must be Base64 PKCS#8.
                using (var provider = LoadPrivateKey(privateKey, "RSA"))
                {
                    byte[] dataBytes = Encoding.UTF8.GetBytes(plse);
                    // SignData hashes the UTF-8 bytes with SHA-256 and signs with RSA PKCS#1 v1.5
                    // padding; the result is returned as lowercase hex.
                    byte[] signatureBytes = provider.SignData(dataBytes, "SHA256");
                    return ByteToHexStr(signatureBytes);
                }
            }
            catch (Exception e)
            {
                Log.SaveLogOnlinePay(string.Format("金燕e付支付加密失败,错误描述:{0}", e.ToString()));
                // Null signals any key-loading or signing failure to the caller.
                return null;
            }
        }
        /// <summary>
        /// 二进制字符串转16进制字符串
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static String ByteToHexStr(byte[] bytes)
        {
            String returnStr = "";
            if (bytes != null)
            {
                for (int i = 0; i < bytes.Length; i++)
                {
                    // Each byte becomes two lowercase hex digits, so {0x0A, 0xFF} gives "0aff"; a
                    // null array gives an empty string.
                    returnStr += bytes[i].ToString("x2");
                }
            }
            return returnStr;
        }
        /// <summary>
        /// 读取商户RSA私钥
        /// </summary>
        /// <param name="privateKeyStr">商户私钥</param>
        /// <param name="keyFormat">密钥格式(PKCS1/PKCS8)</param>
        /// <returns></returns>
        public static RSACryptoServiceProvider LoadPrivateKey(string privateKeyStr, string keyFormat)
        {

            string siginType = "RSA";
            // The length is counted in characters of the Base64 text, and the result is only used
            // by the PKCS1 branch to pick 1024 or 2048 bits.
            if (privateKeyStr.Length > 1024)
            {
                siginType = "RSA2";
            }
            if (keyFormat == "PKCS1")
            {
                return LoadPrivateKeyPKCS1(privateKeyStr, siginType);
            }
            else
            {
                return LoadPrivateKeyPKCS8(privateKeyStr);
            }
        }
        /// <summary>
        /// 读取PKCS1格式密钥
        /// </summary>
        /// <param name="privateKeyPemPkcs1"></param>
        /// <param name="signType"></param>
        /// <returns></returns>
        public static RSACryptoServiceProvider LoadPrivateKeyPKCS1(string privateKeyPemPkcs1, string signType)
        {
            // Invalid Base64 throws here, outside the try block.
            byte[] DataBuffer = Convert.FromBase64String(privateKeyPemPkcs1);
            try
            {
                // A null provider comes back when the DER header checks in DecodeRSAPrivateKey
                // fail.
                RSACryptoServiceProvider provider = DecodeRSAPrivateKey(DataBuffer, signType);
                return provider;
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        static RSACryptoServiceProvider DecodeRSAPrivateKey(byte[] privkey, string signType)
        {
            byte[] MODULUS, E, D, P, Q, DP, DQ, IQ;

            MemoryStream memoryStream = new MemoryStream(privkey);
            BinaryReader binaryReader = new BinaryReader(memoryStream);

            ushort usTemp = 0;
            int length = 0;
            try
            {
                // ReadUInt16 is little-endian, so 0x8130 matches bytes 30 81 (SEQUENCE with a
                // one-byte length) and 0x8230 matches 30 82 (two-byte length); the length itself
                // is skipped.
                usTemp = binaryReader.ReadUInt16();
                if (usTemp == 0x8130)
                {
                    binaryReader.ReadByte(); //advance 1 byte
                }
                else if (usTemp == 0x8230)
                {
                    binaryReader.ReadInt16(); //advance 2 bytes
                }
                else
                {
                    return null;
                }

                usTemp = binaryReader.ReadUInt16();
                // 0x0102 matches bytes 02 01, an INTEGER of length 1, whose value must be the
                // version byte 00 checked next.
                if (usTemp != 0x0102) //version number
                {
                    return null;
                }

                byte bt = binaryReader.ReadByte();
                if (bt != 0x00)
                {
                    return null;
                }

                // The eight integers are read in the fixed PKCS#1 order: modulus, public exponent,
                // private exponent, two primes, two CRT exponents, then the coefficient.
                length = GetIntegerSize(binaryReader);
                MODULUS = binaryReader.ReadBytes(length);

                length = GetIntegerSize(binaryReader);
                E = binaryReader.ReadBytes(length);
                
                length = GetIntegerSize(binaryReader);
                D = binaryReader.ReadBytes(length);

                length = GetIntegerSize(binaryReader);
                P = binaryReader.ReadBytes(length);

                length = GetIntegerSize(binaryReader);
                Q = binaryReader.ReadBytes(length);
                
                length = GetIntegerSize(binaryReader);
                DP = binaryReader.ReadBytes(length);
                
                length = GetIntegerSize(binaryReader);
                DQ = binaryReader.ReadBytes(length);

                length = GetIntegerSize(binaryReader);
                IQ = binaryReader.ReadBytes(length);

                // ------- create RSACryptoServiceProvider instance ----------------
                CspParameters CspParameters = new CspParameters();
                // The machine key store keeps the key container out of a user profile, which a
                // service account may not have loaded.
                CspParameters.Flags = CspProviderFlags.UseMachineKeyStore;

                int bitLen = 1024;
                if ("RSA2".Equals(signType))
                {
                    bitLen = 2048;
                }

                RSACryptoServiceProvider RSA = new RSACryptoServiceProvider(bitLen, CspParameters);

                RSAParameters RSAparams = new RSAParameters();
                RSAparams.Modulus = MODULUS;
                RSAparams.Exponent = E;
                RSAparams.D = D;
                RSAparams.P = P;
                RSAparams.Q = Q;
                RSAparams.DP = DP;
                RSAparams.DQ = DQ;
                RSAparams.InverseQ = IQ;
                // ImportParameters replaces the provider's key with the decoded components.
                RSA.ImportParameters(RSAparams);

                return RSA;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // Closing the reader also closes the underlying MemoryStream, on success and on
                // failure alike.
                binaryReader.Close();
            }
        }
        private static int GetIntegerSize(BinaryReader binr)
        {
            byte bt = 0;
            byte lowbyte = 0x00;
            byte highbyte = 0x00;
            int count = 0;
            bt = binr.ReadByte();
            // If the tag is not INTEGER, 0 is returned, and the caller's ReadBytes(0) yields an
            // empty component.
            if (bt != 0x02)  //expect integer
            {
                return 0;
            }
            bt = binr.ReadByte();

            // 0x81 means one length byte follows and 0x82 means two big-endian length bytes; below
            // 0x80 the byte is the length itself.
            if (bt == 0x81)
            {
                count = binr.ReadByte();
            }
            else
                if (bt == 0x82)
            {
                highbyte = binr.ReadByte();
                lowbyte = binr.ReadByte();
                // The two big-endian length bytes are reordered into a little-endian int: bytes 01
                // 01 give 257.
                byte[] modint = { lowbyte, highbyte, 0x00, 0x00 };
                count = BitConverter.ToInt32(modint, 0);
            }
            else
            {
                count = bt;
            }

            // Leading zero bytes are dropped from the count, so a 2048-bit modulus stored as 257
            // bytes with a leading 00 is read as 256 bytes.
            while (binr.ReadByte() == 0x00)
            {
                //remove high order zeros in data
                count -= 1;
            }
            // The loop consumed the first non-zero byte, so the stream steps back one byte to
            // leave it for ReadBytes.
            binr.BaseStream.Seek(-1, SeekOrigin.Current);
            //last ReadByte wasn't a removed zero, so back up a byte
            return count;
        }

        /// <summary>
        /// 读取PKCS8格式密钥
        /// </summary>
        /// <param name="privateKeyPemPkcs8"></param>
        /// <returns></returns>
        public static RSACryptoServiceProvider LoadPrivateKeyPKCS8(string privateKeyPemPkcs8)
        {
            try
            {
                string s = RSAPrivateKeyJava2DotNet(privateKeyPemPkcs8);
                RSACryptoServiceProvider provider = new RSACryptoServiceProvider();
                // FromXmlString loads the XML produced by RSAPrivateKeyJava2DotNet as the full
                // private key.
                provider.FromXmlString(s);
                return provider;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// 转换java私钥
        /// </summary>
        /// <param name="privateKeyPemPkcs8"></param>
        /// <returns></returns>
        public static string RSAPrivateKeyJava2DotNet(string privateKeyPemPkcs8)
        {
            // The cast throws if the decoded key is not an RSA private key with CRT parameters.
            Org.BouncyCastle.Crypto.Parameters.RsaPrivateCrtKeyParameters privateKeyParam = (Org.BouncyCastle.Crypto.Parameters.RsaPrivateCrtKeyParameters)Org.BouncyCastle.Security.PrivateKeyFactory.CreateKey(Convert.FromBase64String(privateKeyPemPkcs8));

            // P, Q, DP, DQ and InverseQ are padded to half the modulus width and D to the full
            // width, so for a 2048-bit modulus they become 128 and 256 bytes, the fixed sizes the
            // .NET RSA import expects.
            return string.Format("<RSAKeyValue><Modulus>{0}</Modulus><Exponent>{1}</Exponent><P>{2}</P><Q>{3}</Q><DP>{4}</DP><DQ>{5}</DQ><InverseQ>{6}</InverseQ><D>{7}</D></RSAKeyValue>",
                Convert.ToBase64String((privateKeyParam).Modulus.ToByteArrayUnsigned()),
                Convert.ToBase64String(privateKeyParam.PublicExponent.ToByteArrayUnsigned()),
                Convert.ToBase64String(Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray((privateKeyParam.Modulus.BitLength + 15) / 16, privateKeyParam.P)),
                Convert.ToBase64String(Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray((privateKeyParam.Modulus.BitLength + 15) / 16, privateKeyParam.Q)),
                Convert.ToBase64String(Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray((privateKeyParam.Modulus.BitLength + 15) / 16, privateKeyParam.DP)),
                Convert.ToBase64String(Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray((privateKeyParam.Modulus.BitLength + 15) / 16, privateKeyParam.DQ)),
                Convert.ToBase64String(Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray((privateKeyParam.Modulus.BitLength + 15) / 16, privateKeyParam.QInv)),
                Convert.ToBase64String(Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray((privateKeyParam.Modulus.BitLength + 7) / 8, privateKeyParam.Exponent)));
        }
    }
}
